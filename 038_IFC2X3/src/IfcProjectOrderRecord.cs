/*
 * Writes IfcProjectOrderRecord as a STEP Part 21 record: the five inherited IfcControl attributes,
 * then the Records list and PredefinedType, seven positions in all. Scalar fields use the usual
 * test, "$" when null, "*" when flagged IsDerived, otherwise their own text, and the owner history
 * is written as a "#" instance reference. The Records list is instead handed whole to its own
 * writer.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcProjectOrderRecord : IfcControl {
        /// <summary>
        /// Records fills the sixth position and is written as one aggregate.
        /// </summary>
        [ImmediateAttribute]
        public System.Collections.Generic.List<IfcRelAssignsToProjectOrder> Records;
        [ImmediateAttribute]
        public IfcProjectOrderRecordTypeEnum PredefinedType;
        public IfcProjectOrderRecord(){
        }
        /// <summary>
        /// The type name is upper-cased from GetType, giving IFCPROJECTORDERRECORD for this class.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File){
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) {
                p21File.Write( "$");
            }
            else if (this.GlobalId.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.OwnerHistory == null) {
                p21File.Write( "$");
            }
            else if (this.OwnerHistory.IsDerived){
                p21File.Write( "*");
            }
            else{
                p21File.Write("#" + this.OwnerHistory.EIN);
            }
            p21File.Write( ",");
            if (this.Name == null) {
                p21File.Write( "$");
            }
            else if (this.Name.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.Name.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.Description == null) {
                p21File.Write( "$");
            }
            else if (this.Description.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.Description.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.ObjectType == null) {
                p21File.Write( "$");
            }
            else if (this.ObjectType.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ObjectType.WriteToP21(p21File);
            }
            p21File.Write( ",");
            // The list has no "$" or "*" branch here; its WriteToP21 produces the whole aggregate
            // for this slot.
            this.Records.WriteToP21(p21File);
            p21File.Write( ",");
            // PredefinedType is the seventh and last position; unset, it writes "$".
            if (this.PredefinedType == null) {
                p21File.Write( "$");
            }
            else if (this.PredefinedType.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.PredefinedType.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

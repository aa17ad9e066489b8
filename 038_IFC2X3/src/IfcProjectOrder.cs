/*
 * Writes IfcProjectOrder as a STEP Part 21 record of eight positional attributes: the five
 * inherited from IfcControl, then ID, PredefinedType and Status in that order. Every field goes
 * through the same three-way test, giving "$" for null, "*" for a field flagged IsDerived, or the
 * field's own written value. The owner history is the only slot written as a "#" instance
 * reference.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcProjectOrder : IfcControl {
        [ImmediateAttribute]
        public IfcIdentifier ID;
        /// <summary>
        /// The enumeration wrapper is compared with null like the other fields, so leaving it unset
        /// writes "$" rather than a default enumeration value.
        /// </summary>
        [ImmediateAttribute]
        public IfcProjectOrderTypeEnum PredefinedType;
        [ImmediateAttribute]
        public IfcLabel Status;
        public IfcProjectOrder(){
        }
        /// <summary>
        /// A new order with nothing set writes IFCPROJECTORDER($,$,$,$,$,$,$,$), one "$" per
        /// position.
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
                // An owner history whose EIN is 7 is written as #7.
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
            // ID, PredefinedType and Status follow the declared field order; readers match values
            // by position, so this sequence must stay as it is.
            p21File.Write( ",");
            if (this.ID == null) {
                p21File.Write( "$");
            }
            else if (this.ID.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ID.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.PredefinedType == null) {
                p21File.Write( "$");
            }
            else if (this.PredefinedType.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.PredefinedType.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.Status == null) {
                p21File.Write( "$");
            }
            else if (this.Status.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.Status.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

/*
 * Writes an IfcFurnitureStandard instance as a STEP Part 21 record made of its upper-cased type
 * name and the five IfcControl attributes it inherits. Positions are fixed, so each slot is filled
 * even when empty: "$" for null, "*" for derived, otherwise the value's own text, or a "#"
 * instance reference for the owner history.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcFurnitureStandard : IfcControl {        
        public IfcFurnitureStandard(){
        }
        /// <summary>
        /// Any label before the name or terminator after the closing parenthesis is written
        /// elsewhere. With no attributes set, the output is IFCFURNITURESTANDARD($,$,$,$,$).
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
                // The owner history is a separate entity, so only its instance number is written,
                // e.g. an EIN of 12 gives #12.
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
            p21File.Write(")");
        }
    }
}

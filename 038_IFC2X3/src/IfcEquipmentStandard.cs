/*
 * Writes an IfcEquipmentStandard instance as one STEP Part 21 entity record. WriteToP21 writes the
 * upper-cased runtime type name, then the five attributes inherited from IfcControl in fixed
 * positional order, separated by commas. A null attribute becomes "$", one flagged IsDerived
 * becomes "*", and any other value writes itself; the owner history alone is written as a "#"
 * reference to its instance number.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcEquipmentStandard : IfcControl {        
        public IfcEquipmentStandard(){
        }
        /// <summary>
        /// Only the entity name and its parenthesised attribute list are written here, with no
        /// instance label or closing semicolon. A fresh instance with nothing set writes
        /// IFCEQUIPMENTSTANDARD($,$,$,$,$).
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
            p21File.Write(")");
        }
    }
}

/*
 * Writes IfcPermit as a STEP Part 21 record with six positional attributes: the five inherited
 * from IfcControl, then PermitID. Each slot is "$" when its field is null, "*" when the field is
 * flagged IsDerived, and otherwise the field's own serialized text; the owner history is the one
 * slot written as a "#" reference to another instance's number.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcPermit : IfcControl {
        /// <summary>
        /// PermitID goes in the sixth position, directly after ObjectType.
        /// </summary>
        [ImmediateAttribute]
        public IfcIdentifier PermitID;
        public IfcPermit(){
        }
        /// <summary>
        /// Commas are written between slots, not after the last, so an empty permit writes
        /// IFCPERMIT($,$,$,$,$,$).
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
                // Referring by number keeps the owner history as its own record instead of nesting
                // its attributes here.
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
            // Moving this block would shift PermitID into another attribute's position in the
            // output.
            p21File.Write( ",");
            if (this.PermitID == null) {
                p21File.Write( "$");
            }
            else if (this.PermitID.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.PermitID.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

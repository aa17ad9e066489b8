/*
 * Writes IfcServiceLife as a STEP Part 21 record of seven positional attributes: the five
 * inherited from IfcControl, then ServiceLifeType and ServiceLifeDuration. Each field is written
 * as "$" when null, "*" when flagged IsDerived, or its own serialized text, with the owner history
 * as a "#" reference to another instance's number.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcServiceLife : IfcControl {
        /// <summary>
        /// ServiceLifeType fills the sixth position; as a wrapper it can be null, which writes "$".
        /// </summary>
        [ImmediateAttribute]
        public IfcServiceLifeTypeEnum ServiceLifeType;
        /// <summary>
        /// ServiceLifeDuration fills the seventh and last position.
        /// </summary>
        [ImmediateAttribute]
        public IfcTimeMeasure ServiceLifeDuration;
        public IfcServiceLife(){
        }
        /// <summary>
        /// An instance with no fields set writes IFCSERVICELIFE($,$,$,$,$,$,$).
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
            // The type must be written before the duration; swapping the blocks would swap their
            // positions in the output.
            p21File.Write( ",");
            if (this.ServiceLifeType == null) {
                p21File.Write( "$");
            }
            else if (this.ServiceLifeType.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ServiceLifeType.WriteToP21(p21File);
            }
            // A duration flagged IsDerived writes "*" instead of its value.
            p21File.Write( ",");
            if (this.ServiceLifeDuration == null) {
                p21File.Write( "$");
            }
            else if (this.ServiceLifeDuration.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ServiceLifeDuration.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

/*
 * Writes IfcSpaceProgram as a STEP Part 21 record of ten positional attributes: the five inherited
 * from IfcControl, then SpaceProgramIdentifier, MaxRequiredArea, MinRequiredArea,
 * RequestedLocation and StandardRequiredArea. Values are written as "$" when null, "*" when
 * flagged IsDerived, or as their own text. The owner history and RequestedLocation are entity
 * references and are written as "#" followed by the instance number. The two inverse interaction
 * lists are not written.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcSpaceProgram : IfcControl {
        [ImmediateAttribute]
        public IfcIdentifier SpaceProgramIdentifier;
        [ImmediateAttribute]
        public IfcAreaMeasure MaxRequiredArea;
        [ImmediateAttribute]
        public IfcAreaMeasure MinRequiredArea;
        /// <summary>
        /// RequestedLocation points to another entity and is written by instance number, e.g. #42,
        /// not inline.
        /// </summary>
        [ImmediateAttribute]
        public IfcSpatialStructureElement RequestedLocation;
        [ImmediateAttribute]
        public IfcAreaMeasure StandardRequiredArea;
        /// <summary>
        /// Neither inverse list is read by WriteToP21.
        /// </summary>
        [InverseAttribute]
        public System.Collections.Generic.List<IfcRelInteractionRequirements> HasInteractionReqsFrom;
        [InverseAttribute]
        public System.Collections.Generic.List<IfcRelInteractionRequirements> HasInteractionReqsTo;
        public IfcSpaceProgram(){
        }
        /// <summary>
        /// A program with nothing set writes IFCSPACEPROGRAM followed by ten "$" slots in
        /// parentheses.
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
            if (this.SpaceProgramIdentifier == null) {
                p21File.Write( "$");
            }
            else if (this.SpaceProgramIdentifier.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.SpaceProgramIdentifier.WriteToP21(p21File);
            }
            // The areas are not grouped: maximum and minimum come before the location and the
            // standard area after it, and this order sets each value's position.
            p21File.Write( ",");
            if (this.MaxRequiredArea == null) {
                p21File.Write( "$");
            }
            else if (this.MaxRequiredArea.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.MaxRequiredArea.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.MinRequiredArea == null) {
                p21File.Write( "$");
            }
            else if (this.MinRequiredArea.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.MinRequiredArea.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.RequestedLocation == null) {
                p21File.Write( "$");
            }
            else if (this.RequestedLocation.IsDerived){
                p21File.Write( "*");
            }
            else{
                // Like the owner history, only the EIN of the spatial element is written, so that
                // element is expected to be written as its own record.
                p21File.Write("#" + this.RequestedLocation.EIN);
            }
            // StandardRequiredArea is the tenth and last position.
            p21File.Write( ",");
            if (this.StandardRequiredArea == null) {
                p21File.Write( "$");
            }
            else if (this.StandardRequiredArea.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.StandardRequiredArea.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

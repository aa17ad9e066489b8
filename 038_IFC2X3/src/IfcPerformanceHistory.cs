/*
 * Writes IfcPerformanceHistory as a STEP Part 21 record: the five inherited IfcControl attributes
 * followed by its own LifeCyclePhase label, six comma-separated positions in all. Null fields
 * become "$", fields flagged IsDerived become "*", and other values write themselves; the owner
 * history alone is written as a "#" instance reference.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcPerformanceHistory : IfcControl {
        /// <summary>
        /// LifeCyclePhase fills the sixth and last position of the written record.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel LifeCyclePhase;
        public IfcPerformanceHistory(){
        }
        /// <summary>
        /// The name comes from GetType at run time, so a subclass that keeps this method writes its
        /// own upper-cased name with this attribute list.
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
            // An unset phase still takes its slot as "$", so an empty instance writes
            // IFCPERFORMANCEHISTORY($,$,$,$,$,$).
            p21File.Write( ",");
            if (this.LifeCyclePhase == null) {
                p21File.Write( "$");
            }
            else if (this.LifeCyclePhase.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.LifeCyclePhase.WriteToP21(p21File);
            }
            p21File.Write(")");
        }
    }
}

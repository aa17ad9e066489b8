/*
 * Writes IfcTimeSeriesSchedule as a STEP Part 21 record of eight positional attributes: the five
 * inherited from IfcControl, then ApplicableDates, TimeSeriesScheduleType and TimeSeries. Scalar
 * fields are "$" when null, "*" when flagged IsDerived, or their own text; the owner history and
 * TimeSeries are written as "#" instance references. The ApplicableDates list is handed straight
 * to its own writer.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcTimeSeriesSchedule : IfcControl {
        /// <summary>
        /// ApplicableDates fills the sixth position and is written as one aggregate of date-time
        /// selects.
        /// </summary>
        [ImmediateAttribute]
        public System.Collections.Generic.List<IfcDateTimeSelect> ApplicableDates;
        [ImmediateAttribute]
        public IfcTimeSeriesScheduleTypeEnum TimeSeriesScheduleType;
        /// <summary>
        /// TimeSeries is a reference to a separate entity, so only its instance number is written.
        /// </summary>
        [ImmediateAttribute]
        public IfcTimeSeries TimeSeries;
        public IfcTimeSeriesSchedule(){
        }
        /// <summary>
        /// The name written is the upper-cased runtime type name, here IFCTIMESERIESSCHEDULE.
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
            // The list has no "$" or "*" branch; its own WriteToP21 produces the whole slot.
            this.ApplicableDates.WriteToP21(p21File);
            p21File.Write( ",");
            if (this.TimeSeriesScheduleType == null) {
                p21File.Write( "$");
            }
            else if (this.TimeSeriesScheduleType.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.TimeSeriesScheduleType.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.TimeSeries == null) {
                p21File.Write( "$");
            }
            else if (this.TimeSeries.IsDerived){
                p21File.Write( "*");
            }
            else{
                // A TimeSeries with EIN 9 is written as #9, the eighth and last position.
                p21File.Write("#" + this.TimeSeries.EIN);
            }
            p21File.Write(")");
        }
    }
}

/*
 * Writes IfcScheduleTimeControl as one STEP Part 21 record of 23 positional attributes: the five
 * inherited from IfcControl, then its 18 immediate fields in declaration order. Each slot is "$"
 * when empty, "*" when flagged IsDerived, or the value's own text, and the owner history is a "#"
 * instance reference. The date-time select fields are tested through their Value but written
 * through the wrapper itself. The inverse ScheduleTimeControlAssigned field is not written at all.
 */
namespace IFC2X3 {
    using System.IO;
    using EbInstanceModel;

    public class IfcScheduleTimeControl : IfcControl {
        /// <summary>
        /// The eight start and finish fields take positions 6 to 13, starts first, each group
        /// ordered actual, early, late, schedule.
        /// </summary>
        [ImmediateAttribute]
        public IfcDateTimeSelect ActualStart;
        [ImmediateAttribute]
        public IfcDateTimeSelect EarlyStart;
        [ImmediateAttribute]
        public IfcDateTimeSelect LateStart;
        [ImmediateAttribute]
        public IfcDateTimeSelect ScheduleStart;
        [ImmediateAttribute]
        public IfcDateTimeSelect ActualFinish;
        [ImmediateAttribute]
        public IfcDateTimeSelect EarlyFinish;
        [ImmediateAttribute]
        public IfcDateTimeSelect LateFinish;
        [ImmediateAttribute]
        public IfcDateTimeSelect ScheduleFinish;
        /// <summary>
        /// The five time measures that follow take positions 14 to 18.
        /// </summary>
        [ImmediateAttribute]
        public IfcTimeMeasure ScheduleDuration;
        [ImmediateAttribute]
        public IfcTimeMeasure ActualDuration;
        [ImmediateAttribute]
        public IfcTimeMeasure RemainingTime;
        [ImmediateAttribute]
        public IfcTimeMeasure FreeFloat;
        [ImmediateAttribute]
        public IfcTimeMeasure TotalFloat;
        /// <summary>
        /// BOOLEAN is compared with null, so an unset flag writes "$" rather than a false value.
        /// </summary>
        [ImmediateAttribute]
        public BOOLEAN IsCritical;
        /// <summary>
        /// StatusTime is another select, tested through Value like the start and finish fields.
        /// </summary>
        [ImmediateAttribute]
        public IfcDateTimeSelect StatusTime;
        [ImmediateAttribute]
        public IfcTimeMeasure StartFloat;
        [ImmediateAttribute]
        public IfcTimeMeasure FinishFloat;
        /// <summary>
        /// Completion is the 23rd and last position in the record.
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveRatioMeasure Completion;
        /// <summary>
        /// Inverse attributes are not written by WriteToP21; only the immediate fields appear in
        /// the output.
        /// </summary>
        [InverseAttribute]
        public IfcRelAssignsTasks ScheduleTimeControlAssigned;
        public IfcScheduleTimeControl(){
        }
        /// <summary>
        /// Positions are separated by commas with none after the last, so the record has 22 commas
        /// between the parentheses.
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
            // Select fields are checked by their inner Value: a null Value gives "$" and a Value
            // flagged IsDerived gives "*".
            p21File.Write( ",");
            if (this.ActualStart.Value == null) {
                p21File.Write( "$");
            }
            else if (this.ActualStart.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                // The wrapper, not its Value, is asked to write itself, so the wrapper decides how
                // the chosen date-time is written.
                this.ActualStart.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.EarlyStart.Value == null) {
                p21File.Write( "$");
            }
            else if (this.EarlyStart.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.EarlyStart.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.LateStart.Value == null) {
                p21File.Write( "$");
            }
            else if (this.LateStart.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.LateStart.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.ScheduleStart.Value == null) {
                p21File.Write( "$");
            }
            else if (this.ScheduleStart.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ScheduleStart.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.ActualFinish.Value == null) {
                p21File.Write( "$");
            }
            else if (this.ActualFinish.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ActualFinish.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.EarlyFinish.Value == null) {
                p21File.Write( "$");
            }
            else if (this.EarlyFinish.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.EarlyFinish.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.LateFinish.Value == null) {
                p21File.Write( "$");
            }
            else if (this.LateFinish.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.LateFinish.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.ScheduleFinish.Value == null) {
                p21File.Write( "$");
            }
            else if (this.ScheduleFinish.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ScheduleFinish.WriteToP21(p21File);
            }
            // From here the time measures are tested directly for null, without a Value step.
            p21File.Write( ",");
            if (this.ScheduleDuration == null) {
                p21File.Write( "$");
            }
            else if (this.ScheduleDuration.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ScheduleDuration.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.ActualDuration == null) {
                p21File.Write( "$");
            }
            else if (this.ActualDuration.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.ActualDuration.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.RemainingTime == null) {
                p21File.Write( "$");
            }
            else if (this.RemainingTime.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.RemainingTime.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.FreeFloat == null) {
                p21File.Write( "$");
            }
            else if (this.FreeFloat.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.FreeFloat.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.TotalFloat == null) {
                p21File.Write( "$");
            }
            else if (this.TotalFloat.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.TotalFloat.WriteToP21(p21File);
            }
            // IsCritical takes position 19, between TotalFloat and StatusTime.
            p21File.Write( ",");
            if (this.IsCritical == null) {
                p21File.Write( "$");
            }
            else if (this.IsCritical.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.IsCritical.WriteToP21(p21File);
            }
            // StatusTime takes position 20, breaking the run of plain measures with one more
            // select.
            p21File.Write( ",");
            if (this.StatusTime.Value == null) {
                p21File.Write( "$");
            }
            else if (this.StatusTime.Value.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.StatusTime.WriteToP21(p21File);
            }
            // StartFloat and FinishFloat take positions 21 and 22.
            p21File.Write( ",");
            if (this.StartFloat == null) {
                p21File.Write( "$");
            }
            else if (this.StartFloat.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.StartFloat.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.FinishFloat == null) {
                p21File.Write( "$");
            }
            else if (this.FinishFloat.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.FinishFloat.WriteToP21(p21File);
            }
            p21File.Write( ",");
            if (this.Completion == null) {
                p21File.Write( "$");
            }
            else if (this.Completion.IsDerived){
                p21File.Write( "*");
            }
            else{
                this.Completion.WriteToP21(p21File);
            }
            // The record closes after Completion; ScheduleTimeControlAssigned is never written.
            p21File.Write(")");
        }
    }
}

/*
 * Writes a dimension-curve-directed callout as a STEP Part 21 record holding one value, Contents,
 * written through the generic list helper with no null check.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcDimensionCurveDirectedCallout : IfcDraughtingCallout
    {


        public IfcDimensionCurveDirectedCallout() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            this.Contents.WriteToP21<IfcDraughtingCalloutElement>(p21File);
            p21File.Write(")");
        }
    } // end IfcDimensionCurveDirectedCallout
} // end IFC2X3namespace

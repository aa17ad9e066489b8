/*
 * Writes an angular dimension as a Part 21 record whose only value is Contents, e.g.
 * IFCANGULARDIMENSION(...), with the list written by the generic list helper.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAngularDimension : IfcDimensionCurveDirectedCallout
    {


        public IfcAngularDimension() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            this.Contents.WriteToP21<IfcDraughtingCalloutElement>(p21File);
            p21File.Write(")");
        }
    } // end IfcAngularDimension
} // end IFC2X3namespace

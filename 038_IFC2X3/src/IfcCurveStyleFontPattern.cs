using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCurveStyleFontPattern : P21Instance
    {
        /// <summary>
            /// Pattern defining visible and invisible lengths.
            /// A pattern defining visible and invisible lengths
            /// 
        /// </summary>
        /// <summary>
            /// Pattern length for which the curve is visible.
        /// </summary>
            /// <remarks>
            /// If the attribute is omitted then the visible length is set to the same value as the InvisibleSegmentLength.
            /// </remarks>
        /// <summary>
            /// Pattern length for which the curve is invisible. The curve geometry exists but no geometry is rendered.
            /// </summary>
            /// <remarks>
            /// If the invisibible segment length is omitted, the curve is invisible for the full length.
            /// 
            /// Changes in IFC2X3 TC1
            /// 1.	:  The WHERE rule  CorrectLengthDefinition has been corrected by allowing positive lengths only for all lengths except the InvisibleSegmentLength item.
            /// </remarks>
        /// <summary>
            /// Version Information
        /// </summary>
            /// <remarks>
            /// The pattern is visable when the second attribute is omitted. The pattern has to have at least one visible component, and the pattern has to finish on a visible component.
            /// 
            /// Changes in IFC2X3:
            /// 1.	:  The WHERE rule has been corrected by allowing positive lengths only for all lengths except the InvisibleSegmentLength item. Signed values of lengths are not allowed, since the visible component and the invisible component are sufficient to describe the pattern.
            /// </remarks>
        [ImmediateAttribute()]
        public IfcLengthMeasure VisibleSegmentLength;
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure InvisibleSegmentLength;



        public IfcCurveStyleFontPattern()
        {

        }
        /// <summary>
        /// Writes VisibleSegmentLength, then InvisibleSegmentLength, both as inline literals. A
        /// null becomes "$" and a derived value becomes "*".
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (VisibleSegmentLength == null)
                    p21File.Write("$");
                else if (VisibleSegmentLength.IsDerived) p21File.Write("*");
                else VisibleSegmentLength.WriteToP21( p21File);
            p21File.Write(",");
            if (InvisibleSegmentLength == null)
                    p21File.Write("$");
                else if (InvisibleSegmentLength.IsDerived) p21File.Write("*");
                else InvisibleSegmentLength.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

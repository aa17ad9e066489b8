using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcOffsetCurve2D : IfcCurve
    {
        /// <summary>
            /// A bounded or unbounded curve.
        /// </summary>
            /// <remarks>
            ///Formal Propositions:
            ///WR1	:	The dimension of the curve shall be two.There is no corresponding explicit attribute(the dimension does not make sense with the base curve being a subtype of IfcCurve).
            /// </remarks>
        [ImmediateAttribute()]
        public IfcCurve BasisCurve;
        [ImmediateAttribute()]
        public IfcLengthMeasure Distance;
        [ImmediateAttribute()]
        public LOGICAL SelfIntersect;



        public IfcOffsetCurve2D()
        {

        }
        /// <summary>
        /// Writes BasisCurve as a reference, Distance as an inline measure, and SelfIntersect as an
        /// inline logical value. The three are kept in that order.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // BasisCurve points to another curve record, so "#" plus its EIN is written.
            if (BasisCurve == null)
                    p21File.Write("$");
                else if (BasisCurve.IsDerived) p21File.Write("*");
                else p21File.Write("#" + BasisCurve.EIN);
            p21File.Write(",");
            if (Distance == null)
                    p21File.Write("$");
                else if (Distance.IsDerived) p21File.Write("*");
                else Distance.WriteToP21( p21File);
            p21File.Write(",");
            // SelfIntersect writes its own logical literal. Only a null reference becomes "$".
            if (SelfIntersect == null)
                    p21File.Write("$");
                else if (SelfIntersect.IsDerived) p21File.Write("*");
                else SelfIntersect.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

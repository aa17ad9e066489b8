using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCurveStyleFontAndScaling : P21Instance
    {
        /// <summary>
            /// Line font and scaling for presentation of curved geometry.
            /// Line font definition and scaling factor for rendering.
        /// </summary>
        /// <summary>
            /// Name given to curve style font.
        /// </summary>
        [ImmediateAttribute()]
        public IfcLabel Name;
        [ImmediateAttribute()]
        public IfcCurveStyleFontSelect CurveFont;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure CurveFontScaling;



        public IfcCurveStyleFontAndScaling()
        {

        }
        /// <summary>
        /// Writes Name, then the CurveFont select, then the scaling ratio, in that order.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(",");
            // CurveFont is a select wrapper, so its Value is tested. A null wrapper throws before
            // anything is written here.
            if (CurveFont.Value == null)
                    p21File.Write("$");
                else if (CurveFont.Value.IsDerived) p21File.Write("*");
                else CurveFont.WriteToP21( p21File);
            p21File.Write(",");
            // The scaling ratio writes its own literal value. A null becomes "$".
            if (CurveFontScaling == null)
                    p21File.Write("$");
                else if (CurveFontScaling.IsDerived) p21File.Write("*");
                else CurveFontScaling.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

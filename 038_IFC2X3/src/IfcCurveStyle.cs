using System;
using System.Linq;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCurveStyle : IfcPresentationStyle
    {
        /// <summary>
            /// Name given to curve style assignment.
        /// </summary>
        /// <summary>
            /// Line font used for curve presentation.
            /// </summary>
            /// <remarks>
            /// If no attribute value is provided for CurveFont, then a solid continuous line is used.
            /// </remarks>
        /// <summary>
            /// Width of line for curve presentation.
            /// </summary>
            /// <remarks>
            /// If no attribute value is provided for CurveWidth, then the line width is set to "medium".
            /// </remarks>
        /// <summary>
            /// Colour used for curve presentation.
            /// </summary>
            /// <remarks>
            /// If no attribute value is provided for CurveColour, then predified colour BLACK is used for rendering.
            /// 
            /// Changes in IFC2X3 TC1
            /// 1.	:  Type constraint changed from IfcColourSpecification to IfcColour. IfcColourSpecification is the supertype to IfcColour and therefore invalid as type (according to ISO 10303-21 clause 11.2.8, based on ISO 10303-11, clauses 10.1 and 10.3). Note: Before TC1, IfcColour was not declared as SELECT type, hence this change has no impact on longlived IFC files. HISTORICAL NOTE: Even though the use of SELECT types was not allowed in IFC2x2 and before, the use of IfcColourSpecification in the context of an ENTITY attribute value type constraint was not detectable by the EXPRESS compiler.
            /// </remarks>
        [ImmediateAttribute()]
        public IfcCurveFontOrScaledCurveFontSelect CurveFont;
        [ImmediateAttribute()]
        public IfcSizeSelect CurveWidth;
        [ImmediateAttribute()]
        public IfcColour CurveColour;



        public IfcCurveStyle()
        {

        }
        /// <summary>
        /// Writes the inherited Name first, followed by the three select-typed attributes. This
        /// gives four slots in total.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // Name is tested directly for null, while the selects below are tested through their
            // Value.
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(",");
            // CurveFont, CurveWidth and CurveColour are select wrappers. A null wrapper throws
            // when .Value is read, and a null Value is written as "$".
            if (CurveFont.Value == null)
                    p21File.Write("$");
                else if (CurveFont.Value.IsDerived) p21File.Write("*");
                else CurveFont.WriteToP21( p21File);
            p21File.Write(",");
            if (CurveWidth.Value == null)
                    p21File.Write("$");
                else if (CurveWidth.Value.IsDerived) p21File.Write("*");
                else CurveWidth.WriteToP21( p21File);
            p21File.Write(",");
            if (CurveColour.Value == null)
                    p21File.Write("$");
                else if (CurveColour.Value.IsDerived) p21File.Write("*");
                else CurveColour.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

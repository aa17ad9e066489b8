using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  A symbol shown at the ends of leader lines and dimension lines. The association of style and other presentation information are inherited from IfcStyledItem.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   A   Terminator Symbol is defined into the IFC specification in order to promote this type of symbol to be concise in the specification. Such symbol is a graphic representation of a normalized dimension symbol, as<br>
    ///   required by drawing specifications (cf. ISO 3098-1974) Standard, such as ISO or ANSI is to be used.<br>
    /// 
    ///   NOTE: The class will be replaced by a new class IfcDimensionCurveTerminator in a future version of IFC.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcTerminatorSymbol is a subtype of IfcAnnotationSymbolOccurrence in order to include the IfcStyledItem as its supertype.
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifcpresentationdefinitionresource/lexical/ifccurvestyle.htm
    /// </IFCSpecification>
    public class IfcTerminatorSymbol : IfcAnnotationSymbolOccurrence
    {
        /// <summary>
        /// Attribute AnnotatedCurve: The curve that is terminated by this symbol.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcAnnotationCurveOccurrence AnnotatedCurve;
        public IfcTerminatorSymbol() : base() { }
        /// <summary>
        /// Writes the three IfcStyledItem attributes followed by AnnotatedCurve, giving four
        /// positions.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            ListExtensions.WriteToP21<IfcPresentationStyleAssignment>(this.Styles, p21File);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            // AnnotatedCurve has to follow the inherited Name. Putting it earlier would shift the
            // positions the inherited attributes are read from.
            p21File.Write(",");
            // The terminated curve is written as a reference to its own record, never inline.
            if (this.AnnotatedCurve == null) p21File.Write("$");
            else if (this.AnnotatedCurve.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.AnnotatedCurve.EIN); }
            p21File.Write(")");
        }
    }
}

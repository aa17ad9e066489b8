using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The occurrence of an annotation defined by text. The association of style and other presentation information are inherited from IfcStyledItem.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Defines the occurrence of an annotation text, which is an IfcRepresentationItem. It is applied using the IfcStyledItem.<br>
    ///   NOTE: The IfcAnnotationTextOccurrence has been promoted from the basic class of IfcStyledItem to the IfcRepresentationItem for the handling of presentation information according to the review of presentation <br>
    ///   information.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationTextOccurrence is subtype of an IfcStyledItem.
    /// </HeaderLine>
    public class IfcAnnotationTextOccurrence : IfcAnnotationOccurrence
    {
        public IfcAnnotationTextOccurrence() : base() { }
        /// <summary>
        /// Adds no attributes. It writes the same three inherited positions as IfcStyledItem, in
        /// the same order, under its own keyword.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The upper-cased runtime type name gives IFCANNOTATIONTEXTOCCURRENCE as the keyword.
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
            p21File.Write(")");
        }
    }
}

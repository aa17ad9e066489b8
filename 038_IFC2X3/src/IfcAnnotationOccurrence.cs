using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The occurrence of an annotation within a product definition model. The association of style and other presentation information are inherited from IfcStyledItem.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Defines the occurrence of an annotation within a product description. It is applied using the IfcStyledItem. Note that IfcAnnotationOccurrence can appear instead of IfcStyledItem within IfcMappedItem.MappingTarget.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationOccurrence are subtypes of IfcStyledItem.
    /// </HeaderLine>
    public class IfcAnnotationOccurrence : IfcStyledItem
    {
        public IfcAnnotationOccurrence() : base() { }
        /// <summary>
        /// Gives the three inherited attributes and no others. Each subclass that adds attributes
        /// repeats these three first and appends its own after them.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // GetType() makes subclasses that do not override this method write their own keyword
            // with this same layout.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            // Styles sits between Item and Name. Moving any attribute shifts every later position
            // in the record.
            ListExtensions.WriteToP21<IfcPresentationStyleAssignment>(this.Styles, p21File);
            p21File.Write(",");
            // Name is a simple value, so it writes its own text inline rather than as a "#"
            // reference.
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

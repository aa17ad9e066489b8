using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The occurrence of an annotation defined by the use of a symbol geometry (used to place symbols using an IfcMappedItem).<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The IfcAnnotationSymbolOccurrence is a replacement for the IfcAnnotationItemTypeOccurrence usage with the<br>
    ///   ItemData TYPE IfcMappedItem.<br>
    ///   NOTE: The IfcAnnotationSymbolOccurrence has been promoted from the basic class of IfcStyledItem to the IfcRepresentationItem for the handling of presentation information according to the<br>
    ///   review of presentation information.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationSymbolOccurrence are subtypes of IfcStyledItem.
    /// </HeaderLine>
    public class IfcAnnotationSymbolOccurrence : IfcAnnotationOccurrence
    {
        public IfcAnnotationSymbolOccurrence() : base() { }
        /// <summary>
        /// Adds no attributes. The record is IFCANNOTATIONSYMBOLOCCURRENCE(Item,Styles,Name).
        /// IfcTerminatorSymbol extends this type with one more position.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The keyword comes from the runtime type, so it matches the class name exactly in
            // upper case.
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

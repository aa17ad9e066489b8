using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  A curve used to annotate the edges or silhouettes of an object (e.g. a structural analysis solid model).<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   A curve used to annotate the edges or silhouettes of an object (e.g. a structural analysis solid model). It projects the curve lying on the threedimensional object onto a two-dimensional offset surface (target plane).<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    public class IfcProjectionCurve : IfcAnnotationCurveOccurrence
    {
        public IfcProjectionCurve() : base() { }
        /// <summary>
        /// Writes one record as TYPENAME(Item,Styles,Name). The attributes come in the supertype's
        /// order, so a reader matching by position sees the same layout as for IfcStyledItem.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The record keyword is the runtime type name in upper case, so this class writes
            // IFCPROJECTIONCURVE and a subclass would write its own name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // "$" marks an unset attribute and "*" a derived one. Otherwise the item is a
            // reference to another record, written as "#" plus its instance number.
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            // The list writer handles the Styles aggregate, including how a null or empty list is
            // written.
            ListExtensions.WriteToP21<IfcPresentationStyleAssignment>(this.Styles, p21File);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}

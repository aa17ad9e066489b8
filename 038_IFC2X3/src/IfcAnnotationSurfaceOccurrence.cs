using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The occurrence of an annotation obtained by a projection onto a plane defined by the normal of the different faces. The association of style and other presentation information are inherited from IfcStyledItem.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The NormalProjectionSurface may be used to project by using a normal direction to the surface for 2D views along a bounding box. The orthographic projection is required for the<br>
    ///   generation of the 3D view identification of faces<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationSurfaceOccurrence are subtypes of IfcStyledItem.
    /// </HeaderLine>
    public class IfcAnnotationSurfaceOccurrence : IfcAnnotationOccurrence
    {
        public IfcAnnotationSurfaceOccurrence() : base() { }
        /// <summary>
        /// Adds no attributes, so the record has the same three positions as IfcStyledItem under
        /// its own keyword.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Only the keyword tells this record apart from other annotation occurrences with the
            // same layout.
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

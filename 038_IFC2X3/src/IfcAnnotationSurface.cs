using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  This surface or set of surfaces (well bounded) is used in a mapped item (using a standard camera model / orthographic camera model) as annotation surface for Presentation Layouts.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Defines an annotation surface as an annotation item.<br>
    ///   NOTE: An instance of IfcAnnotationSurface is usually be placed using IfcAnnotationSurfaceOccurrence.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationSurface represent a new class of surfaces, therefore usually a new subtypes of IfcGeometricRepresentationItem has to be created. The definition of a subtype of IfcAnnotationSurface is not recommended. It<br>
    ///   might be that the textures for the newly defined surface also need to be implemented.<br>
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifcgeometricmodelresource/lexical/ifcannotationsurface.htm
    /// </IFCSpecification>
    public class IfcAnnotationSurface : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Attribute Item: The item, which shape and extend defines the annotation surface. It may <br>
        ///  be belong to the geometrical representation model (supporting structure) or to the <br>
        ///  annotation model.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcGeometricRepresentationItem Item;
        /// <summary>
        /// Attribute TextureCoordinates: The definition of the raster coordinates of the texture space using a<br>
        ///  parameter surface     (quad points)<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcTextureCoordinate TextureCoordinates;
        public IfcAnnotationSurface() : base() { }
        /// <summary>
        /// Writes IFCANNOTATIONSURFACE(Item,TextureCoordinates). Both attributes are references to
        /// other records.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Item here is this class's own field, typed as a geometric item, and is unrelated to
            // IfcStyledItem.Item. A null value writes "$".
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            // TextureCoordinates is optional in the same way. Null gives "$", derived gives "*",
            // and otherwise "#" plus the referenced record's instance number.
            if (this.TextureCoordinates == null) p21File.Write("$");
            else if (this.TextureCoordinates.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.TextureCoordinates.EIN); }
            p21File.Write(")");
        }
    }
}

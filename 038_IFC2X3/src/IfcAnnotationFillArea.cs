using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The IfcAnnotationFillArea is defined by an enclosed curve as OuterBoundary and a optional set of InnerBoundaries. The fill area is filled using the FillStyle of the IfcAnnotationFillAreaOccurrence.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Defines a fill area within a draughting drawing. The IfcAnnotationFillArea is defined by an enclosed curve as OuterBoundary and an optional set of enclosed curves as InnerBoundaries. The fill area is filled<br>
    ///   using the FillStyle that is set for the IfcAnnotationFillAreaOccurrence.<br>
    ///   NOTE: The IfcAnnotationFillArea has been promoted from the IfcCompositeCurveOnSurface to the IfcGeometricRepresentationItem for the handling of presentation information according to<br>
    ///   the review of presentation information.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationFillArea is used in a Boundary representation model to model the outer bound and holes using <br>
    ///  a composite curve on surface. The proper use is to check whether a given point<br>
    ///  on the surface (e.g. the FillStyleTarget) lies inside the surface (not on one of the bounds).
    ///  <br>
    /// </HeaderLine>
    /// <ImplementationLevel>
    /// Fully implemented
    /// </ImplementationLevel>
    public class IfcAnnotationFillArea : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Attribute OuterBoundary: The curve bounding the surface to its outside (IfcCurve instead of <br>
        ///  IfcCompositeCurve).<br>
        /// </summary>
        /// <Remarks>
        /// The curve can be defined as polyline, as trimmed curve (line, circle, ellipse) or any other curve including <br>
        /// NURBS.<br>
        /// </Remarks>
        [ImmediateAttribute]
        public IfcCurve OuterBoundary;
        /// <summary>
        /// Attribute InnerBoundaries: The curves bounding the surface to the inside (IfcCurve instead of <br>
        ///  IfcCompositeCurve). If used, the curve should be not intersect other inner or outer <br>
        ///  curves.<br>
        /// </summary>
        [ImmediateAttribute]
        public List<IfcCurve> InnerBoundaries;
        public IfcAnnotationFillArea() : base() { }
        /// <summary>
        /// Writes IFCANNOTATIONFILLAREA(OuterBoundary,InnerBoundaries). This type does not derive
        /// from IfcStyledItem, so there are no Item, Styles or Name fields.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // OuterBoundary is a reference to a curve record. When it is null, "$" is written and
            // no "#" reference.
            if (this.OuterBoundary == null) p21File.Write("$");
            else if (this.OuterBoundary.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.OuterBoundary.EIN); }
            p21File.Write(",");
            // InnerBoundaries is written by the shared list writer. A missing or empty set of
            // holes is left to that writer's null and empty handling.
            ListExtensions.WriteToP21<IfcCurve>(this.InnerBoundaries, p21File);
            p21File.Write(")");
        }
    }
}

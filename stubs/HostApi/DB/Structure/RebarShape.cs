// Stand-in for the host's RebarShape.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShape : Element
    {
        internal RebarShape() { }

        internal RebarShapeDefinition Definition { get; set; }
        internal RebarShapeMultiplanarDefinition Multiplanar { get; set; }

        public RebarStyle RebarStyle { get; internal set; }
        public bool SimpleLine => Definition is RebarShapeDefinitionBySegments s && s.NumberOfSegments == 1;
        public RebarShapeDefinition GetRebarShapeDefinition() => Definition;
        public RebarShapeMultiplanarDefinition GetMultiplanarDefinition() => Multiplanar;

        public static RebarShape Create(Document doc, RebarShapeDefinition definition, RebarShapeMultiplanarDefinition multiplanarDefinition, RebarStyle style)
        {
            var shape = doc.AddElement(new RebarShape { Definition = definition, Multiplanar = multiplanarDefinition, RebarStyle = style });
            return shape;
        }
    }
}

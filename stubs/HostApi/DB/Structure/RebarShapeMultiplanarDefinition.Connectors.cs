// Stand-in for the host's RebarShapeMultiplanarDefinition: the out-of-plane copy and connectors of a shape.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeMultiplanarDefinition
    {
        public ElementId DepthParamId { get; internal set; } = ElementId.InvalidElementId;
        public bool IsDuplicateShapePresent { get; set; }
        public bool IsStartConnectorPresent { get; set; }
        public bool IsEndConnectorPresent { get; set; }
    }
}

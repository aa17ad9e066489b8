// Stand-in for the host's RebarShapeMultiplanarDefinition.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeMultiplanarDefinition : System.IDisposable
    {
        public RebarShapeMultiplanarDefinition(double outOfPlaneBendDiameter) { OutOfPlaneBendDiameter = outOfPlaneBendDiameter; }
        public double OutOfPlaneBendDiameter { get; set; }
        public bool IsDuplicateShapePresent { get; set; }
        public bool IsStartConnectorPresent { get; set; }
        public bool IsEndConnectorPresent { get; set; }
        public ElementId DepthParamId { get; set; } = ElementId.InvalidElementId;
        public void Dispose() { }
    }
}

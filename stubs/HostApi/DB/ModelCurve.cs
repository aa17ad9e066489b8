// Stand-in for the host's ModelCurve.

namespace Autodesk.Revit.DB
{
    public class ModelCurve : Element
    {
        internal ModelCurve() { }
        public SketchPlane SketchPlane { get; internal set; }
    }
}

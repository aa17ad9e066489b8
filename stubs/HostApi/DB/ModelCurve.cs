// Stand-in for the host's ModelCurve: a curve drawn in the model on a sketch plane.

namespace Autodesk.Revit.DB
{
    public class ModelCurve : Element
    {
        internal ModelCurve() { }
        public SketchPlane SketchPlane { get; internal set; }
        public Curve GeometryCurve => (Location as LocationCurve)?.Curve;
    }
}

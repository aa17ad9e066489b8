// Stand-in for the host's ModelLine.

namespace Autodesk.Revit.DB
{
    public class ModelLine : ModelCurve
    {
        internal ModelLine() { }
    }
}

// Stand-in for the host's CurveLoop, a moved copy.
namespace Autodesk.Revit.DB
{
    public partial class CurveLoop
    {
        public static CurveLoop CreateViaTransform(CurveLoop loop, Transform transform)
        {
            CurveLoop copy = CreateViaCopy(loop);
            copy.Transform(transform);
            return copy;
        }
    }
}

// Stand-in for the host's Plane: projection of a point.

namespace Autodesk.Revit.DB
{
    public partial class Plane
    {
        public void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ d = point - Origin;
            uv = new UV(d.DotProduct(XVec), d.DotProduct(YVec));
            distance = System.Math.Abs(d.DotProduct(Normal));
        }
    }
}

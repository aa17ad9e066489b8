// Stand-in for the host's BoundingBoxUV: a box in a 2D parameter space.
namespace Autodesk.Revit.DB
{
    public class BoundingBoxUV
    {
        public BoundingBoxUV(double minU, double minV, double maxU, double maxV)
        {
            Min = new UV(minU, minV);
            Max = new UV(maxU, maxV);
        }

        public UV Min { get; set; }
        public UV Max { get; set; }
    }
}

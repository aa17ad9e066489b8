/*
 * Extension methods that wrap a geometry object in its matching wrapper class. C# picks the
 * overload by the argument's static type, so a value typed as PolySurface gets
 * PolySurfaceGallarioDynCore, while the same object typed as Geometry gets only the base wrapper.
 */
using DynamoCoreExtensionsTeltaLia.GallarioDynCore.Geometry;
using Autodesk.DesignScript.Geometry;

namespace DynamoCoreExtensionsTeltaLia
{
    public static class GallarioDynCoreApplier
    {
        public static GeometryGallarioDynCore<Geometry> GallarioDynCore(this Geometry ele)
        {
            return new GeometryGallarioDynCore<Geometry>(ele);
        }

        public static CurveGallarioDynCore GallarioDynCore(this Curve curve)
        {
            return new CurveGallarioDynCore(curve);
        }

        public static PointGallarioDynCore GallarioDynCore(this Point ele)
        {
            return new PointGallarioDynCore(ele);
        }

        public static PolySurfaceGallarioDynCore GallarioDynCore(this PolySurface polySurface)
        {
            return new PolySurfaceGallarioDynCore(polySurface);
        }

        public static SurfaceGallarioDynCore<Surface> GallarioDynCore(this Surface surface)
        {
            return new SurfaceGallarioDynCore<Surface>(surface);
        }
    }
}

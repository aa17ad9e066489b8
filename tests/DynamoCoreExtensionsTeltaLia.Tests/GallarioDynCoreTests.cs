using System;
using Autodesk.DesignScript.Geometry;
using Xunit;

namespace DynamoCoreExtensionsTeltaLia.Tests
{
    public class GallarioDynCoreTests
    {
        /// <summary>
        /// A rectangle in the XY plane from two opposite corners. Swapping the corners gives the
        /// same rectangle traced the other way.
        /// </summary>
        private static Surface Rectangle(double x0, double y0, double x1, double y1) => Surface.ByPerimeterPoints(new[]
            { Point.ByCoordinates(x0, y0, 0), Point.ByCoordinates(x1, y0, 0), Point.ByCoordinates(x1, y1, 0), Point.ByCoordinates(x0, y1, 0) });

        [Fact]
        public void SurfaceWithAnOpeningSplitsIntoOuterAndInnerPerimeters()
        {
            // A 20 by 10 slab with a 3 by 3 opening cut out of it.
            Surface slab = Rectangle(0, 0, 20, 10).Difference(new[] { Rectangle(5, 3, 8, 6) });

            var wrapper = slab.GallarioDynCore();

            Assert.True(wrapper.HasOpenings);
            // Outer perimeter 2 × (20 + 10) = 60. The opening's perimeter is one curve of 2 × (3 +
            // 3) = 12.
            Assert.Equal(60, wrapper.OuterPerimeterCurves[0].Length, 9);
            Assert.Equal(12, Assert.Single(wrapper.InnerPerimeterCurves[0]).Length, 9);
            Assert.False(Rectangle(0, 0, 20, 10).GallarioDynCore().HasOpenings);
        }

        [Fact]
        public void SurfacesAreAlmostEqualByAreaPerimeterAndBox()
        {
            var wrapper = Rectangle(0, 0, 20, 10).GallarioDynCore();

            Assert.True(wrapper.IsAlmostEqualTo(Rectangle(20, 10, 0, 0)));
            // Shifted by 1, area and perimeter still match, but the bounding box does not.
            Assert.False(wrapper.IsAlmostEqualTo(Rectangle(1, 0, 21, 10)));
            Assert.False(wrapper.IsAlmostEqualTo(null));
        }

        [Fact]
        public void OnlyAPolySurfaceOfOneFaceGivesASingleSurface()
        {
            Surface one = PolySurface.ByJoinedSurfaces(new[] { Rectangle(0, 0, 20, 10) }).GallarioDynCore().GetSingleSurface();
            PolySurface two = PolySurface.ByJoinedSurfaces(new[] { Rectangle(0, 0, 20, 10), Rectangle(20, 0, 30, 10) });

            Assert.IsNotType<PolySurface>(one);
            // Two joined faces cannot become a single Surface, and the exception carries this
            // exact message.
            Assert.Equal("The surface is not transferable into a single Surface.", Assert.Throws<Exception>(() => two.GallarioDynCore().GetSingleSurface()).Message);
        }

        [Fact]
        public void CurvesAndPointsCompareGeometrically()
        {
            Curve line = Line.ByStartPointEndPoint(Point.ByCoordinates(0, 0, 0), Point.ByCoordinates(5, 0, 0));

            Assert.True(line.GallarioDynCore().GeometricallyEquals(Line.ByStartPointEndPoint(Point.ByCoordinates(0, 0, 0), Point.ByCoordinates(5, 0, 0))));
            Assert.True(line.GallarioDynCore().GeometricallyEquals(line.Reverse()));
            // A reversed line counts as equal, and so do points 1E-7 apart.
            Assert.True(Point.ByCoordinates(1, 2, 3).GallarioDynCore().GeometricallyEquals(Point.ByCoordinates(1, 2, 3.0000001)));
        }
    }
}

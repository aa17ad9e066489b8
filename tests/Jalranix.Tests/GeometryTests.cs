/*
 * Checks stored geometry snapshots, part descriptors, part size readers and the small geometry
 * types, building a fresh PrecastModel where a test needs one. Snapshot and descriptor tests take
 * a value, alter the model through Change, and compare the value before the change with one taken
 * after it. The matrix and arc tests use no model at all.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.Serializable;
using Xunit;

namespace Jalranix.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void GeometryStorage_SameWhileThePartIsUnchanged_DifferentAfterTheWallGrows()
        {
            var model = new PrecastModel();
            var before = new ItGeometryStorage(model.WallPart);
            bool zip = true;
            // saveToString takes zip by reference, and loadFromString is given the value it holds
            // afterwards, so loading reads the same form that saving chose.
            var stored = (ItGeometryStorage)DataStoreExtensions.loadFromString(before.saveToString(ref zip), zip);

            // Raising the height from 3 to 4 ft changes the part made from the wall, so a snapshot
            // taken afterwards should no longer equal the first one.
            model.Change(() => model.Wall.LookupParameter("Unconnected Height").Set(4.0));
            var after = new ItGeometryStorage(model.WallPart);

            Assert.True(before.valid);
            // The expected volume is 10 ft long × 0.25 ft thick × 3 ft high = 7.5 cubic ft,
            // compared to six decimals.
            Assert.Equal(10 * 0.25 * 3, before.volume, 6);
            Assert.Equal(before, stored);
            Assert.NotEqual(before, after);
        }

        [Fact]
        public void GeometryStorage_TwoInvalidSnapshots_CompareEqual()
        {
            // Two snapshots built without a part compare equal, so two invalid snapshots do not
            // count as a difference.
            Assert.Equal(new ItGeometryStorage(), new ItGeometryStorage());
        }

        [Fact]
        public void WallPartDescriptor_TellsALongerWallApart()
        {
            var model = new PrecastModel();
            var before = new WallPartDescriptor(model.WallPart);

            // Moving the wall's end from x = 10 to x = 12 makes it 2 ft longer.
            model.Change(() => ((LocationCurve)model.Wall.Location).Curve = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(12, 0, 0)));

            // Both sides are typed as DescriptorComparer, so the comparison runs through that
            // type.
            Assert.True(before.Equals((DescriptorComparer)new WallPartDescriptor(model.WallPart)) == false);
            Assert.True(before.Equals((DescriptorComparer)before));
        }

        [Fact]
        public void FloorPartDescriptor_EqualForTheSameFloor_NotForAWallPart()
        {
            var model = new PrecastModel();
            var floor = new FloorPartDescriptor(model.FloorPart);

            Assert.True(floor.Equals((DescriptorComparer)new FloorPartDescriptor(model.FloorPart)));
            Assert.False(floor.Equals((DescriptorComparer)new WallPartDescriptor(model.WallPart)));
        }

        [Fact]
        public void PartSize_IsReadInThePartsOwnAxes()
        {
            var model = new PrecastModel();
            // Assigning the Part to RevitElement<Part> converts it, and the converted value gives
            // access to the size readers below.
            RevitElement<Part> part = model.WallPart;

            // Length follows the 10 ft wall line, thickness is the 0.25 ft width, and width is the
            // 3 ft height, so each size is measured along the part's own axes.
            Assert.Equal(10.0, part.PartLength(), 6);
            Assert.Equal(0.25, part.thickness(), 6);
            Assert.Equal(3.0, part.PartWidth(), 6);
            // The expected value is 8 × 6 × 0.869 = 41.712 cubic ft.
            Assert.Equal(8 * 6 * 0.869, ((RevitElement<Part>)model.FloorPart).volume(), 6);
        }

        [Fact]
        public void Matrix_InverseUndoesTheTransform()
        {
            // The matrix is built from a point and three axis vectors; the first two axes here
            // turn x and y a quarter turn about z.
            var m = new ItGeMatrix3d(new ItGePoint3d(1, 2, 3), new ItGeVector3d(0, 1, 0), new ItGeVector3d(-1, 0, 0), ItGeVector3d.kZAxis);
            var p = new ItGePoint3d(4, 5, 6);

            Assert.Equal(p, m.inverse() * (m * p));
            // When two axes are equal there is no inverse, and inverse answers null instead of
            // throwing.
            Assert.Null(new ItGeMatrix3d(ItGePoint3d.kOrigin, ItGeVector3d.kXAxis, ItGeVector3d.kXAxis, ItGeVector3d.kZAxis).inverse());
        }

        [Fact]
        public void Arc_ThroughThreePoints_IsBoundedByItsTop()
        {
            // The three points lie on the unit circle around the origin, so they give its upper
            // half.
            var arc = new ItGeCircArc3d(new ItGePoint3d(-1, 0, 0), new ItGePoint3d(0, 1, 0), new ItGePoint3d(1, 0, 0));

            var box = arc.boundBlock();

            Assert.Equal(1.0, arc.radius, 9);
            Assert.Equal(new ItGePoint3d(-1, 0, 0), box.minPoint);
            // The arc's top at y = 1 sets the box's upper corner; the end points alone would give
            // a maximum y of 0.
            Assert.Equal(new ItGePoint3d(1, 1, 0), box.maxPoint);
        }
    }
}

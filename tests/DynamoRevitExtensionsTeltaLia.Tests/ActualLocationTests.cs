using System;
using System.Linq;
using Autodesk.DesignScript.Geometry;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using Revit.Elements;
using RevitServices.Persistence;
using Xunit;
using Level = Autodesk.Revit.DB.Level;
using Wall = Autodesk.Revit.DB.Wall;
using Floor = Autodesk.Revit.DB.Floor;
using FloorType = Autodesk.Revit.DB.FloorType;
using FamilyInstance = Autodesk.Revit.DB.FamilyInstance;
using Line = Autodesk.DesignScript.Geometry.Line;
using Curve = Autodesk.DesignScript.Geometry.Curve;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DynamoRevitExtensionsTeltaLia.Tests
{
    public class ActualLocationTests
    {
        private readonly Document m_doc;
        private Level m_lower, m_upper;
        private FamilySymbol m_columnType, m_beamType;
        private FloorType m_slabType;

        /// <summary>
        /// Each test gets a fresh document: levels at 0 and 12, a column type, a beam type, an 8/12
        /// ≈ 0.667 thick wall type and a 1 thick slab type.
        /// </summary>
        public ActualLocationTests()
        {
            m_doc = new HostSession().Application.NewProjectDocument((string)null);
            DocumentManager.Instance.CurrentDBDocument = m_doc;
            Model(() =>
            {
                m_lower = Level.Create(m_doc, 0);
                m_upper = Level.Create(m_doc, 12);
                m_columnType = ModelContent.LoadFamily(m_doc, BuiltInCategory.OST_StructuralColumns, "Concrete Column", "12 x 12")[0];
                m_beamType = ModelContent.LoadFamily(m_doc, BuiltInCategory.OST_StructuralFraming, "W Shapes", "W12X26")[0];
                ModelContent.NewWallType(m_doc, "Concrete 8in", 8.0 / 12, Material.Create(m_doc, "Concrete"));
                m_slabType = ModelContent.NewFloorType(m_doc, "Slab 1ft", 1, ElementId.InvalidElementId);
            });
        }

        private void Model(Action change)
        {
            // Every model change runs in its own committed transaction.
            using (var t = new Transaction(m_doc, "Model")) { t.Start(); change(); t.Commit(); }
        }

        [Fact]
        public void ColumnAtAPointRunsFromItsBaseToItsTopLevel()
        {
            FamilyInstance column = null;
            Model(() =>
            {
                column = m_doc.Create.NewFamilyInstance(new XYZ(3, 4, 0), m_columnType, m_lower, StructuralType.Column);
                column.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(m_upper.Id);
                // The top is 0.5 below the upper level, so the location ends at 12 − 0.5 = 11.5.
                column.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).Set(-0.5);
            });

            var location = ((StructuralFraming)column.ToDSType(true)).SuppsDynRvtColumn().GetActualLocation() as Line;

            Assert.True(location.StartPoint.IsAlmostEqualTo(Autodesk.DesignScript.Geometry.Point.ByCoordinates(3, 4, 0)));
            Assert.True(location.EndPoint.IsAlmostEqualTo(Autodesk.DesignScript.Geometry.Point.ByCoordinates(3, 4, 11.5)));
        }

        [Fact]
        public void ColumnOnARaisedLevelStartsAtThatLevel()
        {
            FamilyInstance column = null;
            Model(() =>
            {
                var roof = Level.Create(m_doc, 24);
                column = m_doc.Create.NewFamilyInstance(new XYZ(3, 4, 12), m_columnType, m_upper, StructuralType.Column);
                column.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(roof.Id);
            });

            var location = ((StructuralFraming)column.ToDSType(true)).SuppsDynRvtColumn().GetActualLocation() as Line;

            // A column based on the level at 12 runs from 12 up to the level at 24.
            Assert.Equal(12, location.StartPoint.Z, 9);
            Assert.Equal(24, location.EndPoint.Z, 9);
        }

        [Fact]
        public void TaperedWallLiesOnItsCentreSurfaceUpToItsHeight()
        {
            Wall wall = null;
            Model(() =>
            {
                wall = Wall.Create(m_doc, Autodesk.Revit.DB.Line.CreateBound(new XYZ(0, 0, 0), new XYZ(20, 0, 0)), m_lower.Id, true);
                wall.CrossSection = WallCrossSection.Tapered;
            });

            var location = (PolySurface)((Revit.Elements.Wall)wall.ToDSType(true)).SuppsDynRvt().GetActualLocation();

            // The tapered wall's centre surface is 20 long and 10 high: 200.
            Assert.Equal(200, location.Area, 6);
        }

        [Fact]
        public void BeamIsExtendedByItsEndExtensions()
        {
            FamilyInstance beam = null;
            Model(() =>
            {
                beam = m_doc.Create.NewFamilyInstance(Autodesk.Revit.DB.Line.CreateBound(new XYZ(0, 0, 12), new XYZ(10, 0, 12)), m_beamType, m_upper, StructuralType.Beam);
                beam.get_Parameter(BuiltInParameter.START_EXTENSION).Set(0.5);
            });
            var framing = (StructuralFraming)beam.ToDSType(true);

            var location = (Curve)framing.SuppsDynRvtBeam().GetActualLocation();

            // 10 of line plus 0.5 of start extension is 10.5.
            Assert.Equal(10.5, location.Length, 9);
            // A beam's framing cannot be wrapped as a column.
            Assert.Throws<ArgumentException>(() => framing.SuppsDynRvtColumn());
        }

        [Fact]
        public void StraightWallLiesOnItsCentreSurface()
        {
            Wall wall = null;
            Model(() =>
            {
                wall = Wall.Create(m_doc, Autodesk.Revit.DB.Line.CreateBound(new XYZ(0, 0, 0), new XYZ(20, 0, 0)), m_lower.Id, true);
                // The height is taken up to the level at 12, so the surface is 20 × 12 = 240, all
                // on the wall line at Y 0.
                wall.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(m_upper.Id);
            });

            var location = (PolySurface)((Revit.Elements.Wall)wall.ToDSType(true)).SuppsDynRvt().GetActualLocation();

            Assert.Equal(240, location.Area, 6);
            Assert.All(location.Vertices, v => Assert.Equal(0, v.PointGeometry.Y, 9));
        }

        [Fact]
        public void FloorLiesHalfItsThicknessBelowItsTop()
        {
            var corners = new[] { new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(10, 6, 0), new XYZ(0, 6, 0) };
            Floor floor = null;
            Model(() => floor = Floor.Create(m_doc, new[] { CurveLoop.Create(corners.Select((p, i) => (Autodesk.Revit.DB.Curve)Autodesk.Revit.DB.Line.CreateBound(p, corners[(i + 1) % 4])).ToList()) },
                m_slabType.Id, m_upper.Id));

            var location = (PolySurface)((Revit.Elements.Floor)floor.ToDSType(true)).SuppsDynRvt().GetActualLocation();

            Assert.Equal(60, location.Area, 6);
            // A 10 × 6 = 60 slab on the level at 12, 1 thick, lies at 12 − 0.5 = 11.5.
            Assert.All(location.Vertices, v => Assert.Equal(11.5, v.PointGeometry.Z, 9));
        }

        [Fact]
        public void SlantedArcWallHasNoActualLocation()
        {
            Wall wall = null;
            Model(() =>
            {
                wall = Wall.Create(m_doc, Autodesk.Revit.DB.Arc.Create(new XYZ(0, 0, 0), new XYZ(20, 0, 0), new XYZ(10, 5, 0)), m_lower.Id, true);
                wall.CrossSection = WallCrossSection.SingleSlanted;
            });
            var wrapper = ((Revit.Elements.Wall)wall.ToDSType(true)).SuppsDynRvt();

            // HasActualLocation is false here, and GetActualLocation throws with this exact
            // message.
            Assert.False(wrapper.HasActualLocation());
            Assert.Equal("Slanted Walls with modified profile containing curved lines are not supported.", Assert.Throws<Exception>(() => wrapper.GetActualLocation()).Message);
        }
    }
}

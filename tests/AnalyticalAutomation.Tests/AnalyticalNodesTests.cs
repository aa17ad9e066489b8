using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using AnalyticalAutomation.AnalyticalAdjustment;
using AnalyticalAutomation.AnalyticalElements;
using Autodesk.DesignScript.Geometry;
using Revit.Elements;
using Xunit;
using Point = Autodesk.DesignScript.Geometry.Point;
using Surface = Autodesk.DesignScript.Geometry.Surface;

namespace AnalyticalAutomation.Tests
{
    public class AnalyticalNodesTests
    {
        private static string Text(string name) =>
            new ResourceManager("AnalyticalAutomation.Properties.Resources", typeof(AnalyticalPanel).Assembly).GetString(name);

        private static Line Line(double x0, double y0, double z0, double x1, double y1, double z1) =>
            Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(Point.ByCoordinates(x0, y0, z0), Point.ByCoordinates(x1, y1, z1));

        private static Surface Rectangle(double x0, double y0, double x1, double y1, double z) => Surface.ByPerimeterPoints(new[]
            { Point.ByCoordinates(x0, y0, z), Point.ByCoordinates(x1, y0, z), Point.ByCoordinates(x1, y1, z), Point.ByCoordinates(x0, y1, z) });

        [Fact]
        public void MemberByCurveMakesItsBeamOnTheMembersLevel()
        {
            var host = new HostRun();
            var member = host.Run(() => AnalyticalMember.ByCurve(Line(0, 0, 12, 20, 0, 12)));
            host.Run(() => ((Autodesk.Revit.DB.Structure.AnalyticalMember)member.InternalElement).SectionTypeId = host.BeamType.Id);

            var beam = host.Run(() => RevitElements.Element.ByAnalyticalMember(member, generateDefaultJoin: false)) as StructuralFraming;

            Assert.NotNull(beam);
            Assert.True(member.Curve.IsAlmostEqualTo((Curve)RevitElements.Element.GetActualLocation(beam)));
            Assert.Equal(host.BeamType.Id, ((Autodesk.Revit.DB.FamilyInstance)beam.InternalElement).Symbol.Id);
            Assert.Equal(host.Upper.Id, member.InternalElement.LevelId);
            Assert.False(Autodesk.Revit.DB.Structure.StructuralFramingUtils.IsJoinAllowedAtEnd((Autodesk.Revit.DB.FamilyInstance)beam.InternalElement, 1));
            var associations = Autodesk.Revit.DB.Structure.AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(host.Doc);
            Assert.Equal(beam.InternalElement.Id, associations.GetAssociatedElementId(member.InternalElement.Id));
        }

        [Fact]
        public void MemberWithoutSectionTypeGivesItsMessageInsteadOfAnElement()
        {
            var host = new HostRun();
            var member = host.Run(() => AnalyticalMember.ByCurve(Line(0, 0, 12, 20, 0, 12)));

            object result = host.Run(() => RevitElements.Element.ByAnalyticalMember(member));

            Assert.Equal(string.Format(Text("AnalyticalMemberDoesntHaveSectionType"), member.Id), result);
        }

        [Fact]
        public void WallsPanelWithAnOpeningRebuildsTheWallAndMovesTheAssociation()
        {
            var host = new HostRun();
            Autodesk.Revit.DB.Wall wall = host.Run(() => Autodesk.Revit.DB.Wall.Create(host.Doc,
                Autodesk.Revit.DB.Line.CreateBound(new Autodesk.Revit.DB.XYZ(0, 20, 0), new Autodesk.Revit.DB.XYZ(20, 20, 0)), host.Lower.Id, true));
            var panel = host.Run(() => AnalyticalPanel.ByElement(wall.ToDSType(true)).AddOpeningsBySurfaces(new List<Surface> { Surface.ByPerimeterPoints(new[]
                { Point.ByCoordinates(5, 20, 2), Point.ByCoordinates(8, 20, 2), Point.ByCoordinates(8, 20, 6), Point.ByCoordinates(5, 20, 6) }) }));

            var rebuilt = host.Run(() => RevitElements.Element.ByAnalyticalPanel(panel)) as Revit.Elements.Wall;

            Assert.NotNull(rebuilt);
            Assert.Null(host.Doc.GetElement(wall.Id));
            Assert.Equal(8.0 / 12, ((Autodesk.Revit.DB.Wall)rebuilt.InternalElement).Width, 9);
            Assert.Equal(rebuilt.InternalElement.Id, Autodesk.Revit.DB.Structure.AnalyticalToPhysicalAssociationManager
                .GetAnalyticalToPhysicalAssociationManager(host.Doc).GetAssociatedElementId(panel.InternalElement.Id));
        }

        [Fact]
        public void FloorsPanelRebuildsTheFloorWithItsOpeningAtItsHeight()
        {
            var host = new HostRun();
            Surface outline = Rectangle(0, 0, 20, 10, 0).Difference(new[] { Rectangle(5, 3, 8, 6, 0) });
            var floor = host.Run(() => Geometry.Floor.BySurface(outline, null, (Revit.Elements.Level)host.Lower.ToDSType(true)));
            var panel = host.Run(() => AnalyticalPanel.ByElement(floor));

            var rebuilt = host.Run(() => RevitElements.Element.ByAnalyticalPanel(panel)) as Revit.Elements.Floor;

            Assert.Single(panel.Openings);
            Assert.NotNull(rebuilt);
            Assert.Null(host.Doc.GetElement(floor.InternalElement.Id));
            var rebuiltLocation = (PolySurface)RevitElements.Element.GetActualLocation(rebuilt);
            Assert.Equal(191, rebuiltLocation.Area, 6);
            Assert.All(rebuiltLocation.Vertices, v => Assert.Equal(0, v.PointGeometry.Z, 9));
        }

        [Fact]
        public void PanelBySurfaceKeepsItsOpening()
        {
            var host = new HostRun();
            Surface slab = Rectangle(0, 0, 20, 10, 12).Difference(new[] { Rectangle(5, 3, 8, 6, 12) });

            var panel = host.Run(() => AnalyticalPanel.BySurface(slab));

            Assert.Single(panel.Openings);
            Assert.Equal(9, panel.Openings[0].Surface.Area, 6);
            Assert.Equal(200, panel.Surface.Area, 6);
        }

        [Fact]
        public void ClosedCurveIsTurnedDownWithItsMessage()
        {
            var host = new HostRun();
            PolyCurve closed = PolyCurve.ByJoinedCurves(new Curve[] { Line(0, 0, 0, 10, 0, 0), Line(10, 0, 0, 10, 10, 0), Line(10, 10, 0, 0, 0, 0) });

            var e = Assert.Throws<Exception>(() => host.Run(() => AnalyticalMember.ByCurve(closed)));

            Assert.Equal(string.Format(Text("R110"), Text("R120"), "curve"), e.Message);
            Assert.False((bool)Geometry.Curve.IsValidForAnalyticalMember(Line(0, 0, 0, 150, 0, 0))["bool"]);
        }

        [Fact]
        public void SurfaceOfTwoSeparateFacesIsTurnedDownWithItsMessage()
        {
            var host = new HostRun();
            Surface slab = Rectangle(0, 0, 20, 10, 12);
            Surface twoFaces = PolySurface.ByJoinedSurfaces(new[] { slab, Rectangle(30, 0, 35, 5, 12) });

            var result = host.Run(() => Geometry.Surface.IsValidForAnalyticalPanel(twoFaces));

            Assert.False((bool)result["bool"]);
            Assert.Equal(Text("R126"), result["exceptionMessage"]);
        }

        [Fact]
        public void AdjustSnapsEndsWithinToleranceToTheLevel()
        {
            var host = new HostRun();
            var member = host.Run(() => AnalyticalMember.ByCurve(Line(0, 0, 11.8, 20, 0, 13)));
            var level = (Revit.Elements.Level)host.Upper.ToDSType(true);

            host.Run(() => AnalyticalAdjustment.AnalyticalAdjustment.Adjust(new List<AnalyticalElement> { member }, AdjustmentRule.SnapToLevel(level, 0.5)));

            Assert.Equal(12, member.Curve.StartPoint.Z, 9);
            Assert.Equal(13, member.Curve.EndPoint.Z, 9);
        }

        [Fact]
        public void AdjustByRuleSetSnapsToLevelAndGridsThenJoinsTheBeamToThePostInFront()
        {
            var host = new HostRun();
            host.Run(() => Autodesk.Revit.DB.Grid.Create(host.Doc, Autodesk.Revit.DB.Line.CreateBound(new Autodesk.Revit.DB.XYZ(0, -5, 0), new Autodesk.Revit.DB.XYZ(0, 30, 0))));
            host.Run(() => Autodesk.Revit.DB.Grid.Create(host.Doc, Autodesk.Revit.DB.Line.CreateBound(new Autodesk.Revit.DB.XYZ(-5, 10, 0), new Autodesk.Revit.DB.XYZ(30, 10, 0))));
            var beam = host.Run(() => AnalyticalMember.ByCurve(Line(0.3, 10, 11.8, 20, 10, 11.8)));
            var post = host.Run(() => AnalyticalMember.ByCurve(Line(0.05, 10, 0, 0.05, 10, 11.9)));
            var priorities = AdjustmentPrioritySet.ByPriorities(new List<AdjustmentPriority> { AdjustmentPriority.BringElementsToFront(new List<AnalyticalElement> { post }) });
            var rules = AdjustmentRuleSet.ByRules(new List<AdjustmentRule>
                { AdjustmentRule.SnapToClosestLevel(false, 0.5), AdjustmentRule.SnapToClosestGrid(0.1), AdjustmentRule.ElementToElement(0.5, priorities) });

            host.Run(() => AnalyticalAdjustment.AnalyticalAdjustment.Adjust(new List<AnalyticalElement> { beam, post }, rules));

            // The beam's free end follows its joined start rigidly.
            Assert.True(beam.Curve.IsAlmostEqualTo(Line(0, 10, 12, 19.7, 10, 12)));
            Assert.True(post.Curve.IsAlmostEqualTo(Line(0, 10, 0, 0, 10, 12)));
        }

        [Fact]
        public void ElementToElementJoinsTheCornerOfATriangularPanelToThePostInFront()
        {
            var host = new HostRun();
            var panel = host.Run(() => AnalyticalPanel.BySurface(Surface.ByPerimeterPoints(new[]
                { Point.ByCoordinates(0.3, 10, 12), Point.ByCoordinates(10, 10, 12), Point.ByCoordinates(0.3, 20, 12) })));
            var post = host.Run(() => AnalyticalMember.ByCurve(Line(0, 10, 0, 0, 10, 12)));
            var priorities = AdjustmentPrioritySet.ByPriorities(new List<AdjustmentPriority> { AdjustmentPriority.BringElementsToFront(new List<AnalyticalElement> { post }) });

            host.Run(() => AnalyticalAdjustment.AnalyticalAdjustment.Adjust(new List<AnalyticalElement> { panel, post }, AdjustmentRule.ElementToElement(0.5, priorities)));

            Assert.Contains(panel.Surface.Vertices, v => v.PointGeometry.IsAlmostEqualTo(Point.ByCoordinates(0, 10, 12)));
            Assert.DoesNotContain(panel.Surface.Vertices, v => v.PointGeometry.IsAlmostEqualTo(Point.ByCoordinates(0.3, 10, 12)));
            Assert.Equal(3, panel.Surface.Vertices.Length);
        }
    }
}

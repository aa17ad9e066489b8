/*
 * Creates a bar in a new model and places a bending detail for it. It then asks
 * HostRebarDetailing.ComputeTagGeometry for the drawing and checks the curves and dimension texts
 * for a hooked straight bar, a bent bar and a spiral. Geometry id 0 holds the bar body. Texts
 * picks dimension texts by tag number, with [min, max) ranges of 1–1001 for lengths, 1001–2001 for
 * angles and 2001–3001 for bend diameters. Positions are turned from feet into millimetres by
 * multiplying by 304.8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using ReinforcementUtilities;
using Xunit;
using static BendingDetails.Tests.RebarModel;

namespace BendingDetails.Tests
{
    /// <summary>The geometry the host asks of a bending detail placed at (0, -500) in the active view.</summary>
    public class GeometryTests
    {
        /// <summary>
        /// Each call uses a fresh document and bar type, and creates the detail in one transaction
        /// at P(0, -500), so tests share no elements.
        /// </summary>
        private static ExternallyTaggedNonBReps Detail(Func<Document, RebarBarType, Rebar> bar)
        {
            Document doc = NewDocument();
            var tag = InTransaction(doc, () => (IndependentTag)RebarBendingDetail.Create(doc, doc.ActiveView.Id,
                bar(doc, BarType(doc)).Id, 0, DetailType(doc), P(0, -500), 0));
            return HostRebarDetailing.ComputeTagGeometry(tag);
        }

        /// <summary>
        /// The curves under geometry id 0 form the bar's body; other kinds of geometry there are
        /// skipped.
        /// </summary>
        private static List<Curve> Body(ExternallyTaggedNonBReps g) => g.GetGeometry(new ExternalGeometryId("0")).OfType<Curve>().ToList();

        /// <summary>The texts of the dimensions tagged from min up to max, with their positions in mm.</summary>
        private static List<(string Text, XYZ At, XYZ Baseline)> Texts(ExternallyTaggedNonBReps g, int min, int max) =>
            g.GetTags().Where(t => int.Parse(t.ToString()) >= min && int.Parse(t.ToString()) < max)
                .SelectMany(g.GetGeometry).OfType<BendingDetailDimension>().SelectMany(d => d.Texts)
                .Select(t => (t.Text, t.Position * 304.8, t.Baseline)).ToList();

        [Fact]
        public void AStraightBarWithHooks_HasItsLengthBelowIt_AndAngleAndDiameterAtEachHook()
        {
            var g = Detail((doc, type) => Bar(doc, type, new List<Curve> { Line.CreateBound(P(0, 0), P(1000, 0)) }, RebarHookType.Create(doc, Math.PI / 2, 12)));

            // hook leg, hook bend, the bar, hook bend, hook leg: the bend radius is the hook's 24 mm plus half the bar
            List<Curve> body = Body(g).Where((c, i) => i % 3 == 0).ToList();
            Assert.Equal(new[] { "Line", "Arc", "Line", "Arc", "Line" }, body.Select(c => c.GetType().Name));
            Assert.Equal(30, ((Arc)body[1]).Radius * 304.8, 6);
            // The 304.8 factor turns the length from feet into millimetres, compared to 6 decimal
            // places.
            Assert.Equal(144, body[4].Length * 304.8, 6);
            double barY = body[2].GetEndPoint(0).Y * 304.8;

            var length = Assert.Single(Texts(g, 1, 1001));
            Assert.Equal("1000", length.Text);
            // The length text sits below the bar and within 500 mm either side of the tag's x.
            Assert.True(length.At.Y < barY && Math.Abs(length.At.X) < 500);
            Assert.True(length.Baseline.IsAlmostEqualTo(XYZ.BasisX));
            Assert.Equal(new[] { "90", "90" }, Texts(g, 1001, 2001).Select(t => t.Text));
            // The texts carry the diameter sign and the bar type's 48 mm standard bend diameter.
            Assert.Equal(new[] { "\u2300 48", "\u2300 48" }, Texts(g, 2001, 3001).Select(t => t.Text));
        }

        [Fact]
        public void ABentBar_HasAnArcAtItsBend_AndItsLengthsOutsideIt_ItsAngleAndDiameterInside()
        {
            var g = Detail((doc, type) => Bar(doc, type, new List<Curve> { Line.CreateBound(P(0, 0), P(1000, 0)), Line.CreateBound(P(1000, 0), P(1000, 600)) }));

            // centred on the tag: the bar runs from (-500, -800) to (500, -800), bends, and rises to (500, -200)
            List<Curve> body = Body(g).Where((c, i) => i % 3 == 0).ToList();
            Assert.Equal(new[] { "Line", "Arc", "Line" }, body.Select(c => c.GetType().Name));
            Assert.True(body[0].GetEndPoint(0).IsAlmostEqualTo(P(-500, -800)));
            Assert.True(body[2].GetEndPoint(1).IsAlmostEqualTo(P(500, -200)));
            Assert.Equal(30, ((Arc)body[1]).Radius * 304.8, 6);

            var lengths = Texts(g, 1, 1001);
            Assert.Equal(new[] { "1000", "600" }, lengths.Select(t => t.Text));
            Assert.True(lengths[0].At.Y < -800 && lengths[0].Baseline.IsAlmostEqualTo(XYZ.BasisX));
            // The 600 leg is vertical, so its dimension runs along Y and sits to its right.
            Assert.True(lengths[1].At.X > 500 && lengths[1].Baseline.IsAlmostEqualTo(XYZ.BasisY));
            var angle = Assert.Single(Texts(g, 1001, 2001));
            var diameter = Assert.Single(Texts(g, 2001, 3001));
            Assert.Equal("90", angle.Text);
            Assert.Equal("\u2300 48", diameter.Text);
            // The angle and bend diameter sit inside the bend: left of x 500 and above y -800.
            Assert.True(angle.At.X < 500 && angle.At.Y > -800 && diameter.At.X < 500 && diameter.At.Y > -800);
        }

        [Fact]
        public void ASpiral_IsDrawnAsItsCircle_WithItsDiameterBelow()
        {
            // A helix of radius 200 mm and pitch 50 mm about the Z axis, running from angle 0 to
            // 8π, which is four turns.
            var g = Detail((doc, type) => Bar(doc, type, new List<Curve> { CylindricalHelix.Create(XYZ.Zero, Mm(200), XYZ.BasisX, XYZ.BasisZ, Mm(50), 0, 8 * Math.PI) }));

            List<Arc> circle = g.GetTags().SelectMany(g.GetGeometry).OfType<Arc>().ToList();
            Assert.NotEmpty(circle);
            Assert.All(circle, a => Assert.True(a.Center.IsAlmostEqualTo(P(0, -500))));
            // Every arc is centred on the tag, and at least one has the helix's 200 mm radius.
            Assert.Contains(circle, a => Math.Abs(a.Radius * 304.8 - 200) < 1e-6);
            var diameter = Assert.Single(g.GetTags().SelectMany(g.GetGeometry).OfType<BendingDetailDimension>().SelectMany(d => d.Texts));
            // The single dimension reads 400, twice the 200 mm radius, and runs along X below y
            // -700.
            Assert.Equal("400", diameter.Text);
            Assert.True(diameter.Position.Y * 304.8 < -700 && diameter.Baseline.IsAlmostEqualTo(XYZ.BasisX));
        }
    }
}

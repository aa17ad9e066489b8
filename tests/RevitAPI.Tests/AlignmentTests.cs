/*
 * Builds an alignment from JSON holding a line and an arc in metres, then reads points at
 * stations. The API takes and returns those values in feet, at 0.3048 m per foot. The geometry is
 * simple enough that every expected point can be worked out by hand.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Infrastructure;
using Autodesk.Revit.HostStandIn;
using Xunit;

namespace RevitAPI.Tests
{
    public class AlignmentTests
    {
        /// <summary>A 100 m line east then a quarter circle of radius 50 m to the north, starting at station 1000 m.</summary>
        private const string Json = "{\"guid\":\"7d3c2a10-5f6e-4b8a-9c1d-2e3f4a5b6c7d\",\"name\":\"Main\",\"startStation\":1000," +
            "\"horizontal\":[{\"type\":\"line\",\"start\":[0,0],\"end\":[100,0]}," +
            "{\"type\":\"arc\",\"start\":[100,0],\"end\":[150,50],\"center\":[100,50],\"clockwise\":false}]}";

        private static Alignment Create(Document doc)
        {
            // DisplayedEndDistance is the whole length in feet. That is 100 m of line plus a
            // quarter arc of 2π·50/4 = 25π ≈ 78.54 m, so 178.54 m ≈ 585.76 ft.
            var data = new AlignmentData { JSON = Json, DisplayedEndDistance = (100 + 25 * Math.PI) / 0.3048 };
            using (var t = new Transaction(doc, "Alignment"))
            {
                t.Start();
                Alignment.CreateAlignment(doc, data);
                t.Commit();
            }
            // The creation is committed in its own transaction, so the document holds exactly one
            // alignment.
            return Alignment.GetAlignments(doc).Single();
        }

        [Fact]
        public void PointAtStation_FollowsTheLineAndTheArc()
        {
            Document doc = new HostSession().Application.NewProjectDocument((string)null);
            Alignment alignment = Create(doc);
            // m converts one metre to feet.
            double m = 1 / 0.3048;
            Assert.Equal(1000 * m, alignment.StartStation, 6);
            // Station 1050 m lies 50 m along the line eastwards from (0,0), which gives (50,0).
            Assert.True(alignment.GetPointAtStation(1050 * m).IsAlmostEqualTo(new XYZ(50 * m, 0, 0), 1e-6));
            // Station 1100+25π m covers the 100 m line plus the whole arc, so it lands on the
            // arc's end at (150,50).
            XYZ onArc = alignment.GetPointAtStation((1100 + 25 * Math.PI) * m);
            Assert.True(onArc.IsAlmostEqualTo(new XYZ(150 * m, 50 * m, 0), 1e-6));
        }

        [Fact]
        public void StationOutsideTheDisplayedRange_Throws()
        {
            Document doc = new HostSession().Application.NewProjectDocument((string)null);
            Alignment alignment = Create(doc);
            // One foot before the start station lies outside the range, so the call throws the
            // host's ArgumentException.
            Assert.Throws<Autodesk.Revit.Exceptions.ArgumentException>(() => alignment.GetPointAtStation(alignment.StartStation - 1));
        }
    }
}

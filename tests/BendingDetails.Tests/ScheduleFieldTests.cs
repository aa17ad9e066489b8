using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using Xunit;
using static BendingDetails.Tests.RebarModel;

namespace BendingDetails.Tests
{
    /// <summary>
    /// Each test builds its own document; the row's result comes back from ShowScheduleRow, and the
    /// drawn graphics come back through the shared graphicsOut field.
    /// </summary>
    public class ScheduleFieldTests
    {
        [Fact]
        public void ARowOfOneBentBarShowsTheFieldAndItsDrawing()
        {
            Document doc = NewDocument();
            Rebar bar = InTransaction(doc, () =>
            {
                DetailType(doc);
                return Bar(doc, BarType(doc), new List<Curve> { Line.CreateBound(P(0, 0), P(1000, 0)), Line.CreateBound(P(1000, 0), P(1000, 600)) });
            });
            // A row of one item whose single bar is bent. Its result must be Succeeded, with the
            // field name as its text.
            CustomFieldValue value = InTransaction(doc, () => HostRebarDetailing.ShowScheduleRow(doc, "Bending Detail",
                new List<ScheduleItem> { new ScheduleItem(bar.Id, 0) }, Mm(60), Mm(20), out graphicsOut));
            Assert.Equal(CustomFieldValueComputaionResult.Succeeded, value.ValueComputationResult);
            Assert.Equal("Bending Detail", value.StringFieldValue);
            IList<GeometryObject> drawn = graphicsOut.GetComputedGraphics();
            // The computed graphics of a bent bar hold at least one curve.
            Assert.NotEmpty(drawn.OfType<Curve>());
        }

        /// <summary>
        /// The out target of every ShowScheduleRow call. Each call overwrites it, so read it right
        /// after the call it belongs to.
        /// </summary>
        private static CustomFieldGraphics graphicsOut;

        /// <summary>The field's result for a row of a straight bar and a second bar of the given curves.</summary>
        private static CustomFieldValueComputaionResult RowWithAStraightBar(params Curve[] second)
        {
            Document doc = NewDocument();
            var bars = InTransaction(doc, () =>
            {
                DetailType(doc);
                RebarBarType type = BarType(doc);
                return new[] { Bar(doc, type, new List<Curve> { Line.CreateBound(P(0, 0), P(1000, 0)) }), Bar(doc, type, second) };
            });
            return InTransaction(doc, () => HostRebarDetailing.ShowScheduleRow(doc, "Bending Detail",
                bars.Select(b => new ScheduleItem(b.Id, 0)).ToList(), Mm(60), Mm(20), out graphicsOut)).ValueComputationResult;
        }

        [Fact]
        public void ARowOfTwoBarsIsShownOnlyWhenTheBarsAreAlike()
        {
            // A straight bar beside an L-shaped bar makes the row Aborted. Two straight bars of
            // the same 1000 length succeed, even though the second lies 500 off the first.
            Assert.Equal(CustomFieldValueComputaionResult.Aborted, RowWithAStraightBar(Line.CreateBound(P(0, 0), P(1000, 0)), Line.CreateBound(P(1000, 0), P(1000, 600))));
            Assert.Equal(CustomFieldValueComputaionResult.Succeeded, RowWithAStraightBar(Line.CreateBound(P(0, 500), P(1000, 500))));
        }
    }
}

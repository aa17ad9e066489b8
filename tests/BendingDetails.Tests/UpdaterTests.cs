using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Xunit;
using static BendingDetails.Tests.RebarModel;

namespace BendingDetails.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// A free-form bar bent once, carrying the given workshop instructions, with a bending
        /// detail of it placed in the active view.
        /// </summary>
        private static (Document, Rebar, Element) FreeFormBarWithDetail(RebarWorkInstructions instructions)
        {
            Document doc = NewDocument();
            return InTransaction(doc, () =>
            {
                var loop = CurveLoop.Create(new List<Curve> { Line.CreateBound(P(0, 0), P(1000, 0)), Line.CreateBound(P(1000, 0), P(1000, 500)) });
                Rebar bar = Rebar.CreateFreeForm(doc, BarType(doc), null, new List<CurveLoop> { loop }, out _);
                bar.GetFreeFormAccessor().WorkshopInstructions = instructions;
                Element tag = RebarBendingDetail.Create(doc, doc.ActiveView.Id, bar.Id, 0, DetailType(doc), P(0, -500), 0);
                return (doc, bar, tag);
            });
        }

        [Fact]
        public void ChangingAFreeFormBarDeletesItsBendingDetail()
        {
            // With Straight instructions, any change to the bar, here a move, removes its detail.
            var (doc, bar, tag) = FreeFormBarWithDetail(RebarWorkInstructions.Straight);
            InTransaction(doc, () => { bar.MoveBy(P(100, 0)); return 0; });
            Assert.Null(doc.GetElement(tag.Id));
        }

        [Fact]
        public void ABentFreeFormBarKeepsItsBendingDetail()
        {
            var (doc, bar, tag) = FreeFormBarWithDetail(RebarWorkInstructions.Bent);
            InTransaction(doc, () => { bar.MoveBy(P(100, 0)); return 0; });
            // With Bent instructions the detail survives the move as the very same element.
            Assert.Same(tag, doc.GetElement(tag.Id));
        }
    }
}

/*
 * Checks transactions and queries on the three-element model HostModel writes. A rollback undoes
 * parameter, location and deletion changes, and a change outside a transaction throws. The
 * collector filters by class and by category, and a commit raises DocumentChanged with the
 * modified ids.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Xunit;

namespace RevitAPI.Tests
{
    public class DocumentTests
    {
        [Fact]
        public void RollBack_RestoresTheDocument()
        {
            Document doc = HostModel.Open(new HostSession());
            Element wall = doc.GetElement(new ElementId(2));
            using (var t = new Transaction(doc, "Edit"))
            {
                t.Start();
                // The three changes are a parameter, a 5-unit move in Y and a deletion. All are
                // undone by RollBack, and the asserts read the same wall object held from before
                // the transaction.
                wall.LookupParameter("Mark").Set("B");
                wall.Location.Move(new XYZ(0, 5, 0));
                doc.Delete(new ElementId(3));
                t.RollBack();
            }
            Assert.Equal("A", wall.LookupParameter("Mark").AsString());
            // The wall's line starts at (0,0,0), so Y is 0 only if the move was undone.
            Assert.Equal(0, ((LocationCurve)wall.Location).Curve.GetEndPoint(0).Y);
            Assert.NotNull(doc.GetElement(new ElementId(3)));
        }

        [Fact]
        public void ChangeOutsideATransaction_Throws()
        {
            Document doc = HostModel.Open(new HostSession());
            Assert.Throws<Autodesk.Revit.Exceptions.ModificationOutsideTransactionException>(
                () => doc.GetElement(new ElementId(2)).LookupParameter("Mark").Set("B"));
        }

        [Fact]
        public void Collector_FiltersByClassAndCategory()
        {
            Document doc = HostModel.Open(new HostSession());
            // Of ids 1 to 3, only id 1 is a View.
            Assert.Equal(new long[] { 1 }, new FilteredElementCollector(doc).OfClass(typeof(View)).ToElementIds().Select(id => id.Value));
            Assert.Equal("Wall A", new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).FirstElement().Name);
        }

        [Fact]
        public void Commit_RaisesDocumentChanged()
        {
            var session = new HostSession();
            Document doc = HostModel.Open(session);
            Autodesk.Revit.DB.Events.DocumentChangedEventArgs changed = null;
            // The handler is attached before the transaction so that the commit's event is caught.
            session.Application.DocumentChanged += (s, e) => changed = e;
            using (var t = new Transaction(doc, "Edit"))
            {
                t.Start();
                doc.GetElement(new ElementId(2)).LookupParameter("Width").Set(0.5);
                t.Commit();
            }
            // Only the wall's Width changed, so id 2 is the only modified id.
            Assert.Equal(new[] { new ElementId(2) }, changed.GetModifiedElementIds());
        }
    }
}

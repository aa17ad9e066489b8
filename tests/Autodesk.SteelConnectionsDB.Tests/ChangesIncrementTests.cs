/*
 * Tests SteelModelChangesIncrement, which holds new, changed and erased steel items by unique id.
 * The first test builds an increment from a SteelModelChanges with one item of each kind, resolves
 * it against the document and serializes it. It then checks that an increment read from those
 * bytes holds the same id and items and writes identical bytes. The other tests merge increments
 * with AddChanges and undo a merge with inverse changes computed beforehand.
 */
using System;
using System.Linq;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Xunit;

namespace Autodesk.SteelConnectionsDB.Tests
{
    public class ChangesIncrementTests
    {
        [Fact]
        public void Increment_WrittenToBytes_ReadsBackItsItemsDataAndProfiles()
        {
            var model = new SteelModel();
            var changed = model.AddBeam(2, "HEA200");
            // A closed 100 by 200 rectangle, centred on the origin, is the outline of the unfolded
            // beam added below.
            var outline = new Polyline3d(new[] { new Point3d(-50, -100, 0), new Point3d(50, -100, 0), new Point3d(50, 100, 0), new Point3d(-50, 100, 0) }, null, true, false);
            var added = new UnfoldedStraightBeam(outline, new Point3d(0, 0, 3000), new Point3d(6000, 0, 3000), Vector3d.kZAxis, 0);
            model.Link(added, 3);
            Guid erased = Guid.NewGuid();
            var changes = new SteelModelChanges();
            // Items are keyed by steel handle and map to unique ids; the increment keeps only the
            // ids.
            changes.ChangedItems[changed.GetObjectId().Handle] = changed.GetUniqueId();
            changes.NewItems[added.GetObjectId().Handle] = added.GetUniqueId();
            // The erased key matches no object in the model, so the erased guid comes only from
            // this entry.
            changes.ErasedItems["FFFF"] = erased;

            var increment = new SteelModelChangesIncrement(changes);
            increment.ResolveChanges(model.Doc);
            var read = new SteelModelChangesIncrement(increment.GetBinaryData());

            Assert.Equal(increment.Id, read.Id);
            Assert.Equal(new[] { changed.GetUniqueId() }, read.ChangedItems);
            Assert.Equal(new[] { added.GetUniqueId() }, read.NewItems);
            Assert.Equal(new[] { erased }, read.ErasedItems);
            // Writing the read-back increment again gives the same bytes, so the format keeps
            // everything it stores.
            Assert.Equal(increment.GetBinaryData(), read.GetBinaryData());
        }

        [Fact]
        public void InverseChanges_UndoMergedChanges()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
            var increment = new SteelModelChangesIncrement(new[] { a });
            increment.ChangedItems.Add(b);
            // A copy of the increment before merging, taken because AddChanges below changes the
            // increment itself.
            var before = new SteelModelChangesIncrement(increment);
            var more = new SteelModelChangesIncrement(new[] { c });
            more.ErasedItems.Add(b);

            // The inverse is worked out from the state before and the changes about to be merged:
            // a new, b changed, then b erased and c new.
            var inverse = SteelModelChangesIncrement.CalculateInverseChanges(before, more);
            increment.AddChanges(more);
            Assert.Contains(b, increment.ErasedItems);
            // Adding the inverse takes back c and the erasure of b, restoring a as new and b as
            // changed.
            increment.AddInverseChanges(inverse);

            Assert.Equal(new[] { a }, increment.NewItems.ToArray());
            Assert.Equal(new[] { b }, increment.ChangedItems.ToArray());
            Assert.Empty(increment.ErasedItems);
        }

        [Fact]
        public void Merge_ErasingANewItem_CancelsIt()
        {
            Guid a = Guid.NewGuid();
            var increment = new SteelModelChangesIncrement(new[] { a });
            var more = new SteelModelChangesIncrement();
            more.ErasedItems.Add(a);

            // a is new in one increment and erased in the other, so the merge drops it from both
            // lists.
            increment.AddChanges(more);

            Assert.False(increment.AnyChanges());
            // With no changes left, serializing returns null rather than an empty byte array.
            Assert.Null(increment.GetBinaryData());
        }
    }
}

/*
 * Builds one host session and document per test, filling it with the model described in the
 * summary inside a single committed transaction. Change wraps each later edit in a transaction of
 * its own, so tests can alter the model after it is built. The assembly attribute makes the whole
 * test assembly run one test at a time, so static state such as HostUser.Answer is not shared by
 * tests running at the same time.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalranix.Tests
{
    /// <summary>
    /// A host session with a new model: two levels, a wall of 10 x 0.25 x 3 ft divided into a part,
    /// and a floor of 8 x 6 ft, of a floor type 0.869 ft thick, divided into a part.
    /// </summary>
    internal sealed class PrecastModel
    {
        internal HostSession Session { get; } = new HostSession();
        internal Document Doc { get; }
        internal Level Ground { get; }
        internal Level Upper { get; }
        internal Wall Wall { get; }
        internal Part WallPart { get; }
        internal Floor Floor { get; }
        internal Part FloorPart { get; }

        internal PrecastModel()
        {
            // The cast selects the string overload of NewProjectDocument.
            Doc = Session.Application.NewProjectDocument((string)null);
            using (var t = new Transaction(Doc, "model"))
            {
                t.Start();
                Ground = Level.Create(Doc, 0.0);
                Upper = Level.Create(Doc, 12.0);
                // The wall runs along x from 0 to 10 ft on the ground level; the final true makes
                // it structural.
                Wall = Wall.Create(Doc, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)), Ground.Id, true);
                // These added parameters supply the 0.25 ft thickness and 3 ft height that the
                // part sizes and the volume are read from.
                Wall.AddParameter("Width", StorageType.Double).Set(0.25);
                Wall.AddParameter("Unconnected Height", StorageType.Double).Set(3.0);
                // The rectangle lies at z = 3 and measures 8 ft along x and 6 ft along y, from y =
                // 2 to y = 8.
                var corners = new[] { new XYZ(0, 2, 3), new XYZ(8, 2, 3), new XYZ(8, 8, 3), new XYZ(0, 8, 3) };
                var edges = new List<Curve>();
                // (i + 1) % 4 closes the loop: the fourth edge runs from the last corner back to
                // the first.
                for (int i = 0; i < 4; i++)
                    edges.Add(Line.CreateBound(corners[i], corners[(i + 1) % 4]));
                Floor = Floor.Create(Doc, new List<CurveLoop> { CurveLoop.Create(edges) }, ModelContent.NewFloorType(Doc, "Hollow 265", 0.869, ElementId.InvalidElementId).Id, Ground.Id);
                // Both elements are divided in one call, and each part is then looked up from the
                // element it was made from.
                PartUtils.CreateParts(Doc, new List<ElementId> { Wall.Id, Floor.Id });
                WallPart = (Part)Doc.GetElement(First(PartUtils.GetAssociatedParts(Doc, Wall.Id, false, false)));
                FloorPart = (Part)Doc.GetElement(First(PartUtils.GetAssociatedParts(Doc, Floor.Id, false, false)));
                t.Commit();
            }
        }

        /// <summary>
        /// Returns the first id the collection yields, or null when the collection is empty.
        /// </summary>
        static ElementId First(ICollection<ElementId> ids)
        {
            foreach (var id in ids)
                return id;
            return null;
        }

        /// <summary>Runs the change inside a committed transaction.</summary>
        internal void Change(System.Action change)
        {
            // Each call commits its own transaction, so the edit is in the document when Change
            // returns; if change throws, Commit is skipped.
            using (var t = new Transaction(Doc, "change"))
            {
                t.Start();
                change();
                t.Commit();
            }
        }
    }
}

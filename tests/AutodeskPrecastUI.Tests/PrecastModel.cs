using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutodeskPrecastUI.Tests
{
    /// <summary>
    /// A host session with a model read from a model file of the stand-in: a floor type 0.2 m
    /// thick; then a level and a floor of 8 x 6 ft of that type.
    /// </summary>
    internal sealed class PrecastModel
    {
        internal HostSession Session { get; } = new HostSession();
        internal Document Doc { get; }
        internal Level Level { get; private set; }
        internal Floor Floor { get; private set; }

        internal PrecastModel()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".rvt");
            System.IO.File.WriteAllText(file, "FloorType\t5\tPrecast 200\tFloors\tThickness:Double=0.656168\t\n");
            Doc = Session.Application.OpenDocumentFile(file);
            Change(() =>
            {
                Level = Level.Create(Doc, 0.0);
                Floor = AddFloor();
            });
        }

        /// <summary>A floor of 8 x 6 ft on the level (inside a transaction).</summary>
        internal Floor AddFloor()
        {
            var corners = new[] { new XYZ(0, 2, 3), new XYZ(8, 2, 3), new XYZ(8, 8, 3), new XYZ(0, 8, 3) };
            var edges = new List<Curve>();
            for (int i = 0; i < 4; i++)
                edges.Add(Line.CreateBound(corners[i], corners[(i + 1) % 4]));
            return Floor.Create(Doc, new List<CurveLoop> { CurveLoop.Create(edges) }, new ElementId(5L), Level.Id);
        }

        /// <summary>Runs the change inside a committed transaction.</summary>
        internal void Change(System.Action change)
        {
            using (var t = new Transaction(Doc, "change"))
            {
                t.Start();
                change();
                t.Commit();
            }
        }
    }
}

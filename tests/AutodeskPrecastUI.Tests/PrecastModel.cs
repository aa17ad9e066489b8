using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutodeskPrecastUI.Tests
{
    /// <summary>A host session with a new model: a level and a floor of 8 x 6 ft.</summary>
    internal sealed class PrecastModel
    {
        internal HostSession Session { get; } = new HostSession();
        internal Document Doc { get; }
        internal Floor Floor { get; private set; }

        internal PrecastModel()
        {
            Doc = Session.Application.NewProjectDocument((string)null);
            Change(() =>
            {
                var level = Level.Create(Doc, 0.0);
                var corners = new[] { new XYZ(0, 2, 3), new XYZ(8, 2, 3), new XYZ(8, 8, 3), new XYZ(0, 8, 3) };
                var edges = new List<Curve>();
                for (int i = 0; i < 4; i++)
                    edges.Add(Line.CreateBound(corners[i], corners[(i + 1) % 4]));
                Floor = Floor.Create(Doc, new List<CurveLoop> { CurveLoop.Create(edges) }, ElementId.InvalidElementId, level.Id);
            });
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

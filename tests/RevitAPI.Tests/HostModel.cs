/*
 * Writes a fresh, randomly named model file and opens it in the given session, giving each test
 * its own document. The document holds a plan view (id 1), a wall with Mark A and Width 0.3 on a
 * 10-unit line (id 2), and a box at a point (id 3). Parallel test runs are off for the whole
 * assembly.
 */
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevitAPI.Tests
{
    /// <summary>A host session with a model of three elements, read from the host's model file.</summary>
    internal static class HostModel
    {
        internal static Document Open(HostSession session)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".model");
            // Parameters are written as Name:Type=value separated by semicolons. The last column
            // gives a line ("L") or a point ("P") location.
            File.WriteAllLines(path, new[]
            {
                "View\t1\tLevel 1\tViews\tViewType:Integer=1\t",
                "Element\t2\tWall A\tWalls\tMark:String=A;Width:Double=0.3\tL 0 0 0 10 0 0",
                "Element\t3\tBox\tGenericModel\t\tP 1 2 3",
            });
            return session.UIApplication.OpenAndActivateDocument(path).Document;
        }
    }
}

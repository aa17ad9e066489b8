using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using RevitExtensionsTeltaLia.SuppsRvt;
using Xunit;

namespace RevitExtensionsTeltaLia.SuppsRvt.Tests
{
    public class SuppsRvtTests
    {
        /// <summary>
        /// Each test gets a fresh project document, because xUnit creates a new instance of the
        /// class for every test.
        /// </summary>
        private readonly Document m_doc = new HostSession().Application.NewProjectDocument((string)null);

        /// <summary>
        /// Runs one change inside a transaction and returns what the change created, so each call
        /// commits before the next call starts.
        /// </summary>
        private T Model<T>(Func<T> change)
        {
            using (var t = new Transaction(m_doc, "Model")) { t.Start(); T result = change(); t.Commit(); return result; }
        }

        [Fact]
        public void ParameterIsCopiedByItsStorageType()
        {
            // A model opened from the host's file: one element with a parameter of each storage type and an empty one of each beside it.
            string path = System.IO.Path.GetTempFileName();
            // One line per element: class, id, name, category, then name:StorageType=value
            // parameters separated by semicolons. The "2" parameters start at 0, 0, empty and -1,
            // so each assertion can only pass if the copy wrote the source's value.
            System.IO.File.WriteAllText(path, "Level\t1\tLevel 1\tLevels\td:Double=2.5;i:Integer=7;s:String=A;e:ElementId=1;d2:Double=0;i2:Integer=0;s2:String=;e2:ElementId=-1\t\n");
            Document doc = new HostSession().Application.OpenDocumentFile(path);
            System.IO.File.Delete(path);
            Element level = doc.GetElement(new ElementId(1));

            using (var t = new Transaction(doc, "Copy"))
            {
                t.Start();
                foreach (string name in new[] { "d", "i", "s", "e" })
                    level.LookupParameter(name + "2").SuppsRvt().SetByCopyingOtherParameterValue(level.LookupParameter(name));
                // Copying from null into s2 must leave the "A" copied just before in place, which
                // the third assertion checks.
                level.LookupParameter("s2").SuppsRvt().SetByCopyingOtherParameterValue(null);
                t.Commit();
            }

            Assert.Equal(2.5, level.LookupParameter("d2").AsDouble());
            Assert.Equal(7, level.LookupParameter("i2").AsInteger());
            Assert.Equal("A", level.LookupParameter("s2").AsString());
            // Parameter e holds id 1, which is the level's own id, so the copied id must equal
            // level.Id.
            Assert.Equal(level.Id, level.LookupParameter("e2").AsElementId());
        }

        [Fact]
        public void WallByProfileHasAModifiedProfileWhoseSideCurvesAreItsEdges()
        {
            Model(() => { Level.Create(m_doc, 0); return ModelContent.NewWallType(m_doc, "Concrete 8in", 8.0 / 12, Material.Create(m_doc, "Concrete")); });
            var corners = new[] { new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(10, 0, 8), new XYZ(0, 0, 8) };
            // Edge i runs from corner i to corner (i+1)%4, so the fourth edge closes the rectangle
            // from (0,0,8) back to (0,0,0).
            Wall byProfile = Model(() => Wall.Create(m_doc, corners.Select((p, i) => (Curve)Line.CreateBound(p, corners[(i + 1) % 4])).ToList(), true));
            // A wall made from a single location line serves as the unmodified case.
            Wall byLine = Model(() => Wall.Create(m_doc, Line.CreateBound(new XYZ(0, 5, 0), new XYZ(10, 5, 0)), ElementId.InvalidElementId, true));

            IReadOnlyList<Curve> interior = byProfile.SuppsRvt(m_doc).GetSideCurves(ShellLayerType.Interior);

            Assert.True(byProfile.SuppsRvt(m_doc).HasModifiedProfile);
            Assert.False(byLine.SuppsRvt(m_doc).HasModifiedProfile);
            Assert.Equal(4, interior.Count);
            // The 8in type is 8/12 ft wide and the profile lies at Y=0, so the interior side lies
            // half that width away, at Y=4/12, compared to 9 places.
            Assert.All(interior, c => Assert.Equal(4.0 / 12, c.GetEndPoint(0).Y, 9));
        }
    }
}

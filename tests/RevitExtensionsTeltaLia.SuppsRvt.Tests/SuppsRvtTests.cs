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
        private readonly Document m_doc = new HostSession().Application.NewProjectDocument((string)null);

        private T Model<T>(Func<T> change)
        {
            using (var t = new Transaction(m_doc, "Model")) { t.Start(); T result = change(); t.Commit(); return result; }
        }

        [Fact]
        public void ParameterIsCopiedByItsStorageType()
        {
            Level level = Model(() => Level.Create(m_doc, 0));
            Model(() =>
            {
                foreach (var (name, type, value) in new (string, StorageType, object)[] { ("d", StorageType.Double, 2.5), ("i", StorageType.Integer, 7), ("s", StorageType.String, "A"), ("e", StorageType.ElementId, level.Id) })
                {
                    level.AddParameter(name, type).Set((dynamic)value);
                    level.AddParameter(name + "2", type).SuppsRvt().SetByCopyingOtherParameterValue(level.LookupParameter(name));
                }
                level.LookupParameter("s2").SuppsRvt().SetByCopyingOtherParameterValue(null);
                return level;
            });

            Assert.Equal(2.5, level.LookupParameter("d2").AsDouble());
            Assert.Equal(7, level.LookupParameter("i2").AsInteger());
            Assert.Equal("A", level.LookupParameter("s2").AsString());
            Assert.Equal(level.Id, level.LookupParameter("e2").AsElementId());
        }

        [Fact]
        public void WallByProfileHasAModifiedProfileWhoseSideCurvesAreItsEdges()
        {
            Model(() => { Level.Create(m_doc, 0); return ModelContent.NewWallType(m_doc, "Concrete 8in", 8.0 / 12, Material.Create(m_doc, "Concrete")); });
            var corners = new[] { new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(10, 0, 8), new XYZ(0, 0, 8) };
            Wall byProfile = Model(() => Wall.Create(m_doc, corners.Select((p, i) => (Curve)Line.CreateBound(p, corners[(i + 1) % 4])).ToList(), true));
            Wall byLine = Model(() => Wall.Create(m_doc, Line.CreateBound(new XYZ(0, 5, 0), new XYZ(10, 5, 0)), ElementId.InvalidElementId, true));

            IReadOnlyList<Curve> interior = byProfile.SuppsRvt(m_doc).GetSideCurves(ShellLayerType.Interior);

            Assert.True(byProfile.SuppsRvt(m_doc).HasModifiedProfile);
            Assert.False(byLine.SuppsRvt(m_doc).HasModifiedProfile);
            Assert.Equal(4, interior.Count);
            Assert.All(interior, c => Assert.Equal(4.0 / 12, c.GetEndPoint(0).Y, 9));
        }
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;
using Xunit;

namespace Jalranix.Tests
{
    public class ConfigAndRuleTests
    {
        [Fact]
        public void FamilyTheAddInLoaded_GivesItsTypesByItsName()
        {
            var model = new PrecastModel();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(folder);
            // The family file has a Category line and then L1 and L2, which the test reads back as
            // the family's types.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(folder, "Lifter" + FamiliesProvider.RevitFamilyExtension), new[] { "Category=Doors", "L1", "L2" });
            model.Change(() =>
            {
                Assert.NotNull(model.Doc.getSymbol("Lifter", "L1", folder, LoadBehaviour.UseLoaded, null, CategoryBehaviour.IgnoreCategory));
                Assert.Equal(new[] { "L1", "L2" }, FamiliesProvider.GetFamilyTypes(model.Doc, null, "Lifter", FamilyGroup.LiftingDevice, out _, out _));
            });
        }

        [Fact]
        public void CfsRule_WrittenToTheConfigTree_ReadsBack()
        {
            var types = new ItCfgNode("CFSTypesParameters");
            var rule = new CFSConstraints { Name = "Mesh A", WidthMax = 2.5, Diameters = new List<double> { 0.02, 0.025 }, TwoWPointsPerWire = false };

            rule.WriteTo(types);
            var read = new CFSConstraints();
            // WriteTo puts the first rule under NodeCFSTypeName1.
            bool ok = read.ReadFrom(types["NodeCFSTypeName1"]);

            Assert.True(ok);
            Assert.Equal("Mesh A", read.Name);
            Assert.Equal(2.5, read.WidthMax);
            Assert.Equal(new List<double> { 0.02, 0.025 }, read.Diameters);
            Assert.False(read.TwoWPointsPerWire);
        }

        [Fact]
        public void CfsRule_SavedAgainUnderItsName_OverwritesItsNode()
        {
            var types = new ItCfgNode("CFSTypesParameters");
            new CFSConstraints { Name = "Mesh A" }.WriteTo(types);
            new CFSConstraints { Name = "Mesh B" }.WriteTo(types);

            // This has the same name as the first rule, so node 1 is rewritten and no third node
            // is made.
            new CFSConstraints { Name = "Mesh A", LengthMax = 7.0 }.WriteTo(types);

            Assert.Equal(2, types.childCount);
            Assert.Equal(7.0, types["NodeCFSTypeName1"]["LengthMax"].valueAsDouble);
            Assert.Equal("Mesh B", types["NodeCFSTypeName2"]["Name"].value);
        }

        [Fact]
        public void CfsRule_WithoutAName_IsNotWritten()
        {
            // With no Name, WriteTo throws; ReadFrom on a node without rule data returns false.
            Assert.Throws<System.NullReferenceException>(() => new CFSConstraints().WriteTo(new ItCfgNode("CFS")));
            Assert.False(new CFSConstraints().ReadFrom(new ItCfgNode("empty")));
        }

        [Fact]
        public void CfgNode_ValueThatIsNoNumber_Throws()
        {
            var node = new ItCfgNode("n") { value = "abc" };
            Assert.Throws<System.FormatException>(() => node.valueAsDouble);
        }

        [Theory]
        [InlineData("3.2", "3.12", true)]
        [InlineData("4.0", "3.12", false)]
        public void Version_ComparesMajorThenMinor(string a, string b, bool less)
        {
            // Minor parts compare as numbers, so 3.2 is below 3.12 (2 < 12); 4.0 is above 3.12
            // because the major part decides first.
            Assert.Equal(less, new ItVersion(a) < new ItVersion(b));
            Assert.Equal(!less, new ItVersion(a) > new ItVersion(b));
        }

        [Fact]
        public void Version_ThatDoesNotParse_IsZero_AndNullComparesFalse()
        {
            var v = new ItVersion();
            // Three parts do not parse, so set fails and the version stays 0.0.
            Assert.False(v.set("1.2.3"));
            Assert.Equal("0.0", v.ToString());
            // Comparing with null gives false for both == and !=.
            Assert.False(v == null);
            Assert.False(v != null);
        }

        [Fact]
        public void IntersectionResult_OfACurve_HasPointAndParameter_ButNoEdge()
        {
            // Projecting (4,3,0) onto a line along X gives the foot point, its parameter and a
            // distance, but no edge or UV data.
            IntersectionResult result = Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0)).Project(new XYZ(4, 3, 0));

            Assert.True(result.isXYZPointSet());
            Assert.True(result.isParameterSet());
            Assert.True(result.isDistanceSet());
            Assert.False(result.isEdgeSet());
            Assert.False(result.isUVPointSet());
            Assert.False(result.isEdgeParameterSet());
        }
    }
}

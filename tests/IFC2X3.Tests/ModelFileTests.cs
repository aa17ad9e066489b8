/*
 * Round-trips the static IFC instance model through STEP files at a temp path that is new for each
 * test. BuildModel resets the model and fills it with a small project, and the tests write, read,
 * look up and rewrite that content. Dispose resets the model and deletes the file. The tests also
 * pin the unit conversion that UnitsManager.Instance applies on measure casts, the lookups by
 * class and by reference, what the reader accepts, and that a failed read leaves the model as it
 * was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EbInstanceModel;
using IFC2X3;
using Xunit;

namespace IFC2X3.Tests
{
    // The instance model is one static model, so these tests run one after the other.
    [Collection("model")]
    public class ModelFileTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own file name, so tests do not share a file; Dispose removes
        /// it.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "ifc2x3-test-" + Guid.NewGuid().ToString("N") + ".ifc");

        public void Dispose()
        {
            // Clears the shared static model so the next test in the collection does not see this
            // one's instances.
            EarlyBindingInstanceModel.Reset();
            if (File.Exists(path)) File.Delete(path);
        }

        /// <summary>
        /// Builds a placement at (x, y, z) with Z as the axis and X as the reference direction,
        /// relative to relTo, which may be null.
        /// </summary>
        static IfcLocalPlacement Placement(IfcObjectPlacement relTo, double x, double y, double z)
        {
            return new IfcLocalPlacement
            {
                PlacementRelTo = relTo,
                RelativePlacement = new IfcAxis2Placement
                {
                    AIfcAxis2Placement3D = new IfcAxis2Placement3D(new IfcCartesianPoint(x, y, z), new IfcDirection(0, 0, 1), new IfcDirection(1, 0, 0))
                }
            };
        }

        /// <summary>A project with a length unit, a site and a wall placed on it, with one property.</summary>
        static IfcWall BuildModel()
        {
            // Resets first so the model holds exactly these instances, which the Single() lookups
            // in the tests rely on.
            EarlyBindingInstanceModel.Reset();
            // LongName holds a quote, a backslash and a non-ASCII letter, which writing and
            // reading must escape and decode to give back the same string.
            var project = new IfcProject
            {
                GlobalId = "0YvctVUKr0kugbFTf53O9L",
                Name = "Project",
                LongName = "O'Brien \\ Straße",
                UnitsInContext = new IfcUnitAssignment
                {
                    Units = new List<IfcUnit> { new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.LENGTHUNIT, IfcSIPrefix.MILLI, IfcSIUnitName.METRE) } }
                }
            };
            var site = new IfcSite { GlobalId = "1YvctVUKr0kugbFTf53O9L", Name = "Site", CompositionType = IfcElementCompositionEnum.ELEMENT, ObjectPlacement = Placement(null, 0, 0, 0) };
            // The coordinates mix a fraction with a small negative exponent, to check that reals
            // are written and parsed without loss.
            var wall = new IfcWall { GlobalId = "2YvctVUKr0kugbFTf53O9L", Name = "Wall", ObjectPlacement = Placement(site.ObjectPlacement, 1000.5, 2, -3E-7) };
            var pset = new IfcPropertySet
            {
                GlobalId = "3YvctVUKr0kugbFTf53O9L",
                Name = "Pset_WallCommon",
                HasProperties = new List<IfcProperty> { new IfcPropertySingleValue { Name = "Reference", NominalValue = new IfcValue { Value = new IfcLabel("W-1") } } }
            };
            // The site and the property set are never passed to Add; they reach the model only
            // through the relations that refer to them, and the read-back test still finds one of
            // each.
            EarlyBindingInstanceModel.Add(project);
            EarlyBindingInstanceModel.Add(new IfcRelAggregates { GlobalId = "4YvctVUKr0kugbFTf53O9L", RelatingObject = project, RelatedObjects = new List<IfcObjectDefinition> { site } });
            EarlyBindingInstanceModel.Add(wall);
            EarlyBindingInstanceModel.Add(new IfcRelDefinesByProperties { GlobalId = "5YvctVUKr0kugbFTf53O9L", RelatedObjects = new List<IfcObject> { wall }, RelatingPropertyDefinition = pset });
            return wall;
        }

        [Fact]
        public void WrittenModelReadsBackWithTheSameEntitiesAndValues()
        {
            BuildModel();
            // The 2 and 1 become the '2;1' implementation level asserted below; the last argument
            // is the schema name written into FILE_SCHEMA.
            HeaderSection.SetHeader("ViewDefinition[CoordinationView_V2.0]", 2, 1, "test.ifc", "", "2015-01-01T12:00:00", "test", "", SchemaModel.RegisteredSchema.IFC2X3.ToString());
            EarlyBindingInstanceModel.Write(path);
            string written = File.ReadAllText(path);
            Assert.StartsWith("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('ViewDefinition[CoordinationView_V2.0]'),'2;1');", written);
            Assert.Contains("FILE_SCHEMA(('IFC2X3'));\nENDSEC;\nDATA;\n#1=", written);

            // Reset plus a different header, so everything asserted below must come from the file
            // read and not from what was left in memory.
            EarlyBindingInstanceModel.Reset();
            HeaderSection.SetHeader("other", 1, 1, "", "", "", "", "", "IFC2X3");
            EarlyBindingInstanceModel.Read(path);

            var desc = (FILE_DESCRIPTION)HeaderSection.HeaderInstances.First(x => x is FILE_DESCRIPTION);
            Assert.Equal("ViewDefinition[CoordinationView_V2.0]", desc.DESCRIPTION.First());
            // Each lookup by class name gives a dictionary of instances; Single() fails if writing
            // or reading doubled or lost one.
            var project = (IfcProject)EarlyBindingInstanceModel.GetDataByType("IfcProject").Values.Single();
            var site = (IfcSite)EarlyBindingInstanceModel.GetDataByType("IfcSite").Values.Single();
            var wall = (IfcWall)EarlyBindingInstanceModel.GetDataByType("IfcWall").Values.Single();
            Assert.Equal("O'Brien \\ Straße", (string)project.LongName);
            Assert.True(wall.Name == "Wall");
            // An attribute that was never set reads back as null.
            Assert.Null(site.RefLatitude);
            // Assert.Same: the enumeration values read back are the same objects as the static
            // ones, not equal copies.
            Assert.Same(IfcElementCompositionEnum.ELEMENT, site.CompositionType);

            var unit = (IfcSIUnit)project.UnitsInContext.Units.Single().Value;
            Assert.True(unit.Dimensions.IsDerived);
            Assert.Same(IfcUnitEnum.LENGTHUNIT, unit.UnitType);
            Assert.Same(IfcSIPrefix.MILLI, unit.Prefix);

            var placement = (IfcLocalPlacement)wall.ObjectPlacement;
            // The wall's PlacementRelTo resolves to the very instance read as the site's
            // placement, so a shared reference is not duplicated.
            Assert.Same(site.ObjectPlacement, placement.PlacementRelTo);
            var axes = placement.RelativePlacement.AIfcAxis2Placement3D;
            Assert.Equal(new[] { 1000.5, 2, -3E-7 }, axes.Location.Coordinates.Select(c => (double)c));
            Assert.Equal(new[] { 1.0, 0, 0 }, axes.RefDirection.DirectionRatios.Select(c => (double)c));

            // Here the class name is given in upper case, as it appears in the file, and it still
            // finds the relation.
            var rel = (IfcRelDefinesByProperties)EarlyBindingInstanceModel.GetDataByType("IFCRELDEFINESBYPROPERTIES").Values.Single();
            var property = (IfcPropertySingleValue)((IfcPropertySet)rel.RelatingPropertyDefinition).HasProperties.Single();
            // The value keeps its IfcLabel type, reachable both through Value and through the
            // typed AIfcSimpleValue.AIfcLabel path.
            Assert.IsType<IfcLabel>(property.NominalValue.Value);
            Assert.Equal("W-1", (string)property.NominalValue.AIfcSimpleValue.AIfcLabel);

            // Written again, the model read gives the same file.
            EarlyBindingInstanceModel.Write(path);
            Assert.Equal(written, File.ReadAllText(path));
        }

        /// <summary>With a units manager (inches), a model length cast to a measure is written in the
        /// file's unit and cast back is the model's length; an area goes by its own factor.</summary>
        [Fact]
        public void MeasuresAreWrittenInTheUnitsManagersUnit()
        {
            // Sets a process-wide units manager; the finally block clears it so it does not carry
            // over to other tests.
            UnitsManager.Instance = new Inches();
            try
            {
                EarlyBindingInstanceModel.Reset();
                // 254 model millimetres become 254 / 25.4 = 10 inches in the file, written as 10.
                var point = new IfcCartesianPoint(254, 0, 0);
                EarlyBindingInstanceModel.Add(point);
                EarlyBindingInstanceModel.Write(path);

                Assert.Contains("IFCCARTESIANPOINT((10.,0.,0.))", File.ReadAllText(path));
                // Cast back to double, the coordinate is 254 again to nine places.
                Assert.Equal(254, (double)point.Coordinates[0], 9);
                // An area uses the squared factor: 1290.32 / 645.16 = 2.
                Assert.Equal(2, ((IfcAreaMeasure)1290.32).Value, 9);
            }
            finally { UnitsManager.Instance = null; }
        }

        /// <summary>
        /// 25.4 millimetres per inch, its square 645.16 for areas and its cube 16387.064 for
        /// volumes. Dividing goes to the file's unit and multiplying comes back.
        /// </summary>
        class Inches : IUnitsManager
        {
            public double ConvertFromStandardToIFCLengthMeasure(double v) => v / 25.4;
            public double ConvertFromStandardToIFCAreaMeasure(double v) => v / 645.16;
            public double ConvertFromStandardToIFCVolumeMeasure(double v) => v / 16387.064;
            public double ConvertFromIFCLengthMeasureToStandard(double v) => v * 25.4;
            public double ConvertFromIFCAreaMeasureToStandard(double v) => v * 645.16;
            public double ConvertFromIFCVolumeMeasureToStandard(double v) => v * 16387.064;
        }

        [Fact]
        public void GetDataByTypeGivesExactlyThatClass()
        {
            BuildModel();
            // Adds a subclass instance beside the wall; the IfcWall lookup must not include it.
            EarlyBindingInstanceModel.Add(new IfcWallStandardCase { GlobalId = "6YvctVUKr0kugbFTf53O9L", Name = "Standard" });

            var walls = EarlyBindingInstanceModel.GetDataByType("IfcWall");

            Assert.Equal("Wall", (string)((IfcWall)walls.Values.Single()).Name);
            Assert.Single(EarlyBindingInstanceModel.GetDataByType("IfcWallStandardCase"));
        }

        [Fact]
        public void GetReferencedEntitiesGivesTheInstancesPointingAtOne()
        {
            var wall = BuildModel();

            // Only the property relation names the wall, since the aggregation relation points at
            // the site, so exactly one referencing instance comes back.
            var referencing = EarlyBindingInstanceModel.GetReferencedEntities(wall.EIN);

            Assert.IsType<IfcRelDefinesByProperties>(referencing.Values.Single());
        }

        [Fact]
        public void WriteNumbersWhatAnAddedInstanceWasLinkedToAfterwards()
        {
            var wall = BuildModel();
            // This placement is never added to the model and is linked in after the wall was
            // added. Write must still number and write it, or the wall read back would lose its
            // 3000 height.
            var storey = Placement(null, 0, 0, 3000);
            ((IfcLocalPlacement)wall.ObjectPlacement).PlacementRelTo = storey;

            EarlyBindingInstanceModel.Write(path);
            // Read replaces the model's content: the Single() below would fail if the file's wall
            // were added beside the built one.
            EarlyBindingInstanceModel.Read(path);

            var read = (IfcWall)EarlyBindingInstanceModel.GetDataByType("IfcWall").Values.Single();
            var relTo = (IfcLocalPlacement)((IfcLocalPlacement)read.ObjectPlacement).PlacementRelTo;
            Assert.Equal(3000, (double)relTo.RelativePlacement.AIfcAxis2Placement3D.Location.Coordinates[2]);
        }

        [Fact]
        public void FileWithCommentsSplitRecordsAndTypedListValuesIsRead()
        {
            // A hand-written file with a lowercase schema and entity name, a comment, a record
            // broken over two lines, and a list of typed values.
            File.WriteAllText(path, "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('x'),'2;1');\nFILE_NAME('','',(''),(''),'','','');\n"
                + "FILE_SCHEMA(('ifc2x3'));\nENDSEC;\nDATA;\n/* a property with two typed values */\n"
                + "#7=ifcPropertyEnumeratedValue('Grade',$,\n  (IFCLABEL('S\\X2\\00E9\\X0\\'),IFCREAL(2.5E1)),$);\nENDSEC;\nEND-ISO-10303-21;\n");

            EarlyBindingInstanceModel.Read(path);

            // The dictionary is keyed by the file's instance number, here 7.
            var value = (IfcPropertyEnumeratedValue)EarlyBindingInstanceModel.GetDataByType("IfcPropertyEnumeratedValue")[7];
            // \X2\00E9\X0\ is the STEP hex escape for the single UTF-16 character U+00E9.
            Assert.Equal("S\u00e9", (string)value.EnumerationValues[0].AIfcSimpleValue.AIfcLabel);
            // 2.5E1 reads as 25.
            Assert.Equal(25.0, (double)value.EnumerationValues[1].AIfcSimpleValue.AIfcReal);
        }

        /// <summary>
        /// A minimal valid file with one point, #1, that the broken records below can refer to;
        /// Tail closes it.
        /// </summary>
        const string Head = "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION((''),'2;1');\nFILE_NAME('','',(''),(''),'','','');\nFILE_SCHEMA(('IFC2X3'));\nENDSEC;\nDATA;\n#1=IFCCARTESIANPOINT((0.,0.,0.));\n";
        const string Tail = "ENDSEC;\nEND-ISO-10303-21;\n";

        /// <summary>
        /// Each record breaks one reading rule: an unknown entity, an unclosed list, an extra
        /// attribute, a reference to a missing number, a reference of the wrong class, and an
        /// enumeration value outside its set.
        /// </summary>
        [Theory]
        [InlineData("#2=IFCNOSUCHENTITY($);\n", "unknown entity IFCNOSUCHENTITY")]
        [InlineData("#2=IFCDIRECTION((0.,0.,1.);\n", "')' expected")]
        [InlineData("#2=IFCDIRECTION((0.,0.,1.),$);\n", "has 1 attributes, the record 2")]
        [InlineData("#2=IFCAXIS2PLACEMENT3D(#9,$,$);\n", "#9 is not in the file")]
        [InlineData("#2=IFCAXIS2PLACEMENT3D(#1,#1,$);\n", "not a IfcDirection")]
        [InlineData("#2=IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.FOOT.);\n", "no value FOOT in IfcSIUnitName")]
        public void BrokenFileIsRejectedAndTheModelKept(string record, string message)
        {
            // The model built before the read must survive it: the same wall instance is still
            // there after the exception.
            var wall = BuildModel();
            File.WriteAllText(path, Head + record + Tail);

            var e = Assert.Throws<InvalidDataException>(() => EarlyBindingInstanceModel.Read(path));

            Assert.Contains(message, e.Message);
            Assert.Same(wall, EarlyBindingInstanceModel.GetDataByType("IfcWall").Values.Single());
        }
    }
}

/*
 * Checks saving DataContract objects into an element's storage and loading them back, zipped or
 * not. It also checks the fallback to data left under a version 3 schema, string round-trips of
 * saved data, and that project data loaded from ProjectInformation is the document's shared
 * instance.
 */
using System;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.ProjectData;
using Xunit;

namespace Jalranix.Tests
{
    /// <summary>
    /// A minimal ItBase subclass for the save and load round-trip, with Text as its data member.
    /// </summary>
    [DataContract]
    public class NoteData : ItBase
    {
        [DataMember] public string Text { get; set; }
    }

    public class DataStoreTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavedData_LoadsBackFromTheElement(bool zip)
        {
            var model = new PrecastModel();
            model.Change(() => model.Wall.save(new NoteData { Text = "kept" }, null, zip));
            // Drops cached objects, so load must read the stored entity instead of handing back
            // the saved object.
            DataStoreExtensions.resetCache(model.Doc);

            var loaded = model.Wall.load<NoteData>();

            Assert.Equal("kept", loaded.Text);
        }

        [Fact]
        public void Load_FallsBackToVersion3Data()
        {
            var model = new PrecastModel();
            // Version 3 kept the geometry snapshot under its old schema, with the same three fields.
            var builder = new SchemaBuilder(new Guid("33166ADB-8F1F-4E50-B713-57CB3F2A536C"));
            builder.SetSchemaName("InternalSchema_Data_Version_3");
            builder.AddSimpleField("VersionNumber", typeof(int));
            builder.AddSimpleField("TheData", typeof(string));
            builder.AddSimpleField("IsZipped", typeof(bool));
            Schema old = builder.Finish();
            bool zip = false;
            // The snapshot is serialised unzipped, matching the false written to IsZipped below.
            string data = new ItGeometryStorage(model.WallPart).saveToString(ref zip);
            model.Change(() =>
            {
                var entity = new Entity(old);
                entity.Set("VersionNumber", 3);
                entity.Set("TheData", data);
                entity.Set("IsZipped", false);
                model.WallPart.SetEntity(entity);
            });

            // The part has no data under the current schema, so the loaded object can only come
            // from the version 3 entity.
            var loaded = model.WallPart.load<ItGeometryStorage>(null, true);

            Assert.NotNull(loaded);
            // Equality compares the loaded snapshot with a fresh one taken from the unchanged
            // part.
            Assert.Equal(new ItGeometryStorage(model.WallPart), loaded);
        }

        [Fact]
        public void LoadFromString_GivesNullForTextThatIsNoData()
        {
            Assert.Null(DataStoreExtensions.loadFromString("not xml", false));
            // Whitespace gives null too, even when it is marked as zipped.
            Assert.Null(DataStoreExtensions.loadFromString("  ", true));
        }

        [Fact]
        public void ProjectData_OnProjectInfo_IsTheDocumentsInstance()
        {
            var model = new PrecastModel();

            var data = model.Doc.ProjectInformation.load<ItProjectData>(ItProjectData.guid);

            Assert.Same(ItProjectData.Instance(model.Doc), data);
        }

        [Fact]
        public void SaveToString_RoundTripsTheConfigTree()
        {
            var config = new ItConfigData();
            config.root.forcePath("Walls/Positioning").value = "on";
            // zip is passed by reference, so loadFromString is told whether the text was actually
            // zipped.
            bool zip = true;

            var read = (ItConfigData)DataStoreExtensions.loadFromString(config.saveToString(ref zip), zip);

            Assert.Equal("on", read.root["Walls"]["Positioning"].value);
            // Loading restores each node's parent link to the node object that holds it.
            Assert.Same(read.root["Walls"], read.root["Walls"]["Positioning"].parent);
        }
    }
}

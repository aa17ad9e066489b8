/*
 * Covers host behaviour that spans documents and add-ins. It saves and reopens a model with its
 * elements and stored entities, routes a posted command to an add-in's binding, and runs an
 * updater when a committed change matches its trigger. Each test opens the HostModel document in a
 * new session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Xunit;

namespace RevitAPI.Tests
{
    public class HostTests
    {
        [Fact]
        public void SaveAs_ThenOpen_KeepsTheElements()
        {
            var session = new HostSession();
            Document doc = HostModel.Open(session);
            Element original = doc.GetElement(new ElementId(2));
            // Opening the already open path gives a document whose element 2 has the same
            // UniqueId.
            Assert.Equal(original.UniqueId, session.Application.OpenDocumentFile(doc.PathName).GetElement(original.Id).UniqueId);
            var builder = new SchemaBuilder(Guid.NewGuid());
            builder.SetSchemaName("Kept");
            builder.AddArrayField("Items", typeof(string));
            Schema schema = builder.Finish();
            using (var t = new Transaction(doc, "Store"))
            {
                t.Start();
                var entity = new Entity(schema);
                // The item "a;b" must come back as one item and not be split at its semicolon.
                entity.Set<IList<string>>("Items", new List<string> { "a;b", "c" });
                original.SetEntity(entity);
                t.Commit();
            }
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".model");
            // After saving to a new path and reopening, the wall keeps its id, UniqueId, entity,
            // name, Width and line end.
            doc.SaveAs(path);
            Document reopened = session.Application.OpenDocumentFile(path);
            Element wall = reopened.GetElement(new ElementId(2));
            Assert.Equal(original.UniqueId, wall.UniqueId);
            Assert.Equal(new[] { "a;b", "c" }, wall.GetEntity(schema).Get<IList<string>>("Items"));
            Assert.Equal("Wall A", wall.Name);
            Assert.Equal(0.3, wall.LookupParameter("Width").AsDouble());
            Assert.Equal(10, ((LocationCurve)wall.Location).Curve.GetEndPoint(1).X);
        }

        [Fact]
        public void PostedCommand_RunsThroughTheAddInBinding()
        {
            var session = new HostSession();
            HostModel.Open(session);
            RevitCommandId id = RevitCommandId.LookupCommandId("ID_OBJECTS_WALL");
            // A binding on the command makes a post run the add-in's handler instead of the host's
            // own.
            AddInCommandBinding binding = session.CreateUIControlledApplication().CreateAddInCommandBinding(id);
            Document executedIn = null;
            binding.Executed += (s, e) => executedIn = e.ActiveDocument;
            // PostCommand only queues the command; RunPostedCommands runs the queue and returns
            // one line per command.
            session.UIApplication.PostCommand(id);
            Assert.Equal("ID_OBJECTS_WALL: run by the add-in", session.RunPostedCommands().Single());
            // The handler receives the active document itself, not a copy.
            Assert.Same(session.UIApplication.ActiveUIDocument.Document, executedIn);
        }

        private class MarkUpdater : IUpdater
        {
            /// <summary>
            /// Static, so registration, trigger and unregistration all use the same id.
            /// </summary>
            internal static readonly UpdaterId Id = new UpdaterId(new AddInId(Guid.NewGuid()), Guid.NewGuid());
            public void Execute(UpdaterData data)
            {
                // Sets Mark on every element the registry reports as modified.
                foreach (ElementId id in data.GetModifiedElementIds())
                    data.GetDocument().GetElement(id).LookupParameter("Mark").Set("updated");
            }
            public UpdaterId GetUpdaterId() => Id;
            public ChangePriority GetChangePriority() => ChangePriority.Annotations;
            public string GetUpdaterName() => "Mark";
            public string GetAdditionalInformation() => "";
        }

        [Fact]
        public void Updater_RunsOnAChangeOfItsTrigger()
        {
            Document doc = HostModel.Open(new HostSession());
            UpdaterRegistry.RegisterUpdater(new MarkUpdater(), doc);
            // The trigger matches any change to walls, so widening wall 2 fires the updater when
            // the transaction commits.
            UpdaterRegistry.AddTrigger(MarkUpdater.Id, new ElementCategoryFilter(BuiltInCategory.OST_Walls), ChangeType.GetChangeTypeAny());
            using (var t = new Transaction(doc, "Widen"))
            {
                t.Start();
                doc.GetElement(new ElementId(2)).LookupParameter("Width").Set(0.5);
                t.Commit();
            }
            // Unregistered before the assert so the static registry keeps no updater for later
            // tests; Mark was already set at commit.
            UpdaterRegistry.UnregisterUpdater(MarkUpdater.Id);
            Assert.Equal("updated", doc.GetElement(new ElementId(2)).LookupParameter("Mark").AsString());
        }
    }
}

/*
 * Stores an entity on an element through a schema and reads it back, and checks that a value of
 * the wrong type is refused. It also registers an external service with two servers and reads back
 * the active one.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.HostStandIn;
using Xunit;

namespace RevitAPI.Tests
{
    public class StorageAndServiceTests
    {
        [Fact]
        public void Entity_RoundTripsThroughAnElement()
        {
            Document doc = HostModel.Open(new HostSession());
            var builder = new SchemaBuilder(Guid.NewGuid());
            builder.SetSchemaName("Notes");
            builder.AddSimpleField("Text", typeof(string));
            // Finish gives the schema that both builds the entity and reads it back.
            Schema schema = builder.Finish();
            Element box = doc.GetElement(new ElementId(3));
            using (var t = new Transaction(doc, "Store"))
            {
                t.Start();
                var entity = new Entity(schema);
                entity.Set("Text", "kept");
                // SetEntity changes the element, so it runs inside a transaction.
                box.SetEntity(entity);
                t.Commit();
            }
            Assert.Equal("kept", box.GetEntity(schema).Get<string>("Text"));
        }

        [Fact]
        public void Entity_WrongFieldType_Throws()
        {
            var builder = new SchemaBuilder(Guid.NewGuid());
            builder.SetSchemaName("Numbers");
            builder.AddSimpleField("Count", typeof(int));
            var entity = new Entity(builder.Finish());
            // The field was declared int, so a string is refused with the host's
            // InvalidOperationException, not the one in System.
            Assert.Throws<Autodesk.Revit.Exceptions.InvalidOperationException>(() => entity.Set("Count", "three"));
        }

        private class Server : IExternalServer
        {
            /// <summary>
            /// Each server has its own id, while Service is shared by every server of this class.
            /// </summary>
            private readonly Guid m_id = Guid.NewGuid();
            internal static readonly ExternalServiceId Service = new ExternalServiceId(Guid.NewGuid());
            public Guid GetServerId() => m_id;
            public ExternalServiceId GetServiceId() => Service;
            public string GetName() => "server";
            public string GetVendorId() => "test";
            public string GetDescription() => "";
        }

        [Fact]
        public void Registry_ReturnsTheActiveServer()
        {
            // Service is a fresh guid, so this is its first registration in the process.
            ExternalService service = ExternalServiceRegistry.RegisterService(Server.Service, typeof(IExternalServer), false, "Test service");
            var first = new Server();
            var second = new Server();
            service.AddServer(first);
            service.AddServer(second);
            // Only the second server is active, so GetActiveServerId gives its id and GetServer
            // returns that very instance, as Assert.Same checks.
            service.SetActiveServers(new[] { second.GetServerId() });
            Assert.Same(second, ExternalServiceRegistry.GetService(Server.Service).GetServer(service.GetActiveServerId()));
        }
    }
}

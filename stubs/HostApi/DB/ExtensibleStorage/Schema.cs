// Stand-in for the host's extensible-storage Schema: named, typed fields under a GUID.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Schema : IDisposable
    {
        private static readonly Dictionary<Guid, Schema> s_schemas = new Dictionary<Guid, Schema>();
        internal readonly List<Field> m_fields = new List<Field>();

        internal Schema(Guid guid) { GUID = guid; }

        public Guid GUID { get; }
        public string SchemaName { get; internal set; }
        public string VendorId { get; internal set; }
        public string Documentation { get; internal set; }
        public AccessLevel ReadAccessLevel { get; internal set; } = AccessLevel.Public;
        public AccessLevel WriteAccessLevel { get; internal set; } = AccessLevel.Public;
        public bool IsValidObject => true;

        public static Schema Lookup(Guid guid) => s_schemas.TryGetValue(guid, out var s) ? s : null;
        public static IList<Schema> ListSchemas() => s_schemas.Values.ToList();
        internal static void Register(Schema schema) => s_schemas[schema.GUID] = schema;

        public Field GetField(string fieldName) => m_fields.FirstOrDefault(f => f.FieldName == fieldName);
        /// <summary>
        /// Always true here, whatever the access levels; the host checks the calling add-in against
        /// WriteAccessLevel and VendorId.
        /// </summary>
        public bool WriteAccessGranted() => true;
        public void Dispose() { }
    }
}

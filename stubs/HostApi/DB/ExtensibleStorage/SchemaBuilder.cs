// Stand-in for the host's extensible-storage SchemaBuilder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class SchemaBuilder : IDisposable
    {
        private readonly Guid m_guid;
        private readonly List<FieldBuilder> m_fields = new List<FieldBuilder>();
        private string m_name, m_vendor, m_doc;
        private AccessLevel m_read = AccessLevel.Public, m_write = AccessLevel.Public;

        public SchemaBuilder(Guid guid)
        {
            if (Schema.Lookup(guid) != null)
                throw new Exceptions.ArgumentException("A schema with this GUID already exists.", "guid");
            m_guid = guid;
        }

        public SchemaBuilder SetSchemaName(string name) { m_name = name; return this; }
        public SchemaBuilder SetVendorId(string vendorId) { m_vendor = vendorId; return this; }
        public SchemaBuilder SetDocumentation(string documentation) { m_doc = documentation; return this; }
        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { m_read = level; return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { m_write = level; return this; }

        /// <summary>
        /// Any field name and value type are taken here, while the host throws ArgumentException
        /// for an unsupported value type or a field name it does not accept.
        /// </summary>
        public FieldBuilder AddSimpleField(string name, Type type) => Add(new FieldBuilder(name, ContainerType.Simple, type, null));
        public FieldBuilder AddArrayField(string name, Type type) => Add(new FieldBuilder(name, ContainerType.Array, type, null));

        private FieldBuilder Add(FieldBuilder field)
        {
            if (m_fields.Any(f => f.Name == field.Name))
                throw new Exceptions.ArgumentException("The field " + field.Name + " already exists.", "fieldName");
            m_fields.Add(field);
            return field;
        }

        public Schema Finish()
        {
            if (string.IsNullOrEmpty(m_name))
                throw new Exceptions.InvalidOperationException("A schema needs a name.");
            var schema = new Schema(m_guid) { SchemaName = m_name, VendorId = m_vendor, Documentation = m_doc, ReadAccessLevel = m_read, WriteAccessLevel = m_write };
            foreach (FieldBuilder f in m_fields)
                schema.m_fields.Add(new Field(schema, f.Name, f.Container, f.ValueType, f.KeyType) { Documentation = f.Documentation, SpecTypeId = f.Spec });
            Schema.Register(schema);
            return schema;
        }

        public void Dispose() { }
    }
}

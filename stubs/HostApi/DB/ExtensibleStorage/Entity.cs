// Stand-in for the host's extensible-storage Entity: the field values of one schema, stored on an element.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Entity : IDisposable
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public Entity() { }

        public Entity(Schema schema) { Schema = schema ?? throw new Exceptions.ArgumentNullException("schema", "schema"); }

        public Entity(Guid schemaGuid) : this(Schema.Lookup(schemaGuid)) { }

        internal Entity(Entity other)
        {
            Schema = other.Schema;
            foreach (var pair in other.m_values) m_values[pair.Key] = pair.Value;
        }

        public Schema Schema { get; }
        /// <summary>The values set, by field name (the model file writes and reads them).</summary>
        internal Dictionary<string, object> Values => m_values;
        public bool IsValid() => Schema != null;
        /// <summary>
        /// Always true here, even after Dispose.
        /// </summary>
        public bool IsValidObject => true;

        public T Get<T>(string fieldName) => Get<T>(FieldOf(fieldName));
        /// <summary>
        /// The unit is ignored here, so values come back as stored; the host converts from internal
        /// units to the unit given.
        /// </summary>
        public T Get<T>(string fieldName, ForgeTypeId unitTypeId) => Get<T>(fieldName);
        public T Get<T>(Field field, ForgeTypeId unitTypeId) => Get<T>(field);

        public T Get<T>(Field field)
        {
            Check(field, typeof(T));
            return m_values.TryGetValue(field.FieldName, out object v) ? (T)v : default(T);
        }

        public void Set<T>(string fieldName, T value) => Set(FieldOf(fieldName), value);
        /// <summary>
        /// Stored as given here; the host first converts it from the given unit to internal units.
        /// </summary>
        public void Set<T>(string fieldName, T value, ForgeTypeId unitTypeId) => Set(FieldOf(fieldName), value);
        public void Set<T>(Field field, T value, ForgeTypeId unitTypeId) => Set(field, value);

        public void Set<T>(Field field, T value)
        {
            Check(field, typeof(T));
            m_values[field.FieldName] = value;
        }

        public void Clear(string fieldName) => m_values.Remove(FieldOf(fieldName).FieldName);

        private Field FieldOf(string name)
        {
            if (Schema == null)
                throw new Exceptions.InvalidOperationException("The entity has no schema.");
            return Schema.GetField(name) ?? throw new Exceptions.ArgumentException("The schema has no field " + name + ".", "fieldName");
        }

        private void Check(Field field, Type type)
        {
            if (field == null || field.Schema != Schema)
                throw new Exceptions.ArgumentException("The field does not belong to the entity's schema.", "field");
            Type expected = field.ContainerType == ContainerType.Array ? typeof(IList<>).MakeGenericType(field.ValueType)
                : field.ContainerType == ContainerType.Map ? typeof(IDictionary<,>).MakeGenericType(field.KeyType, field.ValueType)
                : field.ValueType;
            if (type != expected)
                throw new Exceptions.InvalidOperationException("The field " + field.FieldName + " holds " + expected.Name + ", not " + type.Name + ".");
        }

        public void Dispose() { }
    }
}

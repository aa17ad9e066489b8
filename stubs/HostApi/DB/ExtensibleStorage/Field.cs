// Stand-in for the host's extensible-storage Field: a named, typed slot of a schema.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Field : IDisposable
    {
        internal Field(Schema schema, string name, ContainerType container, Type valueType, Type keyType)
        {
            Schema = schema; FieldName = name; ContainerType = container; ValueType = valueType; KeyType = keyType;
        }

        public Schema Schema { get; }
        public string FieldName { get; }
        public ContainerType ContainerType { get; }
        public Type ValueType { get; }
        public Type KeyType { get; }
        public string Documentation { get; internal set; }
        internal ForgeTypeId SpecTypeId { get; set; }
        /// <summary>
        /// Stays true after Dispose here, where the host reports false once the object is disposed.
        /// </summary>
        public bool IsValidObject => true;
        public void Dispose() { }
    }
}

// Stand-in for the host's extensible-storage FieldBuilder.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class FieldBuilder : IDisposable
    {
        internal FieldBuilder(string name, ContainerType container, Type valueType, Type keyType)
        {
            Name = name; Container = container; ValueType = valueType; KeyType = keyType;
        }

        internal string Name { get; }
        internal ContainerType Container { get; }
        internal Type ValueType { get; }
        internal Type KeyType { get; }
        internal string Documentation { get; private set; }
        internal ForgeTypeId Spec { get; private set; }

        public FieldBuilder SetDocumentation(string documentation) { Documentation = documentation; return this; }
        public void Dispose() { }
    }
}

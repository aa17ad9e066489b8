// Stand-in for the host's Parameter: one value of an element, read and written by its storage type.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Unlike Revit, a parameter that is not built in takes its name's hash as Id rather than its
    /// ParameterElement's id, AsValueString gives the raw invariant number without unit formatting,
    /// and IsValidObject stays true after the element is deleted.
    /// </summary>
    public class Parameter : IDisposable
    {
        private object m_value;

        internal Parameter(Element element, string name, StorageType storageType)
        {
            Element = element;
            Definition = new InternalDefinition(name);
            StorageType = storageType;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; set; }
        public bool IsShared => GUID != Guid.Empty;
        public Guid GUID { get; set; }
        public bool HasValue => m_value != null;
        public ElementId Id => new ElementId(BuiltIn != BuiltInParameter.INVALID ? (long)BuiltIn : Definition.Name.GetHashCode());
        internal BuiltInParameter BuiltIn { get; set; } = BuiltInParameter.INVALID;
        public bool IsValidObject => true;

        public double AsDouble() => m_value is double d ? d : m_value is int i ? i : 0.0;
        public int AsInteger() => m_value is int i ? i : 0;
        public string AsString() => StorageType == StorageType.String ? m_value as string : null;
        public ElementId AsElementId() => m_value as ElementId ?? ElementId.InvalidElementId;

        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double: return HasValue ? AsDouble().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.Integer: return HasValue ? AsInteger().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.ElementId: return HasValue ? AsElementId().ToString() : null;
                default: return AsString();
            }
        }

        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        private bool Store(StorageType type, object value)
        {
            if (type != StorageType || IsReadOnly)
                return false;
            Element.Document?.CheckModifiable();
            m_value = value;
            Element.Document?.MarkModified(Element.Id);
            return true;
        }

        /// <summary>Sets the value without a transaction: used when the model is read from its file.</summary>
        internal void Load(object value) { m_value = value; }

        internal object RawValue => m_value;

        public void Dispose() { }
    }
}

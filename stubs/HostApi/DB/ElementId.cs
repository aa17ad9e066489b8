// Stand-in for the host's ElementId: a comparable element number.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId : IComparable<ElementId>, IEquatable<ElementId>
    {
        public static ElementId InvalidElementId => new ElementId(-1L);

        public ElementId(long id) { Value = id; }
        public ElementId(int id) { Value = id; }
        public ElementId(BuiltInCategory category) { Value = (long)category; }
        public ElementId(BuiltInParameter parameter) { Value = (long)parameter; }

        public long Value { get; }

        /// <summary>Reads an id written by ToString.</summary>
        public static ElementId Parse(string value) => new ElementId(long.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
        public int IntegerValue => (int)Value;

        public int Compare(ElementId other) => CompareTo(other);
        public int CompareTo(ElementId other) => other == null ? 1 : Value.CompareTo(other.Value);
        public bool Equals(ElementId other) => !(other is null) && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public static bool operator <(ElementId a, ElementId b) => a.CompareTo(b) < 0;
        public static bool operator >(ElementId a, ElementId b) => a.CompareTo(b) > 0;
    }
}

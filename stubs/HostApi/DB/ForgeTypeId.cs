// Stand-in for the host's ForgeTypeId: an identifier string of a unit, spec or other type.
using System;

namespace Autodesk.Revit.DB
{
    public partial class ForgeTypeId : IEquatable<ForgeTypeId>, IDisposable
    {
        public ForgeTypeId() : this("") { }
        public ForgeTypeId(string typeId) { TypeId = typeId ?? ""; }
        public string TypeId { get; }
        public bool Empty() => TypeId.Length == 0;
        /// <summary>Same type name, whatever the version suffix ("name-1.0.0").</summary>
        public bool NameEquals(ForgeTypeId other) => other != null && Unversioned(TypeId) == Unversioned(other.TypeId);

        private static string Unversioned(string id) => System.Text.RegularExpressions.Regex.Replace(id, @"-\d+(\.\d+)*$", "");
        public bool Equals(ForgeTypeId other) => other != null && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
        public override string ToString() => TypeId;
        /// <summary>
        /// Does nothing in this stub, unlike the host's ForgeTypeId, whose Dispose releases the
        /// native object behind the identifier.
        /// </summary>
        public void Dispose() { }
    }
}

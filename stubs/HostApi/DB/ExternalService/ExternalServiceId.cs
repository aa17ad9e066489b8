// Stand-in for the host's ExternalServiceId.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public class ExternalServiceId : IEquatable<ExternalServiceId>
    {
        public ExternalServiceId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(ExternalServiceId other) => other != null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as ExternalServiceId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(ExternalServiceId a, ExternalServiceId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ExternalServiceId a, ExternalServiceId b) => !(a == b);
    }
}

// Stand-in for the host's ExternalGeometryId.
using System;

namespace Autodesk.Revit.DB
{
    public class ExternalGeometryId : IEquatable<ExternalGeometryId>
    {
        public ExternalGeometryId(string id) { Id = id; }
        public string Id { get; }
        public bool Equals(ExternalGeometryId other) => other != null && other.Id == Id;
        public override bool Equals(object obj) => Equals(obj as ExternalGeometryId);
        public override int GetHashCode() => Id.GetHashCode();
        public override string ToString() => Id;
    }
}

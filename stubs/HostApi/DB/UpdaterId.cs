// Stand-in for the host's UpdaterId: the add-in's id and the updater's GUID.
using System;

namespace Autodesk.Revit.DB
{
    public class UpdaterId : IEquatable<UpdaterId>
    {
        public UpdaterId(AddInId addInId, Guid guid) { AddInId = addInId; Guid = guid; }
        public AddInId AddInId { get; }
        public Guid Guid { get; }
        public Guid GetGUID() => Guid;
        public bool Equals(UpdaterId other) => other != null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as UpdaterId);
        public override int GetHashCode() => Guid.GetHashCode();
    }
}

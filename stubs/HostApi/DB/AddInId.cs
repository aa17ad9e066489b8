// Stand-in for the host's AddInId.
using System;

namespace Autodesk.Revit.DB
{
    public class AddInId
    {
        public AddInId(Guid val) { GUID = val; }
        public Guid GUID { get; }
        public Guid GetGUID() => GUID;
    }
}

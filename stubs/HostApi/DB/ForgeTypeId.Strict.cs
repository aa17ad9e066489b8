// Stand-in for the host's ForgeTypeId: comparison including the version part of the identifier.

namespace Autodesk.Revit.DB
{
    public partial class ForgeTypeId
    {
        /// <summary>Equal identifiers, version included (Equals also compares the whole text here).</summary>
        public bool StrictlyEquals(ForgeTypeId other) => other != null && other.TypeId == TypeId;
    }
}

// Stand-in for the host's ChangeType: which changes of an element trigger an updater.
namespace Autodesk.Revit.DB
{
    public class ChangeType
    {
        private readonly ChangeKind m_kinds;
        private ChangeType(ChangeKind kinds) { m_kinds = kinds; }

        internal bool Matches(ChangeKind kind) => (m_kinds & kind) != 0;

        public static ChangeType GetChangeTypeAny() => new ChangeType(ChangeKind.Addition | ChangeKind.Modification | ChangeKind.Deletion);
        public static ChangeType GetChangeTypeElementAddition() => new ChangeType(ChangeKind.Addition);
        public static ChangeType GetChangeTypeElementDeletion() => new ChangeType(ChangeKind.Deletion);
        public static ChangeType GetChangeTypeGeometry() => new ChangeType(ChangeKind.Modification);
        /// <summary>
        /// The parameter is ignored and any modification matches; the host triggers only on a
        /// change to that parameter.
        /// </summary>
        public static ChangeType GetChangeTypeParameter(ElementId parameterId) => new ChangeType(ChangeKind.Modification);
        public static ChangeType GetChangeTypeParameter(Parameter parameter) => new ChangeType(ChangeKind.Modification);
    }

    [System.Flags]
    internal enum ChangeKind { Addition = 1, Modification = 2, Deletion = 4 }
}

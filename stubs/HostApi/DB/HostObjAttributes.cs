// Stand-in for the host's HostObjAttributes.

namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        internal HostObjAttributes() { }

        private CompoundStructure m_structure;

        public CompoundStructure GetCompoundStructure() => m_structure ?? DefaultCompoundStructure();

        /// <summary>The structure a type has before one is set: none.</summary>
        internal virtual CompoundStructure DefaultCompoundStructure() => null;

        public void SetCompoundStructure(CompoundStructure structure)
        {
            Document?.CheckModifiable();
            m_structure = structure;
            Document?.MarkModified(Id);
        }
    }
}

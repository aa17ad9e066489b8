// Stand-in for the host's HostObjAttributes.

namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        internal HostObjAttributes() { }

        private CompoundStructure m_structure;

        public CompoundStructure GetCompoundStructure() => m_structure;

        public void SetCompoundStructure(CompoundStructure structure)
        {
            Document?.CheckModifiable();
            m_structure = structure;
            Document?.MarkModified(Id);
        }
    }
}

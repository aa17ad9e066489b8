// Stand-in for the host's HostObjAttributes.

namespace Autodesk.Revit.DB
{
    public partial class HostObjAttributes : ElementType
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
            // The structural layer's material is the type's structural material.
            int index = structure?.StructuralMaterialIndex ?? -1;
            (get_Parameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM) ?? AddParameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM, StorageType.ElementId))
                .Load(index < 0 ? ElementId.InvalidElementId : structure.GetLayers()[index].MaterialId);
            Document?.MarkModified(Id);
        }
    }
}

// Stand-in for the host's HostObjAttributes: a wall or floor type's layers, whose structural layer
// gives the type's structural material.
namespace Autodesk.Revit.DB
{
    public partial class HostObjAttributes
    {
        private CompoundStructure m_structure;

        public CompoundStructure GetCompoundStructure() => m_structure;

        public void SetCompoundStructure(CompoundStructure structure)
        {
            Document?.CheckModifiable();
            m_structure = structure;
            int index = structure?.StructuralMaterialIndex ?? -1;
            (get_Parameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM) ?? AddParameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM, StorageType.ElementId))
                .Load(index < 0 ? ElementId.InvalidElementId : structure.GetLayers()[index].MaterialId);
            Document?.MarkModified(Id);
        }
    }
}

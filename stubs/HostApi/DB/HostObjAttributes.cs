// Stand-in for the host's HostObjAttributes and its wall and floor types: a type with its layers,
// whose structural layer gives the type's structural material.
namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        private CompoundStructure m_structure;

        protected HostObjAttributes() { }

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

    public class WallType : HostObjAttributes
    {
        private WallType() { }

        public double Width => GetCompoundStructure()?.GetWidth() ?? 0;
    }

    public class FloorType : HostObjAttributes
    {
        private FloorType() { }

        public ElementId StructuralMaterialId
        {
            get
            {
                CompoundStructure cs = GetCompoundStructure();
                return cs == null || cs.StructuralMaterialIndex < 0 ? ElementId.InvalidElementId : cs.GetLayers()[cs.StructuralMaterialIndex].MaterialId;
            }
        }
    }
}

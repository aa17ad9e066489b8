// Stand-in for the host's FloorType: the material of its structural layer.
namespace Autodesk.Revit.DB
{
    public partial class FloorType
    {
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

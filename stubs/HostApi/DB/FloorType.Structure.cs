// Stand-in for the host's FloorType and Floor, the floor's structure: until one is set, a floor type
// has one structural layer as thick as its "Thickness" parameter.
namespace Autodesk.Revit.DB
{
    public partial class FloorType
    {
        internal override CompoundStructure DefaultCompoundStructure() =>
            new CompoundStructure(new[] { new CompoundStructureLayer(LookupParameter("Thickness")?.AsDouble() ?? Floor.DefaultThickness, MaterialFunctionAssignment.Structure, ElementId.InvalidElementId) }) { StructuralMaterialIndex = 0 };
    }

    public partial class Floor
    {
        public FloorType FloorType => Document?.GetElement(GetTypeId()) as FloorType;
    }
}

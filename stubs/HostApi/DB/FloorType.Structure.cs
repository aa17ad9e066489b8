// Stand-in for the host's FloorType, its structure: until one is set, a floor type
// has one structural layer as thick as its "Thickness" parameter.
namespace Autodesk.Revit.DB
{
    public partial class FloorType
    {
        internal override CompoundStructure DefaultCompoundStructure() =>
            new CompoundStructure(new[] { new CompoundStructureLayer(LookupParameter("Thickness")?.AsDouble() ?? Floor.DefaultThickness, MaterialFunctionAssignment.Structure, ElementId.InvalidElementId) }) { StructuralMaterialIndex = 0 };
    }
}

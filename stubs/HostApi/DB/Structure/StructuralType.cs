// Stand-in for the host's StructuralType: the structural use a family instance is placed with.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural,
        Beam,
        Brace,
        Column,
        Footing,
        UnknownFraming,
    }
}

// Stand-in for the host's FamilyHostingBehavior.

namespace Autodesk.Revit.DB
{
    public enum FamilyHostingBehavior { None, Wall, Floor, Ceiling, Roof, Face }
}

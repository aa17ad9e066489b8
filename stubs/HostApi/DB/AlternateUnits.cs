// Stand-in for the host's AlternateUnits.

namespace Autodesk.Revit.DB
{
    public enum AlternateUnits { Below, None, Right }
}

// Stand-in for the host's RebarHookOrientation.
namespace Autodesk.Revit.DB.Structure
{
    public enum RebarHookOrientation { Right = -1, Left = 1 }
}

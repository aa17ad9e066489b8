// Stand-in for the host's RebarStyle.
namespace Autodesk.Revit.DB.Structure
{
    public enum RebarStyle { Standard = 0, StirrupTie = 1 }
}

// Stand-in for the host's geometry Visibility.
namespace Autodesk.Revit.DB
{
    public enum Visibility { Invisible = 0, Visible = 1 }
}

// Stand-in for the host's ShellLayerType: the side of a wall.
namespace Autodesk.Revit.DB
{
    public enum ShellLayerType
    {
        Interior,
        Exterior,
    }
}

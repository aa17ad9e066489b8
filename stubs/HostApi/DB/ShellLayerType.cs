// Stand-in for the host's ShellLayerType.

namespace Autodesk.Revit.DB
{
    public enum ShellLayerType { Exterior = 0, Interior = 1 }
}

// Stand-in for the host's RenderNodeAction.

namespace Autodesk.Revit.DB
{
    public enum RenderNodeAction { Proceed = 0, Skip = 1 }
}

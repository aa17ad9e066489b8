// Stand-in for the host's HorizontalAlignmentStyle.

namespace Autodesk.Revit.DB
{
    public enum HorizontalAlignmentStyle { Left = 1, Center = 2, Right = 4 }
}

// Stand-in for the host's VerticalAlignmentStyle.

namespace Autodesk.Revit.DB
{
    public enum VerticalAlignmentStyle { Top = 1, Middle = 2, Bottom = 4 }
}

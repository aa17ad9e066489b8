// Stand-in for the host's HorizontalTextAlignment.

namespace Autodesk.Revit.DB
{
    public enum HorizontalTextAlignment { Left, Right }
}

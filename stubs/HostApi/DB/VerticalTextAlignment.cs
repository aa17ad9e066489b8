// Stand-in for the host's VerticalTextAlignment.

namespace Autodesk.Revit.DB
{
    public enum VerticalTextAlignment { Middle, Top }
}

// Stand-in for the host's ViewDetailLevel.

namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined, Coarse, Medium, Fine }
}

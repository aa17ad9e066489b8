// Stand-in for the host's WallType.

namespace Autodesk.Revit.DB
{
    public class WallType : HostObjAttributes
    {
        internal WallType() { }
        public double Width => LookupParameter("Width")?.AsDouble() ?? GetCompoundStructure()?.GetWidth() ?? 0;
    }
}

// Stand-in for the host's DimensionType.

namespace Autodesk.Revit.DB
{
    public class DimensionType : ElementType
    {
        internal DimensionType() { }
        public DimensionStyleType StyleType { get; internal set; }
    }
}

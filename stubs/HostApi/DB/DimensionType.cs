// Stand-in for the host's DimensionType.

namespace Autodesk.Revit.DB
{
    public partial class DimensionType : ElementType
    {
        internal DimensionType() { }
        public DimensionStyleType StyleType { get; internal set; }
    }
}

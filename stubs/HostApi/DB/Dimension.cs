// Stand-in for the host's Dimension.

namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
        internal Dimension() { }
        public ReferenceArray References { get; internal set; } = new ReferenceArray();
        public double? Value { get; internal set; }
        public DimensionType DimensionType => Document?.GetElement(GetTypeId()) as DimensionType;
    }
}

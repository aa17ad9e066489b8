// Stand-in for the host's Rebar.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar : Element
    {
        internal Rebar() { }

        public DistributionType DistributionType { get; set; } = DistributionType.UniformSpacing;
        public RebarFreeFormAccessor GetFreeFormAccessor() =>
            IsRebarFreeForm() ? new RebarFreeFormAccessor() : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The rebar is not free form.");
        public ElementId GetShapeId() => LookupParameter("Shape")?.AsElementId() ?? ElementId.InvalidElementId;
        public RebarBendData GetBendData() => new RebarBendData();

        /// <summary>The bar a reference on this set points at: the stand-in keeps no bar geometry, so the first.</summary>
        public int GetBarIndexFromReference(Reference reference) => reference?.ElementId == Id ? 0 : -1;
    }
}

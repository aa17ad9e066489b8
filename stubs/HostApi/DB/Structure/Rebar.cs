// Stand-in for the host's Rebar.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar : Element
    {
        internal Rebar() { }

        public DistributionType DistributionType { get; set; } = DistributionType.UniformSpacing;
        private RebarFreeFormAccessor m_freeForm;
        public RebarFreeFormAccessor GetFreeFormAccessor() =>
            IsRebarFreeForm() ? m_freeForm ?? (m_freeForm = new RebarFreeFormAccessor(this)) : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The rebar is not free form.");
        public ElementId GetShapeId() => LookupParameter("Shape")?.AsElementId() ?? ElementId.InvalidElementId;

        /// <summary>The bar a reference on this set points at: its subelement, or the first for the whole set.</summary>
        public int GetBarIndexFromReference(Reference reference) => reference?.ElementId == Id ? System.Math.Max(reference.SubelementKey, 0) : -1;
    }
}

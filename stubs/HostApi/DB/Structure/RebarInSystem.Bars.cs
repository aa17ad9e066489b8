// Stand-in for the host's RebarInSystem, its bars: the bars of an area reinforcement, laid out like a
// rebar set (the first bar's curves copied along the distribution path).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarInSystem
    {
        internal BarSet m_bars = new BarSet();

        internal static RebarInSystem Create(Document doc, AreaReinforcement system, BarSet bars, ElementId barTypeId)
        {
            var rebar = doc.AddElement(new RebarInSystem(), Category.For(BuiltInCategory.OST_Rebar));
            rebar.m_bars = bars;
            rebar.SystemId = system.Id;
            rebar.ChangeTypeId(barTypeId);
            return rebar;
        }

        public ElementId SystemId { get; private set; } = ElementId.InvalidElementId;
        public RebarLayoutRule LayoutRule => m_bars.Rule;
        public int NumberOfBarPositions => m_bars.Positions;
        public int Quantity => m_bars.Quantity;

        public bool DoesBarExistAtPosition(int barPosition) => m_bars.Exists(barPosition);
        public Transform GetBarPositionTransform(int barPositionIndex) => m_bars.PositionTransform(barPositionIndex);
        public Line GetDistributionPath() => m_bars.DistributionPath();

        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) =>
            m_bars.Curves.ToList();
    }
}

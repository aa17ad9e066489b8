// Stand-in for the host's RebarShapeDrivenAccessor, its layout: the layout of a shape-driven rebar.
namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeDrivenAccessor
    {
        private readonly Rebar m_rebar;

        internal RebarShapeDrivenAccessor(Rebar rebar) : this() { m_rebar = rebar; }

        public XYZ Normal => m_rebar.m_bars.Normal;

        public Line GetDistributionPath() => m_rebar.m_bars.DistributionPath();

        public Transform GetBarPositionTransform(int barPositionIndex) => m_rebar.m_bars.PositionTransform(barPositionIndex);

        public void SetLayoutAsFixedNumber(int numberOfBarPositions, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            if (numberOfBarPositions < 1)
                throw new Exceptions.ArgumentOutOfRangeException("numberOfBarPositions", "A layout needs a bar.");
            SetLayout(RebarLayoutRule.FixedNumber, numberOfBarPositions, arrayLength, includeFirstBar, includeLastBar);
            if (!barsOnNormalSide)
                m_rebar.m_bars.Normal = -m_rebar.m_bars.Normal;
        }

        private void SetLayout(RebarLayoutRule rule, int positions, double length, bool first, bool last)
        {
            m_rebar.Document?.CheckModifiable();
            BarSet bars = m_rebar.m_bars.Copy();
            bars.Rule = rule; bars.Positions = positions; bars.ArrayLength = length; bars.IncludeFirst = first; bars.IncludeLast = last;
            m_rebar.m_bars = bars;
        }
    }
}

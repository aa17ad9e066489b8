// Stand-in for the host's PlanViewRange: the planes of a plan view, each at an offset from a level.
namespace Autodesk.Revit.DB
{
    public enum PlanViewPlane
    {
        TopClipPlane = 0,
        CutPlane = 1,
        BottomClipPlane = 2,
        UnderlayBottom = 3,
        ViewDepthPlane = 4,
    }

    public class PlanViewRange
    {
        private readonly ElementId m_levelId;
        private readonly double m_cutOffset;

        internal PlanViewRange(ElementId levelId, double cutOffset)
        {
            m_levelId = levelId;
            m_cutOffset = cutOffset;
        }

        public ElementId GetLevelId(PlanViewPlane plane) => m_levelId;

        public double GetOffset(PlanViewPlane plane) => plane == PlanViewPlane.CutPlane ? m_cutOffset : 0.0;
    }
}

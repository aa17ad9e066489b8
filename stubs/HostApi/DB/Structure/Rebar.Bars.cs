// Stand-in for the host's Rebar, its bars: a shape-driven (or free-form) set of bars. The centreline of
// the first bar is kept in the set's own coordinates (no hooks or bend radii); the layout copies
// it along the normal.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar
    {
        internal BarSet m_bars = new BarSet();

        public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient,
            bool useExistingShapeIfPossible, bool createNewShape)
        {
            if (curves == null || curves.Count == 0)
                throw new Exceptions.ArgumentException("A bar needs curves.", "curves");
            var rebar = doc.AddElement(new Rebar(), Category.For(BuiltInCategory.OST_Rebar));
            rebar.m_bars = new BarSet { Curves = curves.ToList(), Normal = norm };
            rebar.ChangeTypeId(barType?.Id ?? ElementId.InvalidElementId);
            rebar.SetHooksAndShape(style, startHook, endHook, curves, norm, useExistingShapeIfPossible);
            return rebar;
        }

        public RebarLayoutRule LayoutRule => m_bars.Rule;
        public int NumberOfBarPositions => m_bars.Positions;
        public int Quantity => m_bars.Quantity;
        public bool IncludeFirstBar => m_bars.IncludeFirst;
        public bool IncludeLastBar => m_bars.IncludeLast;

        /// <summary>A free-form bar keeps its workshop instructions in a parameter.</summary>
        public bool IsRebarShapeDriven() => LookupParameter("Workshop Instructions") == null;
        public bool IsRebarFreeForm() => !IsRebarShapeDriven();

        public RebarShapeDrivenAccessor GetShapeDrivenAccessor()
        {
            if (IsRebarFreeForm())
                throw new Exceptions.InvalidOperationException("The rebar is free form.");
            return new RebarShapeDrivenAccessor(this);
        }

        public bool DoesBarExistAtPosition(int barPosition) => m_bars.Exists(barPosition);

        public Transform GetBarPositionTransform(int barPositionIndex) => m_bars.PositionTransform(barPositionIndex);

        /// <summary>The stand-in's bars are never moved one by one.</summary>
        public Transform GetMovedBarTransform(int barPositionIndex) => Transform.Identity;

        /// <summary>
        /// A shape-driven bar's curves come in the set's coordinates (the first position); a free-form
        /// bar's at its position.
        /// </summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius,
            MultiplanarOption multiplanarOption, int barPositionIndex) =>
            IsRebarShapeDriven() ? m_bars.Curves.ToList() : m_bars.CurvesAt(barPositionIndex);

        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) =>
            m_bars.Curves.ToList();
    }
}

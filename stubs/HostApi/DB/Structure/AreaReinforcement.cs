// Stand-in for the host's AreaReinforcement: bars of one type laid over a rectangular area in
// the host, one RebarInSystem per direction.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public class AreaReinforcement : Element
    {
        private List<ElementId> m_rebars = new List<ElementId>();

        protected AreaReinforcement() { Category = Category.For(BuiltInCategory.OST_Rebar); }

        /// <summary>
        /// Covers the box of the curves (in plan, at their height) with bars along x and along y,
        /// spacing apart.
        /// </summary>
        public static AreaReinforcement Create(Document document, Element hostElement, IList<Curve> curveArray, XYZ majorDirection,
            ElementId areaReinforcementTypeId, ElementId rebarBarTypeId, ElementId rebarHookTypeId)
        {
            var points = curveArray.SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) }).ToList();
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y), maxX = points.Max(p => p.X), maxY = points.Max(p => p.Y), z = points.Max(p => p.Z);
            double spacing = 1.0;
            var area = document.AddElement(new AreaReinforcement());
            var ids = new List<ElementId>();
            foreach (bool alongX in new[] { true, false })
            {
                XYZ start = new XYZ(minX, minY, z), end = alongX ? new XYZ(maxX, minY, z) : new XYZ(minX, maxY, z);
                double width = alongX ? maxY - minY : maxX - minX;
                var bars = new BarSet
                {
                    Curves = new List<Curve> { Line.CreateBound(start, end) },
                    Normal = alongX ? XYZ.BasisY : XYZ.BasisX,
                    Rule = RebarLayoutRule.MaximumSpacing,
                    Positions = (int)System.Math.Floor(width / spacing) + 1,
                    ArrayLength = System.Math.Floor(width / spacing) * spacing,
                };
                ids.Add(RebarInSystem.Create(document, area, bars, rebarBarTypeId).Id);
            }
            area.m_rebars = ids;
            return area;
        }

        public IList<ElementId> GetRebarInSystemIds() => m_rebars.ToList();
    }
}

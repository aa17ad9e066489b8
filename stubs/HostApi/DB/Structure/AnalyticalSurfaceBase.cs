// Stand-in for the host's AnalyticalSurfaceBase: analytical panels and openings bounded by one
// planar curve loop that does not cross itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public abstract class AnalyticalSurfaceBase : AnalyticalElement
    {
        private CurveLoop m_contour;

        internal AnalyticalSurfaceBase() { }

        public CurveLoop GetOuterContour() => m_contour;

        public void SetOuterContour(CurveLoop contour)
        {
            Document.CheckModifiable();
            if (!IsCurveLoopValid(contour)) throw new Exceptions.ArgumentException("The loop is not valid for an analytical surface.", "contour");
            m_contour = contour;
            AssociateLevels(contour.Polygon());
            Document.MarkModified(Id);
        }

        /// <summary>Closed, planar, enclosing an area, and no two edges crossing.</summary>
        public static bool IsCurveLoopValid(CurveLoop profile)
        {
            if (profile == null || profile.IsOpen()) return false;
            List<XYZ> ps = profile.Polygon();
            XYZ n = profile.AreaNormal();
            if (ps.Count < 3 || n.GetLength() < 1e-9) return false;
            n = n.Normalize();
            if (ps.Any(p => Math.Abs((p - ps[0]).DotProduct(n)) > 1e-6)) return false;
            for (int i = 0; i < ps.Count; i++)
                for (int j = i + 2; j < ps.Count; j++)
                    if (!(i == 0 && j == ps.Count - 1) && Cross(ps[i], ps[(i + 1) % ps.Count], ps[j], ps[(j + 1) % ps.Count], n)) return false;
            return true;
        }

        /// <summary>Whether two coplanar segments cross.</summary>
        private static bool Cross(XYZ a, XYZ b, XYZ c, XYZ d, XYZ n)
        {
            Func<XYZ, XYZ, XYZ, double> side = (p, q, r) => (q - p).CrossProduct(r - p).DotProduct(n);
            return side(a, b, c) * side(a, b, d) < -1e-12 && side(c, d, a) * side(c, d, b) < -1e-12;
        }

        /// <summary>Whether the point lies strictly inside the loop (in its plane).</summary>
        internal static bool Encloses(CurveLoop loop, XYZ point)
        {
            List<XYZ> ps = loop.Polygon();
            XYZ n = loop.AreaNormal().Normalize();
            XYZ u = (ps[1] - ps[0]).Normalize(), v = n.CrossProduct(u);
            bool inside = false;
            double px = (point - ps[0]).DotProduct(u), py = (point - ps[0]).DotProduct(v);
            for (int i = 0, j = ps.Count - 1; i < ps.Count; j = i++)
            {
                double xi = (ps[i] - ps[0]).DotProduct(u), yi = (ps[i] - ps[0]).DotProduct(v);
                double xj = (ps[j] - ps[0]).DotProduct(u), yj = (ps[j] - ps[0]).DotProduct(v);
                if ((yi > py) != (yj > py) && px < (xj - xi) * (py - yi) / (yj - yi) + xi) inside = !inside;
            }
            return inside;
        }
    }
}

// Stand-in for the host's AnalyticalSurfaceBase: the base of analytical panels and openings, and
// the check that a loop can bound one: closed, planar and not crossing itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public abstract class AnalyticalSurfaceBase : AnalyticalElement
    {
        internal AnalyticalSurfaceBase() { }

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
    }
}

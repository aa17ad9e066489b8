// Stand-in for the host's CurveLoop: its points and area, for the checks of analytical surfaces.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class CurveLoop
    {
        /// <summary>The loop's corner points with points along arcs, in order.</summary>
        internal List<XYZ> Polygon()
        {
            var ps = new List<XYZ>();
            foreach (Curve c in this)
            {
                int n = c is Line ? 1 : 16;
                for (int i = 0; i < n; i++) ps.Add(c.Evaluate((double)i / n, true));
            }
            return ps;
        }

        /// <summary>Twice the area vector of the loop (Newell's method).</summary>
        internal XYZ AreaNormal()
        {
            List<XYZ> ps = Polygon();
            XYZ sum = XYZ.Zero;
            for (int i = 0; i < ps.Count; i++) sum += ps[i].CrossProduct(ps[(i + 1) % ps.Count]);
            return sum;
        }
    }
}

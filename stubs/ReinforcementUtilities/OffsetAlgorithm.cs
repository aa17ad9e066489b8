// Stand-in for the host reinforcement kernel's OffsetAlgorithm: draws a bar by its face instead
// of its centerline.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public static class OffsetAlgorithm
    {
        /// <summary>Every curve moved half a bar diameter to the same side (tangent x plane normal).</summary>
        public static void OffsetCenterlines(ref IList<Curve> curves, XYZ planeNormal, bool hookAtStart, bool hookAtEnd, double barDiameter) =>
            curves = curves.Select(c => c.CreateOffset(barDiameter / 2, planeNormal)).ToList();
    }
}

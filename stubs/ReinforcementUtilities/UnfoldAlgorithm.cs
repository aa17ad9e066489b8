// Stand-in for the host reinforcement kernel's UnfoldAlgorithm: opens an almost closed bar (a
// stirrup) so that its overlapping last segment shows beside the first.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public static class UnfoldAlgorithm
    {
        /// <summary>Moves the last straight segment (and any hook after it) one bar diameter away from the bar's middle; the label goes on it.</summary>
        public static void UnfoldCenterlines(ref IList<Curve> curves, XYZ planeNormal, bool hookAtStart, bool hookAtEnd, double barDiameter, out int indexForLabel)
        {
            indexForLabel = -1;
            var lines = curves.Select((c, i) => (c, i)).Where(x => x.c is Line).ToList();
            if (lines.Count < 2) return;
            int last = lines[lines.Count - (hookAtEnd && lines.Count > 2 ? 2 : 1)].i;
            XYZ middle = curves.Aggregate(XYZ.Zero, (s, c) => s + c.Evaluate(0.5, true)) / curves.Count;
            Line seg = (Line)curves[last];
            XYZ across = planeNormal.CrossProduct(seg.Direction).Normalize();
            if (across.DotProduct(seg.Evaluate(0.5, true) - middle) < 0) across = -across;
            var move = Transform.CreateTranslation(across * barDiameter);
            var result = curves.ToList();
            for (int i = last; i < result.Count; i++) result[i] = result[i].CreateTransformed(move);
            curves = result;
            indexForLabel = last;
        }
    }
}

// Stand-in for the host's element boxes, a helper: the bounding box of an element's solids.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    internal static class SolidBox
    {
        internal static BoundingBoxXYZ Of(Element element)
        {
            var points = element.GetSolids().SelectMany(s => s.Edges.Cast<Edge>())
                .SelectMany(e => new[] { e.AsCurve().GetEndPoint(0), e.AsCurve().GetEndPoint(1) }).ToList();
            if (points.Count == 0)
                return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }
    }
}

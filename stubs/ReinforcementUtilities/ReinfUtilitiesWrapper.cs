// Stand-in for the host reinforcement kernel's ReinfUtilitiesWrapper: reads a bar's shape, hooks,
// bend data and centerlines, and computes shape parameters and measuring lines from its curves.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ReinforcementUtilities
{
    /// <summary>
    /// Derives a bar's geometry from the curves, normal and hooks held on the Rebar it is given.
    /// Bend data takes half the bar type's standard bend diameters as radii, and takes hook length
    /// as the hook type's straight-line multiplier times the model diameter. Centerlines fillet
    /// each corner of a bar of two or more lines with an arc of bend radius plus half the diameter.
    /// AddHooksToCurves then adds an arc and a straight part at each end whose hook angle is
    /// positive. Segments drops the hook lines and extends the rest to their neighbours' meeting
    /// points, and segment-defined shape parameters are measured on those segments.
    /// </summary>
    public static class ReinfUtilitiesWrapper
    {
        private static Rebar Bar(Element e) => e as Rebar ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The element is not a bar.", "element");

        public static ElementId GetRebarShapeIdAtIndex(Element element, int index) => (element as Rebar)?.GetShapeId() ?? ElementId.InvalidElementId;
        public static ElementId GetHookAtIndexAtEnd(Element element, int index, int end) => (element as Rebar)?.m_hooks[end] ?? ElementId.InvalidElementId;
        public static double GetHookRotationAngleAtIndexAtEnd(Element element, int index, int end) => (element as Rebar)?.m_hookRotation[end] ?? 0;
        public static ElementId GetEndTreatmentAtIndexAtEnd(Element element, int index, int end) => ElementId.InvalidElementId;
        public static int GetNumberOfBarPositions(Element element) => (element as Rebar)?.m_bars.Positions ?? 0;
        public static bool DoesBarExistAtPosition(Element element, int index) => index >= 0 && index < GetNumberOfBarPositions(element);
        public static XYZ GetBarBendingPlaneNormalAtIndex(Element element, int index) => Bar(element).m_bars.Normal;
        /// <summary>The bar's curves are of the shape (its kind, segments and bends), whatever shape the bar was given.</summary>
        public static bool RebarShapeMatchesCurvesOfOneBar(RebarShape shape, Element element, int index) => element is Rebar bar && shape.Matches(bar.m_bars.Curves);
        public static IList<ListeningDimensionInfo> GetListeningDimensionInfos(RebarShape shape) => new List<ListeningDimensionInfo>();

        /// <summary>
        /// The bar's centerline as the host draws it: its segments with a bend (an arc of the bend
        /// radius plus half the bar diameter) at each corner, and the hooks unless suppressed. Every
        /// filleting option keeps the bends.
        /// </summary>
        public static IList<Curve> GetTransformedCenterlineCurvesAtIndex(Element element, bool adjustForSelfIntersection, bool suppressHooks,
            RVTReinforcementFilletingOptions filleting, MultiplanarOption multiplanarOption, int index) =>
            element is Rebar r ? Centerlines(r, index, suppressHooks) : new List<Curve>();

        private static IList<Curve> Centerlines(Rebar bar, int index, bool suppressHooks)
        {
            List<Curve> curves = bar.m_bars.Curves.ToList();
            if (curves.Count == 0) return curves;
            RebarBendData bend = GetBendDataAtIndex(bar, index);
            double half = bend.BarModelDiameter / 2;
            if (curves.Count > 1 && curves.All(c => c is Line))
            {
                var filleted = new List<Curve>();
                XYZ start = curves[0].GetEndPoint(0);
                for (int i = 0; i < curves.Count; i++)
                {
                    Curve fillet = i + 1 < curves.Count ? ComputeFilletBetweenCurves(curves[i], curves[i + 1], bend.BendRadius + half) : null;
                    XYZ end = fillet?.GetEndPoint(0) ?? curves[i].GetEndPoint(1);
                    filleted.Add(Line.CreateBound(start, end));
                    if (fillet != null) filleted.Add(fillet);
                    start = fillet?.GetEndPoint(1) ?? curves[i].GetEndPoint(1);
                }
                curves = filleted;
            }
            if (suppressHooks) return curves;
            bend.HookBendRadius += half;
            return AddHooksToCurves(bar.Document, curves, bend, null);
        }

        /// <summary>The bar's frame: origin at its start, X along its first curve, Z its bending-plane normal.</summary>
        internal static Transform FamilyFrame(Rebar bar)
        {
            XYZ z = bar.m_bars.Normal.Normalize(), start = bar.m_bars.Curves[0].GetEndPoint(0);
            XYZ x = bar.m_bars.Curves[0].ComputeDerivatives(0, true).BasisX.Normalize();
            x = (x - z * x.DotProduct(z)).Normalize();
            if (x.IsZeroLength()) x = (Math.Abs(z.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(z).Normalize();
            var frame = Transform.Identity;
            frame.Origin = start; frame.BasisX = x; frame.BasisY = z.CrossProduct(x); frame.BasisZ = z;
            return frame;
        }

        public static IList<Curve> GetReinforcementCurvesAsInFamily(Element element, bool adjustForSelfIntersection, RVTReinforcementFilletingOptions filleting,
            MultiplanarOption multiplanarOption, int index)
        {
            if (!(element is Rebar bar) || bar.m_bars.Curves.Count == 0) return new List<Curve>();
            Transform toFamily = FamilyFrame(bar).Inverse;
            return bar.m_bars.Curves.Select(c => c.CreateTransformed(toFamily)).ToList();
        }

        public static RebarBendData GetBendDataAtIndex(Element element, int index)
        {
            Rebar bar = Bar(element);
            var type = bar.Document.GetElement(bar.GetTypeId()) as RebarBarType;
            var hooks = bar.m_hooks.Select(h => bar.Document.GetElement(h) as RebarHookType).ToArray();
            return new RebarBendData
            {
                BarModelDiameter = type?.BarModelDiameter ?? 0, BarNominalDiameter = type?.BarNominalDiameter ?? 0,
                BendRadius = (type?.StandardBendDiameter ?? 0) / 2, HookBendRadius = (type?.StandardHookBendDiameter ?? 0) / 2,
                HookAngle0 = hooks[0]?.HookAngle ?? 0, HookAngle1 = hooks[1]?.HookAngle ?? 0,
                HookLength0 = GetHookLengthAtIndex(element, index, 0), HookLength1 = GetHookLengthAtIndex(element, index, 1),
            };
        }

        public static double GetHookLengthAtIndex(Element element, int index, int end)
        {
            Rebar bar = Bar(element);
            var hook = bar.Document.GetElement(bar.m_hooks[end]) as RebarHookType;
            var type = bar.Document.GetElement(bar.GetTypeId()) as RebarBarType;
            return hook == null ? 0 : hook.StraightLineMultiplier * (type?.BarModelDiameter ?? 0);
        }

        private static XYZ PlaneNormal(IList<Curve> curves)
        {
            var lines = curves.OfType<Line>().ToList();
            for (int i = 0; i + 1 < lines.Count; i++)
            {
                XYZ n = lines[i].Direction.CrossProduct(lines[i + 1].Direction);
                if (!n.IsZeroLength()) return n.Normalize();
            }
            return curves.OfType<Arc>().FirstOrDefault()?.Normal ?? XYZ.BasisZ;
        }

        /// <summary>Adds a hook at each end with a hook angle: a bend of the hook radius turning inwards, then its straight part.</summary>
        public static IList<Curve> AddHooksToCurves(Document doc, IList<Curve> curves, RebarBendData bendData, RebarShapeMultiplanarDefinition multiplanar)
        {
            var result = curves.ToList();
            if (result.Count == 0) return result;
            XYZ n = PlaneNormal(curves);
            for (int end = 0; end < 2; end++)
            {
                double angle = end == 0 ? bendData.HookAngle0 : bendData.HookAngle1, length = end == 0 ? bendData.HookLength0 : bendData.HookLength1;
                if (angle <= 0) continue;
                Curve c = end == 0 ? result[0] : result[result.Count - 1];
                XYZ p = c.GetEndPoint(end), t = c.ComputeDerivatives(end, true).BasisX.Normalize() * (end == 0 ? -1 : 1);
                double r = bendData.HookBendRadius;
                XYZ side = n.CrossProduct(t).Normalize() * (end == 0 ? -1 : 1), center = p + side * r;
                Transform turn = Transform.CreateRotationAtPoint(n, end == 0 ? -angle : angle, center);
                XYZ q = turn.OfPoint(p), tq = turn.OfVector(t);
                Arc bend = Arc.Create(p, q, Transform.CreateRotationAtPoint(n, (end == 0 ? -angle : angle) / 2, center).OfPoint(p));
                Line straight = Line.CreateBound(q, q + tq * Math.Max(length, doc.Application.ShortCurveTolerance * 2));
                if (end == 0) { result.Insert(0, bend.CreateReversed()); result.Insert(0, straight.CreateReversed()); }
                else { result.Add(bend); result.Add(straight); }
            }
            return result;
        }

        /// <summary>The arc of the radius tangent to two lines that meet at a corner; null when they do not.</summary>
        public static Curve ComputeFilletBetweenCurves(Curve curve1, Curve curve2, double radius)
        {
            if (!(curve1 is Line l1) || !(curve2 is Line l2) || !l1.GetEndPoint(1).IsAlmostEqualTo(l2.GetEndPoint(0), 1e-6)) return null;
            XYZ corner = l1.GetEndPoint(1), a = -l1.Direction, b = l2.Direction;
            double theta = a.AngleTo(b);
            if (theta < 1e-6 || Math.PI - theta < 1e-6) return null;
            double d = radius / Math.Tan(theta / 2);
            if (d > l1.Length || d > l2.Length) return null;
            XYZ p = corner + a * d, q = corner + b * d, center = corner + (a + b).Normalize() * (radius / Math.Sin(theta / 2));
            return Arc.Create(p, q, center + (corner - center).Normalize() * radius);
        }

        /// <summary>The straight segments of the curves, hooks left out, each extended to where it meets its neighbours.</summary>
        internal static IList<Line> Segments(IList<Curve> curves, bool hookAtStart, bool hookAtEnd)
        {
            var lines = curves.OfType<Line>().ToList();
            if (hookAtStart && lines.Count > 1) lines.RemoveAt(0);
            if (hookAtEnd && lines.Count > 1) lines.RemoveAt(lines.Count - 1);
            var result = new List<Line>();
            for (int i = 0; i < lines.Count; i++)
            {
                XYZ s = i > 0 ? Meet(lines[i - 1], lines[i]) ?? lines[i].GetEndPoint(0) : lines[i].GetEndPoint(0);
                XYZ e = i + 1 < lines.Count ? Meet(lines[i], lines[i + 1]) ?? lines[i].GetEndPoint(1) : lines[i].GetEndPoint(1);
                result.Add(Line.CreateBound(s, e));
            }
            return result;
        }

        private static XYZ Meet(Line a, Line b)
        {
            XYZ n = a.Direction.CrossProduct(b.Direction);
            if (n.IsZeroLength()) return null;
            XYZ w = b.Origin - a.Origin;
            return a.Origin + a.Direction * (w.CrossProduct(b.Direction).DotProduct(n) / n.DotProduct(n));
        }

        /// <summary>
        /// The line across the end of a segment, at right angles to it in the bar's plane; a start
        /// hook counts as the first segment, an end hook as the last.
        /// </summary>
        public static Curve GetReferenceLineForMeasuringSegment(int segmentIndex, bool atStart, IList<Curve> curves, XYZ normal, double barDiameter,
            double outOfPlaneBendDiameter, ElementId hookAtStart, ElementId hookAtEnd)
        {
            bool startHook = hookAtStart != ElementId.InvalidElementId, endHook = hookAtEnd != ElementId.InvalidElementId;
            List<Line> segments = Segments(curves, startHook, endHook).ToList();
            var lines = curves.OfType<Line>().ToList();
            if (startHook && lines.Count > 1) segments.Insert(0, lines[0]);
            if (endHook && lines.Count > 1) segments.Add(lines[lines.Count - 1]);
            if (segmentIndex < 0 || segmentIndex >= segments.Count) return null;
            Line seg = segments[segmentIndex];
            XYZ p = seg.GetEndPoint(atStart ? 0 : 1), across = normal.CrossProduct(seg.Direction).Normalize();
            if (across.IsZeroLength()) return null;
            return Line.CreateBound(p, p + across);
        }

        /// <summary>A shape parameter's value for the bar, measured on its curves.</summary>
        public static ParameterValue GetParameterValueAtIndex(Element element, int index, ElementId paramId)
        {
            Rebar bar = Bar(element);
            var shape = bar.Document.GetElement(bar.GetShapeId()) as RebarShape;
            RebarShapeDefinition def = shape?.GetRebarShapeDefinition();
            if (def is RebarShapeDefinitionBySegments bySegments)
            {
                IList<Line> segs = Segments(Centerlines(bar, index, false), bar.m_hooks[0] != ElementId.InvalidElementId, bar.m_hooks[1] != ElementId.InvalidElementId);
                for (int i = 0; i < bySegments.NumberOfSegments && i < segs.Count; i++)
                    if (bySegments.GetSegment(i).GetConstraints().Any(c => c.GetParamId() == paramId))
                        return new DoubleParameterValue(segs[i].Length);
            }
            else if (def is RebarShapeDefinitionByArc byArc)
            {
                RebarShapeConstraint c = byArc.GetConstraints().FirstOrDefault(x => x.GetParamId() == paramId);
                if (bar.m_bars.Curves[0] is CylindricalHelix h && c != null)
                    return new DoubleParameterValue(c is RebarShapeConstraintDiameter ? 2 * h.Radius
                        : byArc.GetConstraints().OfType<RebarShapeConstraintSegmentLength>().First() == c ? h.Height : h.Pitch);
                if (bar.m_bars.Curves[0] is Arc arc && c is RebarShapeConstraintRadius)
                    return new DoubleParameterValue(arc.Radius);
            }
            throw new Autodesk.Revit.Exceptions.ArgumentException("The shape has no such parameter.", "paramId");
        }

        public static bool HasOnlyPerpendicularSegments(RebarShape shape)
        {
            Rebar bar = new FilteredElementCollector(shape.Document).OfClass(typeof(Rebar)).Cast<Rebar>().FirstOrDefault(r => r.GetShapeId() == shape.Id);
            var lines = bar?.m_bars.Curves.OfType<Line>().ToList() ?? new List<Line>();
            for (int i = 0; i + 1 < lines.Count; i++)
                if (Math.Abs(lines[i].Direction.DotProduct(lines[i + 1].Direction)) > 1e-9) return false;
            return lines.Count > 0;
        }

        public static void AddGeometryObjectToExternallyTaggedNonBReps(ExternallyTaggedNonBReps tagged, ExternalGeometryId id, GeometryObject geometry, bool replace)
        {
            if (geometry != null) tagged.AddGeometry(id, geometry);
        }

        /// <summary>The centerlines under the tag; at fine detail also the bar's two faces, half a diameter to each side.</summary>
        public static void AddGeometryForCenterlinesForViewToExternallyTaggedNonBReps(ExternallyTaggedNonBReps tagged, ExternalGeometryId id, IList<Curve> centerlines,
            View view, Element element, int index, ElementId centerlineStyleId, ElementId outlineStyleId, bool hidden, bool fine)
        {
            double half = ((element as Rebar)?.Document.GetElement(element.GetTypeId()) as RebarBarType)?.BarModelDiameter / 2 ?? 0;
            XYZ n = view?.ViewDirection ?? XYZ.BasisZ;
            foreach (Curve c in centerlines)
            {
                c.SetGraphicsStyleId(centerlineStyleId);
                tagged.AddGeometry(id, c);
                if (!fine || half <= 0) continue;
                foreach (double side in new[] { half, -half })
                {
                    Curve face = c.CreateOffset(side, n);
                    face.SetGraphicsStyleId(outlineStyleId);
                    tagged.AddGeometry(id, face);
                }
            }
        }
    }
}

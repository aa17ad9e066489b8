// Stand-in for the host reinforcement kernel's BendingDetailInternals: makes the texts, dimensions
// and tick marks of a bending detail from its curves, moves them, and measures them in a view.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ReinforcementUtilities
{
    public static class BendingDetailInternals
    {
        /// <summary>A debug switch of the host: an environment variable of that name set to 1.</summary>
        public static bool IsDebugModeSet(string name) => Environment.GetEnvironmentVariable(name) == "1";

        private static double TextHeight(View view, DimensionType dimType) =>
            (dimType?.GetParameter(ParameterTypeId.TextSize)?.AsDouble() ?? 2.5 / 304.8) * (view?.Scale ?? 1);

        private static XYZ ViewNormal(View view) => view?.ViewDirection ?? XYZ.BasisZ;

        private static BendingDetailText TextAlong(View view, DimensionType dimType, string text, XYZ at, XYZ along)
        {
            XYZ baseline = along.Normalize(), up = ViewNormal(view).CrossProduct(baseline).Normalize();
            double h = TextHeight(view, dimType);
            var t = new BendingDetailText(text, XYZ.Zero, baseline, up, h);
            t.Position = at - baseline * (t.Width / 2) + up * (h * 0.25);
            return t;
        }

        public static GeometryObject CreateTextGeometryObject(string text, Document doc, ElementId typeId, string prefix, double height, Color color,
            double modelToSheetScale, XYZ position, XYZ orientation, XYZ normal, HorizontalTextAlignment hAlign, VerticalTextAlignment vAlign)
        {
            XYZ up = normal.Normalize();
            var t = new BendingDetailText((prefix ?? "") + text, position, orientation, up, height / modelToSheetScale);
            if (hAlign == HorizontalTextAlignment.Right) t.Position -= t.Baseline * t.Width;
            else if (hAlign == HorizontalTextAlignment.Center) t.Position -= t.Baseline * (t.Width / 2);
            if (vAlign == VerticalTextAlignment.Middle) t.Position -= up * (t.Height / 2);
            else if (vAlign == VerticalTextAlignment.Top) t.Position -= up * t.Height;
            return t;
        }

        public static double GetTextWidth(GeometryObject text) => (text as BendingDetailText)?.Width ?? 0;

        public static GeometryObject CreateLinearDimension(View view, DimensionType dimType, IList<Line> refs, Line dimLine, IList<string> content)
        {
            if (refs == null || refs.Count < 2 || dimLine == null) return null;
            XYZ dir = dimLine.Direction, o = dimLine.Origin;
            XYZ a = o + dir * (refs[0].Origin - o).DotProduct(dir), b = o + dir * (refs[1].Origin - o).DotProduct(dir);
            if (a.IsAlmostEqualTo(b)) return null;
            var dim = new BendingDetailDimension(DimensionStyleType.Linear);
            dim.Curves.Add(Line.CreateBound(a, b));
            foreach (var w in new[] { Tuple.Create(refs[0].Origin, a), Tuple.Create(refs[1].Origin, b) })
                if (!w.Item1.IsAlmostEqualTo(w.Item2, 1e-6)) dim.Curves.Add(Line.CreateBound(w.Item1, w.Item2));
            dim.Texts.Add(TextAlong(view, dimType, content.FirstOrDefault() ?? "", (a + b) / 2, b - a));
            return dim;
        }

        public static GeometryObject CreateAngularDimension(View view, DimensionType dimType, Arc arc, Line line1, Line line2, string label)
        {
            var dim = new BendingDetailDimension(DimensionStyleType.Angular);
            dim.Curves.Add(arc);
            string text = string.IsNullOrEmpty(label)
                ? UnitFormatUtils.Format(dimType.Document.GetUnits(), SpecTypeId.Angle, arc.Length / arc.Radius, false) : label;
            XYZ mid = arc.Evaluate(0.5, true);
            dim.Texts.Add(TextAlong(view, dimType, text, mid, arc.ComputeDerivatives(0.5, true).BasisX));
            return dim;
        }

        public static GeometryObject CreateArcLengthDimension(View view, DimensionType dimType, Arc dimensionArc, Arc arc, Line witness1, Line witness2, string content)
        {
            var dim = new BendingDetailDimension(DimensionStyleType.ArcLength);
            dim.Curves.Add(dimensionArc); dim.Curves.Add(witness1); dim.Curves.Add(witness2);
            dim.Texts.Add(TextAlong(view, dimType, content, dimensionArc.Evaluate(0.5, true), dimensionArc.ComputeDerivatives(0.5, true).BasisX));
            return dim;
        }

        public static GeometryObject CreateRadialDimension(View view, DimensionType dimType, Arc arc, XYZ point, string text) =>
            CircleDimension(DimensionStyleType.Radial, view, dimType, arc.Center, point, text);

        public static GeometryObject CreateDiameterDimension(View view, DimensionType dimType, Arc arc, XYZ point, string text) =>
            CircleDimension(DimensionStyleType.Diameter, view, dimType, arc.Center * 2 - point, point, text);

        private static GeometryObject CircleDimension(DimensionStyleType kind, View view, DimensionType dimType, XYZ from, XYZ to, string text)
        {
            if (dimType == null || from.IsAlmostEqualTo(to)) return null;
            var dim = new BendingDetailDimension(kind);
            dim.Curves.Add(Line.CreateBound(from, to));
            dim.Texts.Add(TextAlong(view, dimType, text, (from + to) / 2, to - from));
            return dim;
        }

        /// <summary>Puts the texts beside the curve on the side of direction (or, with one text, keeps them there); text2 goes below text1.</summary>
        public static void AlterDimensionGraphics(bool keepTextOutside, Curve curve, XYZ direction, string text1, string text2, Document doc,
            double modelToSheetScale, bool justText, GeometryObject dimension)
        {
            if (!(dimension is BendingDetailDimension dim) || dim.Texts.Count == 0) return;
            BendingDetailText first = dim.Texts[0];
            if (!string.IsNullOrEmpty(text1)) first.Text = text1;
            if (!string.IsNullOrEmpty(text2) && dim.Texts.Count == 1)
                dim.Texts.Add(new BendingDetailText(text2, first.Position - first.Up * first.Height * 1.2, first.Baseline, first.Up, first.Height));
            if (keepTextOutside && !direction.IsZeroLength())
            {
                XYZ mid = curve.Evaluate(0.5, true), side = direction.Normalize();
                XYZ shift = mid + side * first.Height - (first.Position + first.Baseline * (first.Width / 2));
                foreach (var t in dim.Texts) t.Position += shift;
            }
            if (justText) dim.Curves.Clear();
        }

        public static void MoveTextWithVec(XYZ vec, bool keepCurves, GeometryObject dimension)
        {
            IEnumerable<BendingDetailText> texts = dimension is BendingDetailDimension d ? d.Texts : dimension is BendingDetailText t ? new[] { t } : new BendingDetailText[0];
            foreach (var text in texts) text.Position += vec;
        }

        public static void MoveTextAtTheEndOfLine(Line line, int end, GeometryObject dimension)
        {
            var text = dimension is BendingDetailDimension d ? d.Texts.FirstOrDefault() : dimension as BendingDetailText;
            if (text == null || line == null) return;
            MoveTextWithVec(line.GetEndPoint(end) - text.Position, false, dimension);
        }

        public static GeometryObject GetTickMarkGeometry(View view, XYZ position, XYZ direction, XYZ normal, DimensionType dimType, double modelToSheetScale, ElementId graphicsStyleId)
        {
            double half = 1.0 / 304.8 / modelToSheetScale;
            XYZ d = (direction.Normalize() + normal.CrossProduct(direction).Normalize()).Normalize();
            if (d.IsZeroLength()) return null;
            var tick = Line.CreateBound(position - d * half, position + d * half);
            tick.SetGraphicsStyleId(graphicsStyleId);
            return tick;
        }

        /// <summary>Moves a curve, text or dimension in place.</summary>
        public static void TransformGNode(Transform transform, GeometryObject node)
        {
            if (node is Curve c) c.TransformInPlace(transform);
            else if (node is BendingDetailText t) t.Transform(transform);
            else if (node is BendingDetailDimension d)
            {
                foreach (var curve in d.Curves) curve.TransformInPlace(transform);
                foreach (var text in d.Texts) text.Transform(transform);
            }
        }

        private static IEnumerable<XYZ> Points(GeometryObject node)
        {
            if (node is Curve c)
                return Enumerable.Range(0, 17).Select(i => c.Evaluate(i / 16.0, true));
            if (node is BendingDetailText t)
                return t.Corners();
            if (node is BendingDetailDimension d)
                return d.Curves.SelectMany(Points).Concat(d.Texts.SelectMany(Points));
            return Enumerable.Empty<XYZ>();
        }

        /// <summary>The box of the node in the view's right / up / out coordinates (model coordinates without a view).</summary>
        public static Outline ComputeOutlineInView(GeometryObject node, View view)
        {
            List<XYZ> pts = Points(node).Select(p => view == null ? p
                : new XYZ(p.DotProduct(view.RightDirection), p.DotProduct(view.UpDirection), p.DotProduct(view.ViewDirection))).ToList();
            if (pts.Count == 0) return null;
            var outline = new Outline(pts[0], pts[0]);
            foreach (XYZ p in pts) outline.AddPoint(p);
            return outline;
        }

        private static ElementId ArcParam(RebarShape shape, Func<RebarShapeConstraint, bool> which) =>
            (shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc)?.GetConstraints().FirstOrDefault(which)?.GetParamId() ?? ElementId.InvalidElementId;

        /// <summary>A spiral's length constraints: its height first, then its pitch.</summary>
        private static ElementId SpiralLengthParam(RebarShape shape, int which) =>
            (shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc)?.GetConstraints().OfType<RebarShapeConstraintSegmentLength>().ElementAtOrDefault(which)?.GetParamId() ?? ElementId.InvalidElementId;

        public static ElementId GetParamDefinedBySpiralDiameterFormula(RebarShape shape) => ArcParam(shape, c => c is RebarShapeConstraintDiameter);
        public static ElementId GetParamDefinedBySpiralHeightFormula(RebarShape shape) => SpiralLengthParam(shape, 0);
        public static ElementId GetParamDefinedBySpiralPitchFormula(RebarShape shape) => SpiralLengthParam(shape, 1);

        /// <summary>The stand-in's shapes define their hooks by hook types, not by formulas.</summary>
        public static IList<ElementId> GetParamsDefinedByHookFormulasAtEnd(RebarShape shape, int end) => new List<ElementId>();
    }
}

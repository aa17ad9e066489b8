// Stand-in for the host reinforcement kernel's text node: a line of text placed in a view, with
// its baseline and up directions and its height in the model.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public class BendingDetailText : GeometryObject
    {
        internal BendingDetailText(string text, XYZ position, XYZ baseline, XYZ up, double height)
        {
            Text = text; Position = position; Baseline = baseline.Normalize(); Up = up.Normalize(); Height = height;
        }

        public string Text { get; internal set; }
        public XYZ Position { get; internal set; }
        public XYZ Baseline { get; internal set; }
        public XYZ Up { get; internal set; }
        public double Height { get; }
        /// <summary>Plain glyph metrics: each character is 0.7 of the height wide.</summary>
        public double Width => (Text ?? "").Length * Height * 0.7;

        internal IEnumerable<XYZ> Corners()
        {
            yield return Position;
            yield return Position + Baseline * Width;
            yield return Position + Up * Height;
            yield return Position + Baseline * Width + Up * Height;
        }

        internal void Transform(Transform t) { Position = t.OfPoint(Position); Baseline = t.OfVector(Baseline); Up = t.OfVector(Up); }
    }
}

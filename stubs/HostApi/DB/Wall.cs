// Stand-in for the host's Wall: a straight wall along its location line, with its width
// ("Width"), height ("Unconnected Height") and flip ("Flipped"); its solid is the box they span.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Wall : Element
    {
        internal const double DefaultHeight = 10.0;

        protected Wall() { Category = Category.For(BuiltInCategory.OST_Walls); }

        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural)
        {
            var wall = document.AddElement(new Wall());
            wall.Location = new LocationCurve(curve);
            wall.LevelId = levelId;
            return wall;
        }

        public double Width => LookupParameter("Width")?.AsDouble() ?? 0.0;

        public bool Flipped => (LookupParameter("Flipped")?.AsInteger() ?? 0) != 0;

        public void Flip()
        {
            AddParameter("Flipped", StorageType.Integer).Set(Flipped ? 0 : 1);
        }

        internal double Height => LookupParameter("Unconnected Height")?.AsDouble() ?? DefaultHeight;

        internal override IEnumerable<Solid> GetSolids()
        {
            if (!(Location is LocationCurve lc) || Width <= 0)
                yield break;
            XYZ start = lc.Curve.GetEndPoint(0), along = lc.Curve.GetEndPoint(1) - start;
            XYZ across = XYZ.BasisZ.CrossProduct(along).Normalize() * Width;
            yield return Solid.Box(start - across / 2, along, across, XYZ.BasisZ * Height);
        }

        public override BoundingBoxXYZ get_BoundingBox(View view) => SolidBox.Of(this) ?? base.get_BoundingBox(view);
    }
}

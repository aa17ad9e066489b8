// Stand-in for the host's Floor, made over an outline: a slab over the box of its outline,
// its type's thickness deep below its top face.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Floor
    {
        internal const double DefaultThickness = 0.5;
        private List<XYZ> m_outline = new List<XYZ>();

        public static Floor Create(Document document, IList<CurveLoop> profile, ElementId floorTypeId, ElementId levelId)
        {
            CheckProfile(profile);
            var floor = document.AddElement(new Floor(), Category.For(BuiltInCategory.OST_Floors));
            floor.TakeProfile(profile, floorTypeId);
            floor.m_outline = profile.SelectMany(loop => loop).Select(c => c.GetEndPoint(0)).ToList();
            floor.LevelId = levelId;
            floor.ChangeTypeId(floorTypeId);
            return floor;
        }

        internal override IEnumerable<Solid> GetSolids()
        {
            if (m_outline.Count == 0)
                yield break;
            double thickness = get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM).AsDouble();
            double minX = m_outline.Min(p => p.X), minY = m_outline.Min(p => p.Y), maxX = m_outline.Max(p => p.X), maxY = m_outline.Max(p => p.Y);
            double top = ((PlanarFace)Faces().First().face).Origin.Z;
            // The host's floor follows the shape of its boundary. This stub's solid is the
            // axis-aligned box around the outline points.
            yield return Solid.Box(new XYZ(minX, minY, top - thickness), XYZ.BasisX * (maxX - minX), XYZ.BasisY * (maxY - minY), XYZ.BasisZ * thickness);
        }

        public override BoundingBoxXYZ get_BoundingBox(View view) => SolidBox.Of(this) ?? base.get_BoundingBox(view);
    }
}

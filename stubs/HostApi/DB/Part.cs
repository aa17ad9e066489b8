// Stand-in for the host's Part: a part made from elements (walls, floors or other parts); its
// solid is that of its first source.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Part : Element
    {
        private List<LinkElementId> m_sources = new List<LinkElementId>();

        protected Part() { Category = Category.For(BuiltInCategory.OST_Parts); }

        internal static Part Create(Document document, ElementId sourceId)
        {
            var part = document.AddElement(new Part());
            part.m_sources = new List<LinkElementId> { new LinkElementId(sourceId) };
            part.LevelId = document.GetElement(sourceId)?.LevelId ?? ElementId.InvalidElementId;
            return part;
        }

        public ICollection<LinkElementId> GetSourceElementIds() => m_sources.ToList();

        internal override IEnumerable<Solid> GetSolids()
        {
            var source = m_sources.Select(s => Document.GetElement(s.HostElementId)).FirstOrDefault(e => e != null);
            return source == null ? Enumerable.Empty<Solid>() : source.GetSolids();
        }

        public override BoundingBoxXYZ get_BoundingBox(View view) => SolidBox.Of(this) ?? base.get_BoundingBox(view);
    }
}

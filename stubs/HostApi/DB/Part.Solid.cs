// Stand-in for the host's Part, made from one element; its solid is that of its first source.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Part
    {
        internal static Part Create(Document document, ElementId sourceId)
        {
            var part = document.AddElement(new Part(), Category.For(BuiltInCategory.OST_Parts));
            part.m_sources.Add(new LinkElementId(sourceId));
            part.LevelId = document.GetElement(sourceId)?.LevelId ?? ElementId.InvalidElementId;
            return part;
        }

        internal override IEnumerable<Solid> GetSolids()
        {
            var source = m_sources.Select(s => Document.GetElement(s.HostElementId)).FirstOrDefault(e => e != null);
            return source == null ? Enumerable.Empty<Solid>() : source.GetSolids();
        }

        public override BoundingBoxXYZ get_BoundingBox(View view) => SolidBox.Of(this) ?? base.get_BoundingBox(view);
    }
}

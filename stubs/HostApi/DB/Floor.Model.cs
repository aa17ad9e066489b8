// Stand-in for the host's Floor: a slab of its type's thickness whose top lies on its boundary loops,
// raised to its level plus its height offset.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Floor
    {
        private List<CurveLoop> m_loops;

        public static Floor Create(Document document, IList<CurveLoop> profile, ElementId floorTypeId, ElementId levelId)
        {
            if (profile == null || profile.Count == 0 || profile.Any(l => l.IsOpen()))
                throw new Exceptions.ArgumentException("The profile must be closed loops.", "profile");
            var floor = new Floor { m_loops = profile.ToList(), LevelId = levelId };
            floor.ChangeTypeId(floorTypeId);
            floor.AddParameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM, StorageType.Double).Load(0.0);
            floor.AddParameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM, StorageType.Double).Load((document.GetElement(floorTypeId) as FloorType)?.GetCompoundStructure()?.GetWidth() ?? 0.0);
            return document.AddElement(floor, Category.For(BuiltInCategory.OST_Floors));
        }

        public FloorType FloorType
        {
            get => Document?.GetElement(GetTypeId()) as FloorType;
            set
            {
                ChangeTypeId(value.Id);
                get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM).Load(value.GetCompoundStructure()?.GetWidth() ?? 0.0);
            }
        }

        internal override IEnumerable<(ShellLayerType? side, bool top, Face face)> Faces()
        {
            double z = ((Document.GetElement(LevelId) as Level)?.Elevation ?? 0) + get_Parameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).AsDouble();
            Transform lift = Transform.CreateTranslation(new XYZ(0, 0, z - m_loops[0].First().GetEndPoint(0).Z));
            yield return (null, true, new PlanarFace(m_loops.Select(l => CurveLoop.CreateViaTransform(l, lift))));
        }
    }
}

// Stand-in for the host's Floor: a slab of its type's thickness whose top lies on its boundary loops,
// raised to its level plus its height offset.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Floor
    {
        private List<CurveLoop> m_loops;

        private static void CheckProfile(IList<CurveLoop> profile)
        {
            if (profile == null || profile.Count == 0 || profile.Any(l => l.IsOpen()))
                throw new Exceptions.ArgumentException("The profile must be closed loops.", "profile");
        }

        /// <summary>Keeps the loops for the floor's top face, and its offset and thickness parameters.</summary>
        private void TakeProfile(IList<CurveLoop> profile, ElementId floorTypeId)
        {
            m_loops = profile.ToList();
            AddParameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM, StorageType.Double).Load(0.0);
            AddParameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM, StorageType.Double).Load((Document.GetElement(floorTypeId) as FloorType)?.GetCompoundStructure()?.GetWidth() ?? 0.0);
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

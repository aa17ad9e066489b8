// Stand-in for the host's Wall: a wall along a location line or arc between its base and top, or
// drawn by a profile (outline and openings) in its centre plane, with its type's width; its side
// faces lie half the width either side.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Wall
    {
        private List<CurveLoop> m_profile;
        private WallCrossSection m_crossSection = WallCrossSection.Vertical;

        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural)
        {
            var wall = NewWall(document, new LocationCurve(curve), levelId);
            wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Load(10.0);
            return wall;
        }

        /// <summary>The wall drawn by a profile of closed loops in a vertical plane (the largest its outline, the others
        /// its openings); its location runs along the outline's foot.</summary>
        public static Wall Create(Document document, IList<Curve> profile, bool structural)
        {
            var loops = new List<CurveLoop>();
            foreach (Curve c in profile)
            {
                if (loops.Count == 0 || !loops[loops.Count - 1].IsOpen()) loops.Add(new CurveLoop());
                loops[loops.Count - 1].Append(c);
            }
            loops = loops.OrderByDescending(l => l.AreaNormal().GetLength()).ToList();
            List<XYZ> ps = loops[0].Select(c => c.GetEndPoint(0)).ToList();
            XYZ normal = loops[0].AreaNormal();
            XYZ along = XYZ.BasisZ.CrossProduct(normal).Normalize();
            if (along.IsZeroLength()) throw new Exceptions.ArgumentException("The profile must stand in a vertical plane.", "profile");
            double minZ = ps.Min(p => p.Z), maxZ = ps.Max(p => p.Z);
            XYZ first = ps.OrderBy(p => p.DotProduct(along)).First(), last = ps.OrderBy(p => p.DotProduct(along)).Last();
            Line foot = Line.CreateBound(new XYZ(first.X, first.Y, minZ), new XYZ(last.X, last.Y, minZ));
            Level level = Level.AtOrBelow(document, minZ);
            Wall wall = NewWall(document, new LocationCurve(foot), level?.Id ?? ElementId.InvalidElementId);
            wall.m_profile = loops;
            wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Load(minZ - (level?.Elevation ?? 0));
            wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Load(maxZ - minZ);
            return wall;
        }

        private static Wall NewWall(Document document, Location location, ElementId levelId)
        {
            var wall = new Wall { Location = location, LevelId = levelId };
            // The document's first wall type, when it has one.
            if (new FilteredElementCollector(document).OfClass(typeof(WallType)).FirstElement() is WallType type) wall.ChangeTypeId(type.Id);
            wall.AddParameter(BuiltInParameter.WALL_BASE_CONSTRAINT, StorageType.ElementId).Load(levelId);
            wall.AddParameter(BuiltInParameter.WALL_HEIGHT_TYPE, StorageType.ElementId).Load(ElementId.InvalidElementId);
            foreach (BuiltInParameter p in new[] { BuiltInParameter.WALL_BASE_OFFSET, BuiltInParameter.WALL_TOP_OFFSET, BuiltInParameter.WALL_USER_HEIGHT_PARAM,
                BuiltInParameter.WALL_SINGLE_SLANT_ANGLE_FROM_VERTICAL, BuiltInParameter.WALL_TAPERED_EXTERIOR_INWARD_ANGLE, BuiltInParameter.WALL_TAPERED_INTERIOR_INWARD_ANGLE })
                wall.AddParameter(p, StorageType.Double).Load(0.0);
            return document.AddElement(wall);
        }

        public WallCrossSection CrossSection
        {
            get => m_crossSection;
            set { Document?.CheckModifiable(); m_crossSection = value; Document?.MarkModified(Id); }
        }

        /// <summary>The exterior side: right of the location line at its middle, tilted by the slant angle.</summary>
        public XYZ Orientation
        {
            get
            {
                XYZ o = ExteriorAt(0.5);
                double slant = m_crossSection == WallCrossSection.SingleSlanted ? get_Parameter(BuiltInParameter.WALL_SINGLE_SLANT_ANGLE_FROM_VERTICAL).AsDouble() : 0;
                return o * Math.Cos(slant) + XYZ.BasisZ * Math.Sin(slant);
            }
        }

        /// <summary>The horizontal direction right of the location curve at the (normalized) parameter.</summary>
        private XYZ ExteriorAt(double t)
        {
            Curve c = ((LocationCurve)Location).Curve;
            XYZ tangent = c.Evaluate(Math.Min(1, t + 1e-6), true) - c.Evaluate(Math.Max(0, t - 1e-6), true);
            return new XYZ(tangent.Y, -tangent.X, 0).Normalize();
        }

        /// <summary>The face at the distance right of the centre: the profile's loops moved sideways, or the
        /// location curve moved sideways between the wall's base and top.</summary>
        private Face SideFace(double distance)
        {
            if (m_profile != null)
                return new PlanarFace(m_profile.Select(l => CurveLoop.CreateViaTransform(l, Transform.CreateTranslation(ExteriorAt(0.5) * distance))));
            Curve line = ((LocationCurve)Location).Curve;
            var baseLevel = Document.GetElement(get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId()) as Level;
            var topLevel = Document.GetElement(get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).AsElementId()) as Level;
            double bottom = (baseLevel?.Elevation ?? line.GetEndPoint(0).Z) + get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble();
            double top = topLevel != null ? topLevel.Elevation + get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).AsDouble()
                : bottom + get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble();
            Func<double, double, XYZ> at = (t, z) => { XYZ p = line.Evaluate(t, true) + ExteriorAt(t) * distance; return new XYZ(p.X, p.Y, z); };
            Func<double, double, double, Curve> edge = (from, to, z) =>
                line is Line ? (Curve)Line.CreateBound(at(from, z), at(to, z)) : Arc.Create(at(from, z), at(to, z), at(0.5, z));
            return new PlanarFace(new[] { CurveLoop.Create(new List<Curve>
                { edge(0, 1, bottom), Line.CreateBound(at(1, bottom), at(1, top)), edge(1, 0, top), Line.CreateBound(at(0, top), at(0, bottom)) }) });
        }

        internal override IEnumerable<(ShellLayerType? side, bool top, Face face)> Faces()
        {
            yield return (ShellLayerType.Exterior, false, SideFace(Width / 2));
            yield return (ShellLayerType.Interior, false, SideFace(-Width / 2));
        }

        /// <summary>Whether the wall was drawn by a profile.</summary>
        internal bool HasProfile => m_profile != null;
    }
}

// Stand-in for the visual-programming host's model-element library: wrappers of walls, floors,
// levels, family instances, structural framing and the element types.
using System;
using System.Linq;
using Autodesk.DesignScript.Geometry;
using Revit.GeometryConversion;
using RevitServices.Transactions;
using DB = Autodesk.Revit.DB;

namespace Revit.Elements
{
    public class Wall : Element
    {
        internal Wall(DB.Wall wall) { InternalWall = wall; InitElement(wall); }

        internal DB.Wall InternalWall { get; }
        public override DB.Element InternalElement => InternalWall;

        /// <summary>The wall's body: its exterior face swept across the wall's width.</summary>
        public override object[] Geometry()
        {
            DB.Reference exterior = DB.HostObjectUtils.GetSideFaces(InternalWall, DB.ShellLayerType.Exterior).First();
            var face = (DB.PlanarFace)InternalWall.GetGeometryObjectFromReference(exterior);
            PolyCurve outline = PolyCurve.ByJoinedCurves(face.GetEdgesAsCurveLoops()[0].Select(c => c.ToProtoType()));
            DB.XYZ inward = face.FaceNormal.Negate() * (InternalWall.Width * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length));
            return new object[] { outline.ExtrudeAsSolid(Vector.ByCoordinates(inward.X, inward.Y, inward.Z)) };
        }
    }

    public class Floor : Element
    {
        internal Floor(DB.Floor floor) { InternalFloor = floor; InitElement(floor); }

        internal DB.Floor InternalFloor { get; }
        public override DB.Element InternalElement => InternalFloor;
    }

    public class Level : Element
    {
        internal Level(DB.Level level) { InternalLevel = level; InitElement(level); }

        internal DB.Level InternalLevel { get; }
        public override DB.Element InternalElement => InternalLevel;

        public double Elevation => InternalLevel.Elevation * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length);
        public double ProjectElevation => InternalLevel.ProjectElevation * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length);
    }

    public class Family : Element
    {
        private readonly DB.Family m_family;

        internal Family(DB.Family family) { m_family = family; InitElement(family); }

        public override DB.Element InternalElement => m_family;
    }

    public class FamilyType : Element
    {
        internal FamilyType(DB.FamilySymbol symbol) { InternalFamilySymbol = symbol; InitElement(symbol); }

        internal DB.FamilySymbol InternalFamilySymbol { get; }
        public override DB.Element InternalElement => InternalFamilySymbol;
    }

    public class WallType : Element
    {
        private readonly DB.WallType m_type;

        internal WallType(DB.WallType type) { m_type = type; InitElement(type); }

        public override DB.Element InternalElement => m_type;
    }

    public class FloorType : Element
    {
        private readonly DB.FloorType m_type;

        internal FloorType(DB.FloorType type) { m_type = type; InitElement(type); }

        public override DB.Element InternalElement => m_type;
    }

    public class FamilyInstance : Element
    {
        internal FamilyInstance(DB.FamilyInstance instance) { InternalFamilyInstance = instance; InitElement(instance); }

        internal DB.FamilyInstance InternalFamilyInstance { get; }
        public override DB.Element InternalElement => InternalFamilyInstance;

        public Family GetFamily => new Family(InternalFamilyInstance.Symbol.Family);
    }

    /// <summary>Beams and columns.</summary>
    public class StructuralFraming : FamilyInstance
    {
        internal StructuralFraming(DB.FamilyInstance instance) : base(instance) { }

        public static StructuralFraming BeamByCurve(Curve curve, Level level, FamilyType structuralFramingType) =>
            ByCurve(curve, level, structuralFramingType, DB.Structure.StructuralType.Beam);

        public static StructuralFraming ColumnByCurve(Curve curve, Level level, FamilyType structuralColumnType) =>
            ByCurve(curve, level, structuralColumnType, DB.Structure.StructuralType.Column);

        private static StructuralFraming ByCurve(Curve curve, Level level, FamilyType type, DB.Structure.StructuralType structuralType)
        {
            if (curve == null) throw new ArgumentNullException(nameof(curve));
            if (level == null) throw new ArgumentNullException(nameof(level));
            if (type == null) throw new ArgumentNullException(nameof(type));
            TransactionManager.Instance.EnsureInTransaction(Document);
            DB.FamilyInstance instance = Document.Create.NewFamilyInstance(curve.ToRevitType(), type.InternalFamilySymbol, level.InternalLevel, structuralType);
            TransactionManager.Instance.TransactionTaskDone();
            return new StructuralFraming(instance);
        }
    }
}

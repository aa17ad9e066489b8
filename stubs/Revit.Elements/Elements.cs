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
    /// <summary>The wrapper of one kind of host element.</summary>
    public abstract class Element<T> : Element where T : DB.Element
    {
        internal Element(T element) { Internal = element; InternalElementId = element.Id; InternalUniqueId = element.UniqueId; }

        internal T Internal { get; }
        public override DB.Element InternalElement => Internal;
    }

    public class Wall : Element<DB.Wall>
    {
        internal Wall(DB.Wall wall) : base(wall) { }

        /// <summary>The wall's body: its exterior face swept across the wall's width.</summary>
        public override object[] Geometry()
        {
            DB.Reference exterior = DB.HostObjectUtils.GetSideFaces(Internal, DB.ShellLayerType.Exterior).First();
            var face = (DB.PlanarFace)Internal.GetGeometryObjectFromReference(exterior);
            PolyCurve outline = PolyCurve.ByJoinedCurves(face.GetEdgesAsCurveLoops()[0].Select(c => c.ToProtoType()));
            DB.XYZ inward = face.FaceNormal.Negate() * (Internal.Width * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length));
            return new object[] { outline.ExtrudeAsSolid(Vector.ByCoordinates(inward.X, inward.Y, inward.Z)) };
        }
    }

    public class Floor : Element<DB.Floor>
    {
        internal Floor(DB.Floor floor) : base(floor) { }
    }

    public class Level : Element<DB.Level>
    {
        internal Level(DB.Level level) : base(level) { }

        public double Elevation => Internal.Elevation * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length);
        public double ProjectElevation => Internal.ProjectElevation * UnitConverter.HostToDynamoFactor(DB.SpecTypeId.Length);
    }

    public class Family : Element<DB.Family>
    {
        internal Family(DB.Family family) : base(family) { }
    }

    public class FamilyType : Element<DB.FamilySymbol>
    {
        internal FamilyType(DB.FamilySymbol symbol) : base(symbol) { }
    }

    public class WallType : Element<DB.WallType>
    {
        internal WallType(DB.WallType type) : base(type) { }
    }

    public class FloorType : Element<DB.FloorType>
    {
        internal FloorType(DB.FloorType type) : base(type) { }
    }

    public class FamilyInstance : Element<DB.FamilyInstance>
    {
        internal FamilyInstance(DB.FamilyInstance instance) : base(instance) { }

        public Family GetFamily => new Family(Internal.Symbol.Family);
    }

    /// <summary>Beams and columns.</summary>
    public class StructuralFraming : FamilyInstance
    {
        internal StructuralFraming(DB.FamilyInstance instance) : base(instance) { }

        public static StructuralFraming BeamByCurve(Curve curve, Level level, FamilyType structuralFramingType) =>
            ByCurve(curve, level, structuralFramingType, DB.Structure.StructuralType.Beam);

        public static StructuralFraming ColumnByCurve(Curve curve, Level level, FamilyType structuralColumnType) =>
            ByCurve(curve, level, structuralColumnType, DB.Structure.StructuralType.Column);

        /// <summary>
        /// In this stub each call makes a new family instance, unlike the library's node, which on
        /// a re-run finds the instance it made before and moves it to the new curve and type
        /// instead of adding another.
        /// </summary>
        private static StructuralFraming ByCurve(Curve curve, Level level, FamilyType type, DB.Structure.StructuralType structuralType)
        {
            if (curve == null) throw new ArgumentNullException(nameof(curve));
            if (level == null) throw new ArgumentNullException(nameof(level));
            if (type == null) throw new ArgumentNullException(nameof(type));
            TransactionManager.Instance.EnsureInTransaction(Document);
            DB.FamilyInstance instance = Document.Create.NewFamilyInstance(curve.ToRevitType(), type.Internal, level.Internal, structuralType);
            TransactionManager.Instance.TransactionTaskDone();
            return new StructuralFraming(instance);
        }
    }
}

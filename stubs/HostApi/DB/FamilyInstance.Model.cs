// Stand-in for the host's FamilyInstance: placing a family type at a point or along a curve; framing
// placed along a curve is swept along it, and its frame runs along the curve with Z up.
using System;

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
        public Structure.StructuralType StructuralType { get; private set; }

        internal static FamilyInstance Place(Document document, Location location, FamilySymbol symbol, Level level, Structure.StructuralType structuralType)
        {
            if (symbol == null) throw new Exceptions.ArgumentNullException("symbol", "The family type is required.");
            var instance = new FamilyInstance { Location = location, StructuralType = structuralType, LevelId = level?.Id ?? ElementId.InvalidElementId, Category = symbol.Category };
            instance.ChangeTypeId(symbol.Id);
            instance.AddParameter(BuiltInParameter.FAMILY_TYPE_PARAM, StorageType.ElementId).Load(symbol.Id);
            instance.AddParameter(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM, StorageType.ElementId).Load(ElementId.InvalidElementId);
            instance.AddParameter(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE, StorageType.Double).Load(0.0);
            if (location is LocationCurve lc && structuralType == Structure.StructuralType.Beam)
            {
                foreach (BuiltInParameter p in new[] { BuiltInParameter.START_EXTENSION, BuiltInParameter.END_EXTENSION })
                    instance.AddParameter(p, StorageType.Double).Load(0.0);
                instance.AddParameter(BuiltInParameter.CURVE_ELEM_LENGTH, StorageType.Double).Load(lc.Curve.Length);
                instance.AddParameter(BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, StorageType.Double).Load(lc.Curve.Length);
            }
            if (structuralType == Structure.StructuralType.Column)
            {
                XYZ bottom = location is LocationPoint lp ? lp.Point : ((LocationCurve)location).Curve.GetEndPoint(0);
                XYZ top = location is LocationCurve c ? c.Curve.GetEndPoint(1) : bottom;
                Level topLevel = Level.Nearest(document, top.Z);
                foreach (BuiltInParameter p in new[] { BuiltInParameter.FAMILY_BASE_LEVEL_PARAM, BuiltInParameter.SCHEDULE_BASE_LEVEL_PARAM })
                    instance.AddParameter(p, StorageType.ElementId).Load(level?.Id ?? ElementId.InvalidElementId);
                foreach (BuiltInParameter p in new[] { BuiltInParameter.FAMILY_TOP_LEVEL_PARAM, BuiltInParameter.SCHEDULE_TOP_LEVEL_PARAM })
                    instance.AddParameter(p, StorageType.ElementId).Load(topLevel?.Id ?? ElementId.InvalidElementId);
                instance.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM, StorageType.Double).Load(bottom.Z - (level?.Elevation ?? 0));
                instance.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM, StorageType.Double).Load(top.Z - (topLevel?.Elevation ?? 0));
            }
            return document.AddElement(instance);
        }

        public SweptProfile GetSweptProfile() => HasSweptProfile() ? new SweptProfile(((LocationCurve)Location).Curve) : null;

        /// <summary>The frame of an instance placed along a curve: X along it, Z up.</summary>
        private Transform CurveFrame()
        {
            Curve curve = ((LocationCurve)Location).Curve;
            XYZ x = (curve.GetEndPoint(1) - curve.GetEndPoint(0)).Normalize();
            XYZ up = Math.Abs(x.Z) < 1 - 1e-9 ? XYZ.BasisZ : XYZ.BasisX;
            XYZ z = (up - x * up.DotProduct(x)).Normalize();
            var t = Transform.CreateTranslation(curve.GetEndPoint(0));
            t.BasisX = x; t.BasisY = z.CrossProduct(x); t.BasisZ = z;
            return t;
        }

        public Transform GetTotalTransform() => GetTransform();
    }

    /// <summary>The profile a framing member is swept with, along its driving curve.</summary>
    public class SweptProfile
    {
        private readonly Curve m_drivingCurve;

        internal SweptProfile(Curve drivingCurve) { m_drivingCurve = drivingCurve; }

        public Curve GetDrivingCurve() => m_drivingCurve;
    }
}

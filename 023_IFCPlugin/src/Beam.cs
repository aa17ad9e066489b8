/*
 * Maps Advance Steel beams and grids onto IFC2X3 products for two export views. The coordination
 * variants pick the IFC entity type from the beam axis or plane and add a small profile property
 * set, while the fabrication variant adds a discrete-accessory case and six AISC property sets.
 * Each converter only overrides hooks of its base class, so the base converter decides when they
 * run. A bent beam's body is a revolved profile: the profile-to-world matrix is made
 * non-mirroring, the arc centre and normal are moved into that frame, and the sweep is widened by
 * the body length deltas at each end.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Modeler;
using EbInstanceModel;
using IFC2X3;
using System.Collections.Generic;

namespace IFCPlugin
{
    class BeamConverterCoordinationView : BeamConverter
    {
        public BeamConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.Beam obj) : base(obj) { }
        protected override IfcProduct CreateIfcProduct()
        {
            IfcElement creElem = null;
            var obj = ASObject as Autodesk.AdvanceSteel.Modelling.Beam;
            var dirX = GetBeamAxisDirectionAtStart();
            // The axis direction at the start decides the type, within ContextIFC.Instance.Tol:
            // perpendicular to world Z (horizontal) gives IfcBeam, parallel to Z (vertical) gives
            // IfcColumn, and any slanted axis gives IfcMember; the perpendicular test runs first.
            if (dirX.IsPerpendicularTo(Autodesk.AdvanceSteel.Geometry.Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcBeam();
            }
            else if (dirX.IsParallelTo(Autodesk.AdvanceSteel.Geometry.Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcColumn();
            }
            else
            {
                creElem = new IfcMember();
            }
            return creElem;
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
            base.AddProperties(ifcElem);
            var beam = ASObject as Beam;

            // The profile set is linked through its own relationship named "profile", added after
            // the base properties.
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties("profile", null, new List<IfcObject> { ifcElem }, GetProfileProperties(beam));
        }

        /// <summary>
        /// Builds a "ProfileProperties" set with section family and section name as identifier
        /// values, sharing one unit object, and registers it in the instance model; the caller only
        /// creates the relationship that points to it.
        /// </summary>
        private IfcPropertySet GetProfileProperties(Beam beam)
        {
            var propSet = new IfcPropertySet
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(null),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
                Name = "ProfileProperties",
                Description = null
            };
            var properties = new List<IfcProperty>();
            IfcUnit unit = new IfcUnit();
            properties.Add(PropertiesUtils.CreatePropertySingleValue("SectionFamily", null, typeof(IfcIdentifier), beam.ProfSectionType, unit));
            properties.Add(PropertiesUtils.CreatePropertySingleValue("Section", null, typeof(IfcIdentifier), beam.ProfSectionName, unit));
            propSet.HasProperties = properties;
            EarlyBindingInstanceModel.Add(propSet);
            return propSet;
        }
    }

   /// <summary>
   /// Its AddProperties override is empty and does not call the base, so fabrication-view grids get
   /// no property sets at all.
   /// </summary>
   class GridConverterFabricationView : GridConverter
   {
      public GridConverterFabricationView(Autodesk.AdvanceSteel.Modelling.Grid obj) : base(obj)
      { }
      protected override IfcProduct CreateIfcProduct()
      {
         return new IfcGrid();
      }

      protected override void AddProperties(IfcProduct ifcElem)
      {
      }
   }

   class BeamConverterFabricationView : BeamConverter
    {
        public BeamConverterFabricationView(Autodesk.AdvanceSteel.Modelling.Beam obj) : base(obj) { }
        protected override IfcProduct CreateIfcProduct()
        {
            IfcElement creElem = null;
            var obj = ASObject as Autodesk.AdvanceSteel.Modelling.Beam;
            var dirX = GetBeamAxisDirectionAtStart();
            // The accessory test comes before the direction tests, so a discrete accessory becomes
            // IfcDiscreteAccessory in any orientation; other beams follow the
            // horizontal/vertical/slanted rule.
            if (obj.IsDiscretAccessory())
            {
                creElem = new IfcDiscreteAccessory();
            }
            else if (dirX.IsPerpendicularTo(Autodesk.AdvanceSteel.Geometry.Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcBeam();
            }
            else if (dirX.IsParallelTo(Autodesk.AdvanceSteel.Geometry.Vector3d.kZAxis, ContextIFC.Instance.Tol))
            {
                creElem = new IfcColumn();
            }
            else
            {
                creElem = new IfcMember();
            }
            return creElem;
        }
        protected override void AddProperties(IfcProduct ifcElem)
        {
            base.AddProperties(ifcElem);
            var obj = ASObject as Beam;
            IfcUnit unit = new IfcUnit();
            #region Pset_AISC_PieceIdentification
            // Each AISC set gets its own unnamed relationship to this element, and all six share
            // the one unit object.
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.PieceIdentification(obj, unit, false));
            #endregion
            #region Pset_AISC_Tolerances
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.ToleranceForLayout(obj, unit));
            #endregion
            #region Pset_AISC_Material
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.Material(obj, unit));
            #endregion
            #region Pset_AISC_StatusInformation
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.StatusInformation(obj, unit));
            #endregion
            #region Pset_AISC_VersionInformation
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.VersionInformation(obj, unit));
            #endregion
            #region Pset_AISC_SurfaceTreatment
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject> { ifcElem }, AISC_EM11_Psets.SurfaceTreatment(obj, unit));
            #endregion
        }
    }

    class BeamCurvedConverterCoordinationView : BeamConverter
    {
        public BeamCurvedConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.BentBeamBase obj) : base(obj) { }

        #region override
        protected override IfcProduct CreateIfcProduct()
        {
            IfcElement creElem = null;
            var obj = ASObject as Autodesk.AdvanceSteel.Modelling.BentBeamBase;

            if (null != obj)
            {
                Point3d origin;
                Vector3d firstDir, secondDir, normal;
                obj.DefinitionPlane.GetCoordSystem(out origin, out firstDir, out secondDir, out normal);

                // A definition-plane normal parallel to world Z means the arc lies in a horizontal
                // plane, giving IfcBeam; any other plane gives IfcMember; if ASObject is not a
                // BentBeamBase the result is null.
                if (normal.IsParallelTo(Vector3d.kZAxis, ContextIFC.Instance.Tol))
                {
                    creElem = new IfcBeam();
                }
                else
                {
                    creElem = new IfcMember();
                }
            }
            return creElem;
        }
        #endregion
        #region protected
        protected override List<IfcRepresentation> BuildIFCRepresentations(Beam beamAS, out Matrix3d matBeamPosWCS, out IEnumerable<System.Tuple<IfcFeatureElementSubtraction, string>> openings)
        {
            IfcShapeRepresentation shapeRep = new IfcShapeRepresentation();
            var representationItems = new List<IfcRepresentation> { shapeRep };
            shapeRep.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            shapeRep.RepresentationIdentifier = "Body";

            IfcRevolvedAreaSolid revolvedSolid = new IfcRevolvedAreaSolid();
            shapeRep.RepresentationType = "SweptSolid";
            shapeRep.Items = new List<IfcRepresentationItem> { revolvedSolid };

            Matrix3d mat2WCS;
            bool bBeamIsMirrored = false;
            // By position, matBeamPosWCS receives the final non-mirroring placement and mat2WCS
            // receives its inverse, which is what FeatureConverter gets with the mirror flag.
            BuildBeamBody((beamAS as BentBeamBase), revolvedSolid, out matBeamPosWCS, out mat2WCS, out bBeamIsMirrored);

            //Features
            var featureIds = beamAS.GetFeatures(false);
            openings = FeatureConverter.BuildIfcFeatures(featureIds, mat2WCS, bBeamIsMirrored, shapeRep, revolvedSolid);

            return representationItems;
        }
        #endregion
        #region private
        /// <summary>
        /// Fills the revolved solid's profile, angle and axis; the axis is expressed in the local
        /// frame of the returned placement matrix, so the two are only meaningful together.
        /// </summary>
        private void BuildBeamBody(BentBeamBase beamAS, IfcRevolvedAreaSolid revolvedSolid,
            out Matrix3d mat2WCSNoMirror, out Matrix3d matBeamPosInverse, out bool bBeamIsMirrored)
        {
            var profileDef = ContextIFC.GetProfileDefinitionFromMap(beamAS.GetProfType(), beamAS.ProfName);
            revolvedSolid.SweptArea = profileDef;

            Matrix3d matBeamPosWCS = beamAS.GetMatProfToWCS();
            bBeamIsMirrored = matBeamPosWCS.IsMirroring();
            CircArc3d bentArc = null;
            beamAS.Get3dSystemlineArc(ref bentArc, true);
            double bentAngle = bentArc.IncludedAngle;
            Point3d bentArcCenter = bentArc.Center;
            Vector3d bentArcNormal = bentArc.Normal;

            // An IFC axis placement cannot hold a reflection, so for a mirrored beam the X axis is
            // negated to get a right-handed frame, the arc centre and normal are moved into it
            // with their x flipped to compensate, and a half-turn about local Y is appended.
            if (bBeamIsMirrored)
            {
                Point3d origin;
                Vector3d firstDir, secondDir, normal;
                matBeamPosWCS.GetCoordSystem(out origin, out firstDir, out secondDir, out normal);
                var matBeamPosWCSTemp = new Matrix3d();
                matBeamPosWCSTemp.SetCoordSystem(origin, -firstDir, secondDir, normal);
                mat2WCSNoMirror = matBeamPosWCSTemp;
                matBeamPosInverse = mat2WCSNoMirror.GetInverse();
                bentArcCenter.TransformBy(matBeamPosInverse);
                bentArcNormal.TransformBy(matBeamPosInverse);
                bentArcCenter.x *= -1;
                bentArcNormal.x *= -1;
                mat2WCSNoMirror *= Matrix3d.GetRotation(GeometryUtils.PI, Vector3d.kYAxis);
            }
            else
            {
                mat2WCSNoMirror = matBeamPosWCS;
                matBeamPosInverse = mat2WCSNoMirror.GetInverse();
                bentArcCenter.TransformBy(matBeamPosInverse);
                bentArcNormal.TransformBy(matBeamPosInverse);
            }

            //adjust angle for ends
            double startAdjustFactor = 0;
            double endAdjustFactor = 0;
            beamAS.GetBodyLengthDeltas(ref startAdjustFactor, ref endAdjustFactor);
            double arcLength = bentArc.Radius;
            // Dividing each length delta by the arc radius gives an angle in radians: start 50 and
            // end -20 on radius 1000 give 0.05 and -0.02, so an included angle of 1.5 becomes
            // 1.53.
            startAdjustFactor /= arcLength;
            endAdjustFactor /= arcLength;
            bentAngle += startAdjustFactor + endAdjustFactor;

            // Only a change at the start moves the sweep origin, by rotating it about the
            // arc axis; an end change only alters the angle.
            if (System.Math.Abs(startAdjustFactor) > ContextIFC.Instance.Tol.EqualPoint)
            {
                // Centre and normal are already local, and post-multiplying applies the rotation
                // in local coordinates, turning the sweep start by minus the start angle about the
                // arc axis.
                var matAdjust = Matrix3d.GetRotation(-startAdjustFactor, bentArcNormal, bentArcCenter);
                mat2WCSNoMirror *= matAdjust;
            }

            //revolve begin
            revolvedSolid.Position = new IfcAxis2Placement3D(new IfcCartesianPoint(0, 0, 0));
            // The radian angle is divided by GeometryUtils.PIDIV180 before it is stored; for
            // example 1.5708 gives 90 when that constant is π/180.
            revolvedSolid.Angle = bentAngle / GeometryUtils.PIDIV180;
            revolvedSolid.Axis = new Line3d(bentArcCenter, bentArcNormal).ToIfcAxis1Placement();
            // Recomputed because the start adjustment may have changed the placement after the
            // first inverse was taken.
            matBeamPosInverse = mat2WCSNoMirror.GetInverse();
        }
        #endregion
    }
}

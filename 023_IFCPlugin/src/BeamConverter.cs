/*
 * Converts an Advance Steel beam into an IFC product with a swept-solid body: the section becomes
 * an IFC profile, extruded along the beam axis over the system length plus both end gaps. Convert
 * builds the representation first, because that step yields the world placement and the openings
 * cut by the beam's features. It then fills in the product, attaches the voids, registers the
 * product in ContextIFC under the beam's long id, adds the common property set and puts the
 * product into the early-binding instance model. A mirrored profile frame is rebuilt as a
 * non-mirroring one before use, and the extrusion direction is flipped to match.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using IFC2X3;
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.CADLink.Database;
using EbInstanceModel;

namespace IFCPlugin
{
    internal abstract class BeamConverter : ObjectConverter
    {
        public BeamConverter(Beam obj) : base(obj)
        {

        }

        public override IfcProduct Convert()
        {
            Beam asBeam = ASObject as Beam;

            IfcProductDefinitionShape ifcProductDef = new IfcProductDefinitionShape();
            ifcProductDef.Name = null;
            ifcProductDef.Description = null;

            Matrix3d matPosWCS;
            IEnumerable<Tuple<IfcFeatureElementSubtraction, string>> openings;
            // The body build returns both the product placement and the openings, so it has to run
            // before the product is created and placed.
            ifcProductDef.Representations = BuildIFCRepresentations(asBeam, out matPosWCS, out openings);

            // Adding all   representations to :: ContextIFC.RepresentationToStyleMap
            foreach (IfcRepresentation ifcRepr in ifcProductDef.Representations)
            {
                // Each representation is tied to the beam's layer in the context's layer map.
                ContextIFC.AddRepresentationToLayerMap(asBeam.Layer, ifcRepr);
            }

            // Create relating product
            IfcProduct ifcProduct = CreateIfcProduct();
            // The placement is the non-mirroring, gap-shifted profile frame from BuildBeamBody, so
            // the extruded solid, which sits at the origin, is written in that local frame.
            ifcProduct.ObjectPlacement = matPosWCS.ToIfcObjectPlacement();
            // Assign values related to the "Root" class 
            ifcProduct.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(asBeam);
            ifcProduct.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            ifcProduct.Name = asBeam.Role;
            ifcProduct.Description = asBeam.ProfSectionName;

            // Assign values related to the "Actor" class. 
            ifcProduct.ObjectType = asBeam.Role;

            // Assign values related to the "ProductRepresentation" class.
            ifcProduct.Representation = ifcProductDef;

            // Tag and voids apply only to IfcElement products; the openings made from the features
            // become void relations on that element.
            if (ifcProduct is IfcElement)
            {
                (ifcProduct as IfcElement).Tag = null;

                FeatureConverter.AddToIFCRelVoid(ifcProduct as IfcElement, openings);
            }

            // The product is stored under the beam's long id, in the same map the assembly
            // converter writes to.
            ContextIFC.Instance.m_MapObjAStoIFC.Add(asBeam.ToLongID(), ifcProduct);

            AddProperties(ifcProduct);

            EarlyBindingInstanceModel.Add(ifcProduct);

            return ifcProduct;
        }

        /// <summary>
        /// Builds a single Body representation of type SweptSolid holding one extruded solid, then
        /// converts the beam's features against that solid. Overrides replace this whole step and
        /// supply their own placement and openings.
        /// </summary>
        protected virtual List<IfcRepresentation> BuildIFCRepresentations(Beam beamAS, out Matrix3d matBeamPosWCS, out IEnumerable<Tuple<IfcFeatureElementSubtraction, string>> openings)
        {
            IfcShapeRepresentation ifcShapeRepresent = new IfcShapeRepresentation();
            List<IfcRepresentation> ifcRepresentList = new List<IfcRepresentation>() { (IfcRepresentation)ifcShapeRepresent };

            (ifcShapeRepresent as IfcRepresentation).ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            (ifcShapeRepresent as IfcRepresentation).RepresentationIdentifier = "Body";

            // Create IfcExtrudedAreaSolid
            IfcExtrudedAreaSolid extrudedSolid = new IfcExtrudedAreaSolid();

            (ifcShapeRepresent as IfcRepresentation).RepresentationType = "SweptSolid";
            (ifcShapeRepresent as IfcRepresentation).Items = new List<IfcRepresentationItem>() { extrudedSolid };

            Matrix3d mat2WCSNoMirror;
            bool bBeamIsMirrored = false;
            // The third argument receives the non-mirroring placement used for the product. The
            // fourth receives its inverse, and that inverse, together with the mirror flag, is
            // what the feature conversion gets.
            BuildBeamBody(beamAS, extrudedSolid, out matBeamPosWCS, out mat2WCSNoMirror, out bBeamIsMirrored);

            // The feature ids are turned into openings against this representation and this
            // extruded solid.
            IEnumerable<ObjectId> arFeatures = beamAS.GetFeatures(false);
            openings = FeatureConverter.BuildIfcFeatures(arFeatures, mat2WCSNoMirror, bBeamIsMirrored, ifcShapeRepresent, extrudedSolid);

            return ifcRepresentList;
        }

        /// <summary>
        /// Fills the extruded solid from the beam's section and length and derives the placement.
        /// The out parameter named mat2WCSNoMirror ends up holding the placement, and
        /// matBeamPosInverse holds its inverse.
        /// </summary>
        private void BuildBeamBody(Beam beamAS, IfcExtrudedAreaSolid extrudedSolid, out Matrix3d mat2WCSNoMirror, out Matrix3d matBeamPosInverse, out bool bBeamIsMirrored)
        {
            // The profile is looked up in the context's profile map by profile type and profile
            // name.
            IfcProfileDef ifcProfile = ContextIFC.GetProfileDefinitionFromMap(beamAS.GetProfType(), beamAS.ProfName);

            (extrudedSolid as IfcSweptAreaSolid).SweptArea = ifcProfile;

            Matrix3d matBeamProfWCS = beamAS.GetMatProfToWCS();
            // A mirroring matrix cannot be written as an IFC axis placement, which is always
            // right-handed, so in that case it is replaced by a right-handed frame.
            bBeamIsMirrored = matBeamProfWCS.IsMirroring();
            if (bBeamIsMirrored)  // Fix mirroring
            {
                Point3d oOrigin;
                Vector3d vDirX, vDirY, vDirZ;
                // Negating X makes the frame right-handed again. The half turn about local Y then
                // reverses local X and Z, so the new X runs along the original X and the new Z
                // along the original minus Z, and the frame is no longer mirroring.
                matBeamProfWCS.GetCoordSystem(out oOrigin, out vDirX, out vDirY, out vDirZ);
                mat2WCSNoMirror = new Matrix3d();
                mat2WCSNoMirror.SetCoordSystem(oOrigin, -vDirX, vDirY, vDirZ);

                // Rotate around YAxis
                mat2WCSNoMirror = mat2WCSNoMirror * Matrix3d.GetRotation(GeometryUtils.PI, Vector3d.kYAxis);
            }
            else
            {
                mat2WCSNoMirror = matBeamProfWCS;
            }

            // Include the gaps
            double dGapStart = 0.0;
            double dGapEnd = 0.0;
            // The deltas come back through ref, starting from zero. Since the depth below adds
            // them, a positive value lengthens the body at that end and a negative one shortens
            // it.
            beamAS.GetBodyLengthDeltas(ref dGapStart, ref dGapEnd);
            // Any start gap, positive or negative, shifts the origin along Z, with the sign flipped
            // for mirrored beams because their Z was reversed by the half turn.
            if (dGapStart != 0.0)
            {
                if (bBeamIsMirrored)
                    mat2WCSNoMirror *= Matrix3d.GetTranslation(Vector3d.kZAxis * -dGapStart);
                else
                    mat2WCSNoMirror *= Matrix3d.GetTranslation(Vector3d.kZAxis * dGapStart);
            }

            (extrudedSolid as IfcSweptAreaSolid).Position = new IfcAxis2Placement3D(new IfcCartesianPoint(0, 0, 0));
            // Because the mirrored frame's Z was reversed by the half turn, extruding along +Z
            // there and along -Z otherwise sends both kinds of solid the same way in world space.
            if (bBeamIsMirrored)
                extrudedSolid.ExtrudedDirection = new IfcDirection(0, 0, 1);
            else
                extrudedSolid.ExtrudedDirection = new IfcDirection(0, 0, -1);
            // Example: a system length of 3000 with a start gap of 10 and an end gap of -5 gives a
            // depth of 3005. The origin was moved 10 along local Z, so the solid spans from +10 to
            // -2995 in the unshifted frame.
            extrudedSolid.Depth = beamAS.SysLength + dGapStart + dGapEnd;

            // The inverse maps world coordinates into the beam's placed frame, and it is the
            // matrix the caller hands to the feature conversion.
            matBeamPosInverse = mat2WCSNoMirror.GetInverse();
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
            Beam beamAS = ASObject as Beam;
            // Every beam, discrete accessory or not, is entered into the material dictionary
            // before the accessory check.
            ContextIFC.Instance.AddToMaterialDict(beamAS, ifcElem);

            IfcUnit UnitLength = default(IfcUnit);

            // Write Pset only if beam is not accessory (Discrete Accessory is IfcMember (#154767))
            if (!beamAS.IsDiscretAccessory())
            {
                List<IfcProperty> listProperty = new List<IfcProperty>();
                // Beams and members get the same six properties, while columns get the same list
                // without Span. Slope is always written as 0, and IsExternal, LoadBearing and
                // FireRating are written with null values.
                if (ifcElem is IfcBeam || ifcElem is IfcMember)
                {
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("Reference", null, typeof(IfcIdentifier), beamAS.GetSinglePartPositionNumber(), UnitLength));
                    // Span is the beam length, converted to IfcPositiveLengthMeasure, with its
                    // Value passed on.
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("Span", null, typeof(IfcPositiveLengthMeasure), ((IfcPositiveLengthMeasure)beamAS.GetLength()).Value, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("Slope", null, typeof(IfcPlaneAngleMeasure), 0.0, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("IsExternal", null, typeof(IfcBoolean), null, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("LoadBearing", null, typeof(IfcBoolean), null, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("FireRating", null, typeof(IfcLabel), null, UnitLength));
                }
                else if (ifcElem is IfcColumn)
                {
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("Reference", null, typeof(IfcIdentifier), beamAS.GetSinglePartPositionNumber(), UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("Slope", null, typeof(IfcPlaneAngleMeasure), 0.0, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("IsExternal", null, typeof(IfcBoolean), null, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("LoadBearing", null, typeof(IfcBoolean), null, UnitLength));
                    listProperty.Add(PropertiesUtils.CreatePropertySingleValue("FireRating", null, typeof(IfcLabel), null, UnitLength));
                }
                else
                {
                }

                IfcPropertySetDefinition ifcPsetElement = null;
                // The property set name follows the product's IFC type. Any other product type
                // gets no property set, and its property list is empty in any case.
                if (ifcElem is IfcBeam)
                {
                    ifcPsetElement = PropertiesUtils.CreatePropertySet("Pset_BeamCommon", null, listProperty);
                }
                else if (ifcElem is IfcMember)
                {
                    ifcPsetElement = PropertiesUtils.CreatePropertySet("Pset_MemberCommon", null, listProperty);
                }
                else if (ifcElem is IfcColumn)
                {
                    ifcPsetElement = PropertiesUtils.CreatePropertySet("Pset_ColumnCommon", null, listProperty);
                }
                else
                {
                }

                if (ifcPsetElement != null)
                {
                    RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElem }, ifcPsetElement);
                }
            }
        }

        /// <summary>
        /// The IFC parameterized profile of the section class (centred on the section, as the
        /// profile outline is); sections without one get an arbitrary profile from their outline.
        /// </summary>
        public static IfcProfileDef GetProfileDefinition(ProfileType profType)
        {
            IfcParameterizedProfileDef ifcProfile;
            // Each known section class maps its dimensions onto the matching IFC parameters, with
            // width as the overall or flange width and height as the depth. Circles take half the
            // width as the radius; for example, a width of 168.3 gives a radius of 84.15.
            switch (profType.ProfileClass)
            {
                case ProfileType.eProfileClass.kI:
                    ifcProfile = new IfcIShapeProfileDef { OverallWidth = profType.Width, OverallDepth = profType.Height, WebThickness = profType.WebThickness, FlangeThickness = profType.FlangeThickness, FilletRadius = profType.RootRadius };
                    break;
                case ProfileType.eProfileClass.kU:
                    ifcProfile = new IfcUShapeProfileDef { Depth = profType.Height, FlangeWidth = profType.Width, WebThickness = profType.WebThickness, FlangeThickness = profType.FlangeThickness, FilletRadius = profType.RootRadius };
                    break;
                case ProfileType.eProfileClass.kL:
                    // The angle's single Thickness is taken from the flange thickness; the web
                    // thickness is not used.
                    ifcProfile = new IfcLShapeProfileDef { Depth = profType.Height, Width = profType.Width, Thickness = profType.FlangeThickness, FilletRadius = profType.RootRadius };
                    break;
                case ProfileType.eProfileClass.kT:
                    ifcProfile = new IfcTShapeProfileDef { Depth = profType.Height, FlangeWidth = profType.Width, WebThickness = profType.WebThickness, FlangeThickness = profType.FlangeThickness, FilletRadius = profType.RootRadius };
                    break;
                case ProfileType.eProfileClass.kRectangle:
                    ifcProfile = new IfcRectangleProfileDef { XDim = profType.Width, YDim = profType.Height };
                    break;
                case ProfileType.eProfileClass.kRectangleHollow:
                    ifcProfile = new IfcRectangleHollowProfileDef { XDim = profType.Width, YDim = profType.Height, WallThickness = profType.WebThickness };
                    break;
                case ProfileType.eProfileClass.kCircle:
                    ifcProfile = new IfcCircleProfileDef { Radius = profType.Width / 2 };
                    break;
                case ProfileType.eProfileClass.kCircleHollow:
                    ifcProfile = new IfcCircleHollowProfileDef { Radius = profType.Width / 2, WallThickness = profType.WebThickness };
                    break;
                default:
                    // Sections outside these classes return directly and skip the shared settings
                    // below, because their profile is built from outline polygons.
                    return GetCustomProfileDef(profType);
            }
            ifcProfile.ProfileType = IfcProfileTypeEnum.AREA;
            // Parameterized profiles are placed at the 2D origin of the profile plane.
            ifcProfile.Position = new IfcAxis2Placement2D { Location = new IfcCartesianPoint(0, 0) };
            return ifcProfile;
        }

        /// <summary>
        /// Builds the profile from the section's outline polygons. A single outer outline gives an
        /// arbitrary closed profile, with voids when inner outlines exist. Several outer outlines
        /// give a composite holding one such profile per outline, using the overload that groups
        /// the inner outlines by outer one. When the outer count and the inner-group count differ,
        /// null is returned.
        /// </summary>
        private static IfcProfileDef GetCustomProfileDef(ProfileType profType)
        {
            IfcProfileDef ifcProfile = null;

            Polyline3d[] profArOuterPolys;
            profType.GetOuterAugPolygons(true, 0.1, true, out profArOuterPolys);

            // With exactly one outer outline, the flat list of inner outlines all belongs to it.
            if (1 == profArOuterPolys.Length)
            {
                Polyline3d[] profArInnerPolys;
                profType.GetInnerAugPolygons(true, 0.1, true, out profArInnerPolys);
                if (0 != profArInnerPolys.Length)
                {
                    IfcArbitraryProfileDefWithVoids ifcProfileWithVoids = new IfcArbitraryProfileDefWithVoids();
                    ifcProfileWithVoids.InnerCurves = new List<IfcCurve>();

                    foreach (Polyline3d innerPoly in profArInnerPolys)
                    {
                        ifcProfileWithVoids.InnerCurves.Add(innerPoly.GetIfcCurve(true));
                    }

                    ifcProfile = ifcProfileWithVoids;
                }
                else
                {
                    ifcProfile = new IfcArbitraryClosedProfileDef();
                }
                // The with-voids profile derives from IfcArbitraryClosedProfileDef, so this one
                // cast sets the outer curve in both branches.
                if (ifcProfile != null)
                    (ifcProfile as IfcArbitraryClosedProfileDef).OuterCurve = profArOuterPolys[0].GetIfcCurve(true);
            }
            else
            {
                Polyline3d[][] profArrInnerPolys;
                profType.GetInnerAugPolygons(true, 0.1, true, out profArrInnerPolys);

                int nOuterN = profArOuterPolys.Length;
                int nInnerN = profArrInnerPolys.Length;

                // Outer outline i pairs with inner group i, so the two counts must agree. For
                // example, two outers with inner groups [] and [one hole] give a plain closed
                // profile and a profile with one void.
                if (nOuterN == nInnerN)
                {
                    IfcCompositeProfileDef ifcProfileComposite = new IfcCompositeProfileDef();

                    ifcProfileComposite.Profiles = new List<IfcProfileDef>();

                    for (int i = 0; i < nOuterN; i++)
                    {
                        IfcProfileDef ifcProfile_i = null;

                        if (0 != profArrInnerPolys[i].Length)
                        {
                            IfcArbitraryProfileDefWithVoids ifcProfileWithVoids = new IfcArbitraryProfileDefWithVoids();

                            ifcProfileWithVoids.InnerCurves = new List<IfcCurve>();

                            foreach (Polyline3d innerPoly in profArrInnerPolys[i])
                            {
                                ifcProfileWithVoids.InnerCurves.Add(innerPoly.GetIfcCurve(true));
                            }

                            ifcProfile_i = ifcProfileWithVoids;
                        }
                        else
                        {
                            ifcProfile_i = new IfcArbitraryClosedProfileDef();
                        }

                        if (ifcProfile_i != null)
                            (ifcProfile_i as IfcArbitraryClosedProfileDef).OuterCurve = profArOuterPolys[i].GetIfcCurve(true);

                        if (ifcProfile_i != null)
                            ifcProfileComposite.Profiles.Add(ifcProfile_i);
                    }

                    ifcProfile = ifcProfileComposite;
                }
            }

            return ifcProfile;
        }

        /// <summary>
        /// Returns the Z axis of the beam's profile-to-world frame, which is the frame
        /// BuildBeamBody starts from. When the object is not a Beam, kIdentity is returned
        /// unchanged.
        /// </summary>
        protected Vector3d GetBeamAxisDirectionAtStart()
        {
            Vector3d vAxisDir = Vector3d.kIdentity;

            Beam beamAS = ASObject as Beam;
            if (beamAS != null)
            {
                Point3d oOrigin;
                Vector3d vDirX, vDirY, vDirZ;
                beamAS.GetMatProfToWCS().GetCoordSystem(out oOrigin, out vDirX, out vDirY, out vDirZ);
                vAxisDir = vDirZ;
            }

            return vAxisDir;
        }

        public override FilerObject.eObjectType GetElementType()
        {
            return FilerObject.eObjectType.kBeamBaseEntity;
        }
    }
}

/*
 * Computes a wall's actual-location surface, a sheet cut out of the wall's solid.
 * getActualLocationState classifies the wall by three things: the type of its location curve, its
 * cross-section (vertical, single slanted or tapered) and the curve types in its side profiles.
 * HasActualLocation and GetActualLocation both recompute this state on every call. Supported
 * states build either a cutting plane or a surface lofted between a bottom and a top copy of the
 * location curve. That surface is intersected with the wall's first solid, and the pieces are
 * joined into a PolySurface. Unsupported states make GetActualLocation throw with a message that
 * names the case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.DesignScript.Geometry;

using BuiltInParameter = Autodesk.Revit.DB.BuiltInParameter;

using Revit.Elements;
using Revit.GeometryConversion;

using RevitExtensionsTeltaLia.SuppsRvt;

using DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt;

namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers
{
    internal class WallActualLocationHelper : PlanarElementLocationHelper
    {       
        /// <summary>
        /// Result of the classification. Each HasActualLocation value selects one construction in
        /// GetActualLocation, and each NoActualLocation value leads to an exception.
        /// </summary>
        private enum ActualLocationSurfaceState
        {
            HasActualLocation_ByCenterSurface,
            HasActualLocation_ByLocationArcOffset,
            HasActualLocation_ByLocationLineTranslation_Tapered,
            HasActualLocation_ByLocationArcOffset_Tapered,
            NoActualLocation_Ellipse,
            NoActualLocation_SlantedWithNonLinearLinesInProfile,
            NoActualLocation_SlantedArcBased,
            NoActualLocation_ModifiedProfileWithCurvesOtherThanLinesAndArcs,
            NoActualLocation_General_ElementTypeNotSupported
        }

        public WallActualLocationHelper(Element element) : base(element) { }

        /// <summary>
        /// The final throw handles NoActualLocation_General_ElementTypeNotSupported, the one state
        /// without its own branch.
        /// </summary>
        public override Geometry GetActualLocation()
        {
            var actualLocationState = getActualLocationState();

            if (actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByCenterSurface)
            {
                return byWallCenterSurface();
            }

            if (actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset)
            {
                return byLocationArcOffset_VerticalAndSlanted();
            }

            if (actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationLineTranslation_Tapered)
            {
                return byLocationLineTranslation_Tapered();
            }

            if (actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset_Tapered)
            {
                return byLocationArcOffset_Tapered();
            }

            
            if (actualLocationState == ActualLocationSurfaceState.NoActualLocation_Ellipse)
            {
                throw new Exception("Walls based on Ellipses are not supported.");
            }

            if (actualLocationState == ActualLocationSurfaceState.NoActualLocation_SlantedWithNonLinearLinesInProfile)
            {
                throw new Exception("Slanted Walls with modified profile containing curved lines are not supported.");
            }

            if (actualLocationState == ActualLocationSurfaceState.NoActualLocation_ModifiedProfileWithCurvesOtherThanLinesAndArcs)
            {
                throw new Exception("Walls with modified profile containing curves other than lines and arcs are not supported.");
            }

            if (actualLocationState == ActualLocationSurfaceState.NoActualLocation_SlantedArcBased)
            {
                throw new Exception("Slanted Walls based on Arcs are not supported.");
            }

            throw new Exception("Element not supported.");
        }

        /// <summary>
        /// True for exactly the four states GetActualLocation builds geometry for, so checking this
        /// first avoids the classification exceptions.
        /// </summary>
        public override bool HasActualLocation()
        {
            var actualLocationState = getActualLocationState();

            return actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByCenterSurface
                || actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset
                || actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationLineTranslation_Tapered
                || actualLocationState == ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset_Tapered;
        }

        /// <summary>
        /// Used for straight vertical and straight single-slanted walls. It builds a plane through
        /// the location curve's midpoint, with the interior face's normal at parameter (0, 0) as
        /// its normal, so the plane runs parallel to that face. Intersecting the solid with the
        /// plane leaves the part of the plane that lies inside the wall.
        /// </summary>
        private PolySurface byWallCenterSurface()
        {
            var wall = ActualLocationHelper.Document.GetElement(Element.UniqueId) as Autodesk.Revit.DB.Wall;
            // Takes only the first interior and first exterior side face. exteriorSurface is not used in
            // the cut below.
            var interiorSurface = getWallDynamoSurface(Autodesk.Revit.DB.HostObjectUtils.GetSideFaces(wall, Autodesk.Revit.DB.ShellLayerType.Interior).FirstOrDefault());
            var exteriorSurface = getWallDynamoSurface(Autodesk.Revit.DB.HostObjectUtils.GetSideFaces(wall, Autodesk.Revit.DB.ShellLayerType.Exterior).FirstOrDefault());
            
            var locationCurve = Element.GetLocation() as Autodesk.DesignScript.Geometry.Curve;
            
            var rawBrepSolid = Element.Geometry()[0] as Autodesk.DesignScript.Geometry.Solid;

            var normalAtCurveMiddle = interiorSurface.NormalAtParameter(0.0, 0.0);
            var plane = Plane.ByOriginNormal(locationCurve.PointAtParameter(0.5), normalAtCurveMiddle);
            return PolySurface.ByJoinedSurfaces(rawBrepSolid.Intersect(plane).Cast<Autodesk.DesignScript.Geometry.Surface>().ToList());
        }

        /// <summary>
        /// Resolves a face reference through the current document, converts the Revit Face to
        /// Dynamo surfaces with ToProtoType and joins them into one PolySurface.
        /// </summary>
        private static Autodesk.DesignScript.Geometry.Surface getWallDynamoSurface(Autodesk.Revit.DB.Reference faceRefernce)
        {
            return PolySurface.ByJoinedSurfaces(
                   (ActualLocationHelper.Document.GetElement(faceRefernce).GetGeometryObjectFromReference(faceRefernce) as Autodesk.Revit.DB.Face).ToProtoType());
        }

        /// <summary>
        /// Arc-based vertical walls: the location arc is raised and its radius changed by
        /// offsetAndTranslateArc_VerticalAndSlanted.
        /// </summary>
        private PolySurface byLocationArcOffset_VerticalAndSlanted()
        {
            return byLocationCurveTransform_VerticalAndSlanted(offsetAndTranslateArc_VerticalAndSlanted);
        }


        private PolySurface byLocationLineTranslation_VerticalAndSlanted()
        {
            return byLocationCurveTransform_VerticalAndSlanted(translateLine_VerticalAndSlanted);
        }

        private delegate Curve locationCurveTransformingMethod_VerticalAndSlanted(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, double slantAngle, double height);
        /// <summary>
        /// Shared path for vertical and slanted walls. The bottom curve is the location curve; when
        /// WALL_BASE_OFFSET is non-zero, that curve is first moved by the transforming method with
        /// the offset as its height. The top curve is the bottom curve transformed with
        /// WALL_USER_HEIGHT_PARAM. The surface lofted between the two is cut against the wall's
        /// first solid.
        /// </summary>
        private PolySurface byLocationCurveTransform_VerticalAndSlanted(locationCurveTransformingMethod_VerticalAndSlanted transformingMethod)
        {
            var w = ActualLocationHelper.Document.GetElement(Element.UniqueId) as Autodesk.Revit.DB.Wall;
            var interiorSurface = getWallDynamoSurface(Autodesk.Revit.DB.HostObjectUtils.GetSideFaces(w, Autodesk.Revit.DB.ShellLayerType.Interior).FirstOrDefault());
            var locationCurve = Element.GetLocation() as Autodesk.DesignScript.Geometry.Curve;
            var slantAngle = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_SINGLE_SLANT_ANGLE_FROM_VERTICAL);
            var supportOffset = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_BASE_OFFSET);
            var height = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_USER_HEIGHT_PARAM);

            // Skipped at zero, so a wall without a base offset keeps its location curve unchanged
            // as the bottom of the loft.
            if (supportOffset != 0)
            {
                locationCurve = transformingMethod(locationCurve, interiorSurface, slantAngle, supportOffset);
            }

            var wallHeightDynamo = transformingMethod(locationCurve, interiorSurface, slantAngle, height);
            var surfaceLoftedLayermentFunctionLines = Autodesk.DesignScript.Geometry.Surface.ByLoft(new Curve[] { locationCurve, wallHeightDynamo });
            var rawBrepSolid = Element.Geometry()[0] as Autodesk.DesignScript.Geometry.Solid;
            return PolySurface.ByJoinedSurfaces(rawBrepSolid.Intersect(surfaceLoftedLayermentFunctionLines).Cast<Surface>());
        }        

        /// <summary>
        /// Raises the arc by height and changes its radius by tan(slantAngle in degrees) * height.
        /// The sign depends on the angle between two vectors: the face's coordinate-system X axis,
        /// flipped to point upward, and the vector from the arc midpoint to its centre. Above 90
        /// degrees the offset is positive. Example: slantAngle 0 gives tan 0 = 0, so height 3 only
        /// lifts the arc by 3; slantAngle 45 with height 3 gives an offset of plus or minus 3.
        /// </summary>
        private Arc offsetAndTranslateArc_VerticalAndSlanted(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, double slantAngle, double height)
        {
            var arcCurve = curve as Arc;
            var normalAtSurfaceCenter = interiorSurface.CoordinateSystemAtParameter(0.5, 0.5).XAxis;
            // Flipping when Z is negative makes the reference axis used in the sign test below
            // always have a non-negative Z.
            normalAtSurfaceCenter = normalAtSurfaceCenter.Z < 0 ? normalAtSurfaceCenter.Reverse() : normalAtSurfaceCenter;
            var invertedRadiusVectorAtCurveMiddle = Vector.ByTwoPoints(arcCurve.PointAtParameter(0.5), arcCurve.CenterPoint);
            double offsetValue = normalAtSurfaceCenter.AngleWithVector(invertedRadiusVectorAtCurveMiddle) > 90 ? (Math.Tan(slantAngle / 180.0 * Math.PI) * height) : (-Math.Tan(slantAngle / 180.0 * Math.PI) * height);

            arcCurve = arcCurve.Offset(offsetValue) as Arc;
            arcCurve = arcCurve.Translate(0.0, 0.0, height) as Arc;
            return arcCurve;
        }

        private Autodesk.DesignScript.Geometry.Line translateLine_VerticalAndSlanted(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, double slantAngle, double height)
        {
            var normalAtSurfaceCenter = interiorSurface.CoordinateSystemAtParameter(0.5, 0.5).XAxis;
            normalAtSurfaceCenter = normalAtSurfaceCenter.Z < 0 ? normalAtSurfaceCenter.Reverse() : normalAtSurfaceCenter;
            var translationOffsetValue = (height) / (Math.Cos(slantAngle));            
            return curve.Translate(normalAtSurfaceCenter, translationOffsetValue) as Autodesk.DesignScript.Geometry.Line;
        }

        
        private delegate Curve locationCurveTransformingMethod_Tapered(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, Autodesk.DesignScript.Geometry.Surface exteriorSurface, double interiorAngle, double exteriorAngle, double height);

        private PolySurface byLocationLineTranslation_Tapered()
        {
            return byLocationCurveTransform_Tapered(translateLine_Tapered);
        }

        private PolySurface byLocationArcOffset_Tapered()
        {
            return byLocationCurveTransform_Tapered(offsetAndTranslateArc_Tapered);
        }

        /// <summary>
        /// Shared path for tapered walls. The bottom curve is raised by WALL_BASE_OFFSET when that
        /// is non-zero. The top curve is that bottom raised straight up by WALL_USER_HEIGHT_PARAM.
        /// Only after that is the bottom shifted by the transforming method using both taper
        /// angles. The loft runs from the shifted bottom to the unshifted top and is cut against
        /// the wall's first solid.
        /// </summary>
        private PolySurface byLocationCurveTransform_Tapered(locationCurveTransformingMethod_Tapered transformingMethod)
        {
            var w = ActualLocationHelper.Document.GetElement(Element.UniqueId) as Autodesk.Revit.DB.Wall;
            var interiorSurface = getWallDynamoSurface(Autodesk.Revit.DB.HostObjectUtils.GetSideFaces(w, Autodesk.Revit.DB.ShellLayerType.Interior).FirstOrDefault());
            var exteriorSurface = getWallDynamoSurface(Autodesk.Revit.DB.HostObjectUtils.GetSideFaces(w, Autodesk.Revit.DB.ShellLayerType.Exterior).FirstOrDefault());
            var locationCurve = Element.GetLocation() as Autodesk.DesignScript.Geometry.Curve;
            var exteriorAngle = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_TAPERED_EXTERIOR_INWARD_ANGLE);
            var interiorAngle = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_TAPERED_INTERIOR_INWARD_ANGLE);
            var supportOffset = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_BASE_OFFSET);
            var height = RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter(
                Element,
                BuiltInParameter.WALL_USER_HEIGHT_PARAM);

            if (supportOffset != 0)
            {   
                locationCurve = locationCurve.Translate(0.0, 0.0, supportOffset) as Autodesk.DesignScript.Geometry.Curve;
            }
            
            // Taken before the transform on the next line, so the top curve keeps its unshifted
            // position; swapping the two lines would shift both ends of the loft.
            var locationCurveTranslated = locationCurve.Translate(0.0, 0.0, height) as Autodesk.DesignScript.Geometry.Curve;
            locationCurve = transformingMethod(locationCurve, interiorSurface, exteriorSurface, interiorAngle, exteriorAngle, height);
            var wallLoftedLayermentFunctionLines = Autodesk.DesignScript.Geometry.Surface.ByLoft(new Curve[] { locationCurve, locationCurveTranslated });
            var purifiedBrep = Element.Geometry()[0] as Solid;
            return PolySurface.ByJoinedSurfaces(purifiedBrep.Intersect(wallLoftedLayermentFunctionLines).Cast<Autodesk.DesignScript.Geometry.Surface>());            
        }

        /// <summary>
        /// Moves the line sideways along the interior face's coordinate-system Z axis, with its
        /// vertical part dropped and the result normalised. The distance is 0.5 *
        /// (tan(interiorAngle) - tan(exteriorAngle)) * height, with angles in degrees. Example:
        /// equal angles give 0 and leave the line in place; interiorAngle 45, exteriorAngle 0 and
        /// height 4 give 0.5 * (1 - 0) * 4 = 2.
        /// </summary>
        private Autodesk.DesignScript.Geometry.Line translateLine_Tapered(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, Autodesk.DesignScript.Geometry.Surface exteriorSurface, double interiorAngle, double exteriorAngle, double height)
        {            
            var interiorOffsetVector = interiorSurface.CoordinateSystemAtParameter(0.5, 0.5).ZAxis;
            var projectedXYInteriorOffsetVector = Vector.ByCoordinates(interiorOffsetVector.X, interiorOffsetVector.Y, 0, true);
            var translationOffsetValue = 0.5 * (Math.Tan(interiorAngle / 180.0 * Math.PI) - Math.Tan(exteriorAngle / 180.0 * Math.PI)) * height;
            return curve.Translate(projectedXYInteriorOffsetVector, translationOffsetValue) as Autodesk.DesignScript.Geometry.Line;
        }

        /// <summary>
        /// Applies offsetArc twice, first with the interior face and angle, then with the exterior
        /// ones, so the two half offsets add up or cancel according to their signs.
        /// </summary>
        private Arc offsetAndTranslateArc_Tapered(Curve curve, Autodesk.DesignScript.Geometry.Surface interiorSurface, Autodesk.DesignScript.Geometry.Surface exteriorSurface, double interiorAngle, double exteriorAngle, double height)
        {
            var arcCurve = curve as Arc;
            return offsetArc(offsetArc(arcCurve, interiorSurface, interiorAngle, height), exteriorSurface, exteriorAngle, height);
        }

        /// <summary>
        /// Changes the arc radius by half of tan(angle in degrees) * height. The value is negative
        /// when the face's coordinate-system Z axis makes more than 90 degrees with the vector from
        /// the arc midpoint to its centre. Example: angle 45 and height 2 give an offset of plus or
        /// minus 1.
        /// </summary>
        private static Arc offsetArc(Arc arcCurve, Autodesk.DesignScript.Geometry.Surface surface, double angle, double height)
        {
            var interiorOffsetVector = surface.CoordinateSystemAtParameter(0.5, 0.5).ZAxis;
            var invertedRadiusVectorAtCurveMiddle = Vector.ByTwoPoints(arcCurve.PointAtParameter(0.5), arcCurve.CenterPoint);
            double offsetValue = interiorOffsetVector.AngleWithVector(invertedRadiusVectorAtCurveMiddle) > 90 ? (-0.5 * Math.Tan(angle / 180.0 * Math.PI) * height) : (0.5 * Math.Tan(angle / 180.0 * Math.PI) * height);
            arcCurve = arcCurve.Offset(offsetValue) as Arc;
            return arcCurve;
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins. An ellipse location comes
        /// first, then a modified profile containing curves other than lines and arcs, then the
        /// cross-section combined with the location curve type. Example: a single-slanted wall on
        /// an arc gives NoActualLocation_SlantedArcBased, while a vertical wall on the same arc
        /// gives HasActualLocation_ByLocationArcOffset. Anything unmatched, such as a vertical wall
        /// on another curve type, ends as the general unsupported state.
        /// </summary>
        private ActualLocationSurfaceState getActualLocationState()
        {
            var wall = RVTElement as Autodesk.Revit.DB.Wall;
            Autodesk.DesignScript.Geometry.Geometry locationCurve = Element.GetLocation();
            if (locationCurve is Ellipse|| locationCurve is EllipseArc)
            {
                return ActualLocationSurfaceState.NoActualLocation_Ellipse;
            }

            // For vertical and tapered walls this is the only profile test, so arcs in their side
            // profiles are accepted.
            if (wall.SuppsRvt(ActualLocationHelper.Document).HasModifiedProfile)
            {
                var profileCurves = new List<Autodesk.Revit.DB.Curve>();
                profileCurves.AddRange(wall.SuppsRvt(ActualLocationHelper.Document).GetSideCurves(Autodesk.Revit.DB.ShellLayerType.Interior));
                profileCurves.AddRange(wall.SuppsRvt(ActualLocationHelper.Document).GetSideCurves(Autodesk.Revit.DB.ShellLayerType.Exterior));

                if (profileCurves.Any(curve => !(curve is Autodesk.Revit.DB.Line) && !(curve is Autodesk.Revit.DB.Arc)))
                {
                    return ActualLocationSurfaceState.NoActualLocation_ModifiedProfileWithCurvesOtherThanLinesAndArcs;
                }            
            }


            if (wall.CrossSection == Autodesk.Revit.DB.WallCrossSection.Vertical)
            {
                if (locationCurve is Autodesk.DesignScript.Geometry.Line)
                {
                    return ActualLocationSurfaceState.HasActualLocation_ByCenterSurface;
                }

                if (locationCurve is Autodesk.DesignScript.Geometry.Arc)
                {
                    return ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset;
                }
            }


            if (wall.CrossSection == Autodesk.Revit.DB.WallCrossSection.SingleSlanted)
            {
                // Slanted walls get a stricter test, which also rejects arcs.
                if (elementHasNonLinearLinesInModifiedProfile())
                {
                    return ActualLocationSurfaceState.NoActualLocation_SlantedWithNonLinearLinesInProfile;
                }

                if (locationCurve is Autodesk.DesignScript.Geometry.Line)
                {
                    // Straight slanted walls use the same plane cut as straight vertical ones; the
                    // plane follows the slanted interior face.
                    return ActualLocationSurfaceState.HasActualLocation_ByCenterSurface;
                }

                if (locationCurve is Autodesk.DesignScript.Geometry.Arc)
                {
                    return ActualLocationSurfaceState.NoActualLocation_SlantedArcBased;
                }
            }


            if (wall.CrossSection == Autodesk.Revit.DB.WallCrossSection.Tapered)
            {
                if (locationCurve is Autodesk.DesignScript.Geometry.Line)
                {
                    return ActualLocationSurfaceState.HasActualLocation_ByLocationLineTranslation_Tapered;
                }

                if (locationCurve is Autodesk.DesignScript.Geometry.Arc)
                {
                    return ActualLocationSurfaceState.HasActualLocation_ByLocationArcOffset_Tapered;
                }
            }

            return ActualLocationSurfaceState.NoActualLocation_General_ElementTypeNotSupported;
        }

        /// <summary>
        /// Collects the side curves of both shell layers through the SuppsRvt wrapper and reports
        /// whether any of them is not a Revit Line, so an arc counts as non-linear.
        /// </summary>
        private bool elementHasNonLinearLinesInModifiedProfile()
        {
            var wall = ActualLocationHelper.Document.GetElement(Element.UniqueId) as Autodesk.Revit.DB.Wall;
            var profileCurves = new List<Autodesk.Revit.DB.Curve>();
            profileCurves.AddRange(
                wall.
                SuppsRvt(ActualLocationHelper.Document).
                GetSideCurves(Autodesk.Revit.DB.ShellLayerType.Interior));
            profileCurves.AddRange(
                wall.
                SuppsRvt(ActualLocationHelper.Document).
                GetSideCurves(Autodesk.Revit.DB.ShellLayerType.Exterior));

            return profileCurves.Any(curve => !(curve is Autodesk.Revit.DB.Line));
        }
    }
}

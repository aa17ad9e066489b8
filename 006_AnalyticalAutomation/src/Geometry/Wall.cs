/*
 * Builds a Revit wall from a Dynamo surface, including walls that lean away from vertical. It
 * rejects surfaces with ellipse arcs and reads the lowest and highest start-point elevations of
 * the perimeter curves. If the surface normal has a Z component, it measures the lean, rotates the
 * surface upright and later reapplies that lean as a slant angle. It then creates a profile wall,
 * ties it to the levels, checks that the slanted wall faces the original normal and finally
 * applies the wall type.
 */
using Autodesk.DesignScript.Runtime;
using Revit.Elements;
using Revit.GeometryConversion;
using Revit.GeometryReferences;
using RevitServices.Transactions;
using DynamoUnits;
using Autodesk.DesignScript.Geometry;
using RevitDB = Autodesk.Revit.DB;
using System;
using System.Linq;
using Point = Autodesk.DesignScript.Geometry.Point;


namespace AnalyticalAutomation.Geometry
{
    /// <summary>
    /// Hidden from the Dynamo library, so only other code in this assembly calls it.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public static class Wall
    {
        /// <summary>
        /// Work runs over several transaction tasks: create and constrain, then slant, then an
        /// orientation check, then the type change.
        /// </summary>
        public static Revit.Elements.Wall BySurface(Autodesk.DesignScript.Geometry.Surface surface,
                                                    Revit.Elements.WallType wallType,
                                                    Revit.Elements.Level baseLevel,
                                                    Revit.Elements.Level topLevel)
        {
            // A null surface gets the same ellipse-arc exception, so callers cannot tell the two
            // cases apart.
            if (surface == null || surface.PerimeterCurves().Any(curveDyn => curveDyn is EllipseArc))
                throw new Exception(Properties.Resources.SurfacesContainingEllipseArcsNotSupported);

            //get max and min heights
            var heights = surface.PerimeterCurves().ToList().Select(curveDyn => curveDyn.ToRevitType())
                .ToList().Select(curveRvt => curveRvt.GetEndPoint(0).Z).ToList();
            // Only each curve's start point is sampled; together the start points cover every
            // vertex of a closed perimeter.
            var maxHeight = heights.Max();
            var minHeight = heights.Min();

            // The normal is taken at the surface's mid-parameter, so a warped surface is judged by
            // its centre only.
            var surfaceVertical = surface.NormalAtParameter(0.5, 0.5);
            var isVerticalNotParallelWithGlobalZAxis =
                !surfaceVertical.Z.AlmostEquals(0, RevitShared.Tolerance); //Wall can't be rotated if its Z coordinate == 0

            // Stays 0 for an upright surface, which then skips both the rotation and the slant
            // steps.
            double tilt = 0;

            if (isVerticalNotParallelWithGlobalZAxis) //Wall can't be rotated if its Z coordinate == 0
            {
                //Rotation (tilt) of wall around its center
                var surfaceProjectionVertical = surface.TangentAtUParameter(0.5, 0.5);
                var surfaceHorizontal = surface.TangentAtVParameter(0.5, 0.5);
                var centerPoint = surface.PointAtParameter(0.5, 0.5); //centerPoint
                // The angle is in degrees, since the code later converts it with PI/180.
                tilt = surfaceProjectionVertical.AngleWithVector(Vector.ZAxis());

                var isAngleLargerThan90 = tilt > 90;
                if (tilt > 90)
                {
                    // This folds the angle into 0–90, e.g. 120 becomes 60; the fold is remembered
                    // to flip the pivot distance.
                    tilt = 180 - tilt;
                }

                // The pivot is placed at base-level elevation so the rotated surface still meets
                // that level.
                var levelZ = baseLevel?.Elevation ?? 0; //if baseLevel is null then Z = 0
                var cos = Math.Cos(tilt * Math.PI / 180);
                // Worked example: level 0, centre Z 10, tilt 60 gives cos 0.5 and a distance of
                // -20 along the U tangent.
                var distance = (levelZ - centerPoint.Z) / cos;
                if (isAngleLargerThan90)
                    distance = -distance;

                var rotationCenterPoint =
                    centerPoint.Translate(surfaceProjectionVertical, distance) as Point;

                //Rotate surface
                surface = surface.Rotate(rotationCenterPoint, surfaceHorizontal, tilt) as Autodesk.DesignScript.Geometry.Surface;
            }

            //Create Wall
            var curvesRVT = surface.PerimeterCurves().ToList().Select(curveDyn =>
            {
                // Uses the rotated, upright perimeter when a tilt was found.
                return curveDyn.ToRevitType();
            }).ToList();

            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            // The final true argument marks the profile wall as structural.
            var wallRvt = RevitDB.Wall.Create(RevitShared.Document, curvesRVT, true);

            var baseLevelRvt = baseLevel?.InternalElement as RevitDB.Level;
            var topLevelRvt = topLevel?.InternalElement as RevitDB.Level;


            // Both offsets stay 0 unless both levels are given, and then the wall keeps its
            // default constraints.
            double baseOffset = 0;
            double topOffset = 0;

            if (baseLevelRvt != null && topLevelRvt != null)
            {
                wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_BASE_CONSTRAINT)
                    .Set(baseLevelRvt.Id);
                wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_HEIGHT_TYPE).Set(topLevelRvt.Id);

                // Example: lowest curve start at 3 with base level at 0 gives a base offset of 3.
                baseOffset = minHeight - baseLevelRvt.Elevation;
                topOffset = maxHeight - topLevelRvt.Elevation;
            }

            wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_BASE_OFFSET).Set(baseOffset);
            wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_TOP_OFFSET).Set(topOffset);


            // Regenerates so the new wall has its geometry before the slant step reads or changes
            // it.
            RevitShared.Document.Regenerate();
            TransactionManager.Instance.TransactionTaskDone();

            if (isVerticalNotParallelWithGlobalZAxis) //Tilt can be applied only is vertical is not parallel with global positive Z Axis
            {
                // Tilting Wall for value "tilt". 1. CrossSection property has to be set on Vertical, otherwise rotation does not work, e.g. if we do set Orientation earlier, the tilt wont be aplied.
                TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
                wallRvt.CrossSection = RevitDB.WallCrossSection.Vertical;
                // Converts to radians for the parameter, e.g. 30° becomes about 0.5236.
                var radTilt = tilt * Math.PI / 180;
                wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_SINGLE_SLANT_ANGLE_FROM_VERTICAL).Set(radTilt);
                RevitShared.Document.Regenerate();
                TransactionManager.Instance.TransactionTaskDone();

                // 3. Test wall orientation vs requested orientation, rotation if needed
                TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);

                var orientation = wallRvt.Orientation;
                // Each orientation component may differ from the normal by up to 0.01.
                var eps = 0.01;

                //Wall can be oriented in opposite directions (orientation x,y,z / -orientation), so test both
                if (orientation.X.AlmostEquals(surfaceVertical.X, eps) &&
                    orientation.Y.AlmostEquals(surfaceVertical.Y, eps) &&
                    orientation.Z.AlmostEquals(surfaceVertical.Z, eps)
                    ||
                    orientation.X.AlmostEquals(surfaceVertical.Reverse().X, eps) &&
                    orientation.Y.AlmostEquals(surfaceVertical.Reverse().Y, eps) &&
                    orientation.Z.AlmostEquals(surfaceVertical.Reverse().Z, eps)
                )
                {
                    //do nothing. correctly oriented
                }
                else
                {
                    //reverse orientation by reversing tilt angle
                    wallRvt.GetParameterById(RevitDB.BuiltInParameter.WALL_SINGLE_SLANT_ANGLE_FROM_VERTICAL).Set(-radTilt);
                }

                TransactionManager.Instance.TransactionTaskDone();
            }

            //Change type
            if (wallType != null)
            {
                // Looks up the type's Revit element by the wrapped type's id.
                var wallTypeId = new RevitDB.ElementId(wallType.Id);
                wallRvt.WallType = RevitShared.Document.GetElement(wallTypeId) as RevitDB.WallType;
            }

            TransactionManager.Instance.TransactionTaskDone();

            // Wraps the Revit wall as a Dynamo wall element for the graph.
            return wallRvt.ToDSType(true) as Revit.Elements.Wall;
        }
    }
}

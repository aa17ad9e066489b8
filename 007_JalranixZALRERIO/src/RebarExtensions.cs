/*
 * Turns Revit reinforcement elements (Rebar and RebarInSystem) into the program's own geometry. It
 * produces straight segments, per-bar lists of lines and arcs, solids, local and world bounding
 * blocks, a plane normal and a steel yield value. Rebar curves are read per bar position through
 * GetWCSCurves, which for shape-driven bars also applies the position and moved-bar transforms.
 * RebarInSystem curves are read once and copied to each existing position with
 * GetBarPositionTransform. Solid extraction needs a 3D view; when none is passed, a temporary
 * transaction creates one and is rolled back after the geometry is read.
 */
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalranix.ZALRERIO
{
    /// <summary>
    /// Extensions for a rebar object
    /// </summary>
    public static class RebarExtensions
    {
        /// <summary>
        /// Name given to the temporary transaction getSolids opens when the caller passes no view;
        /// that transaction is rolled back once the solids are read.
        /// </summary>
        const string strTempTransaction = "temp";
        /// <summary>
        /// Name of the 3D view created inside that temporary transaction, so the view is undone
        /// with the rollback.
        /// </summary>
        const string strTempView = "ItTmpView3D";

        /// <summary>
        /// Find straight bars
        /// </summary>
        /// <param name="rebar"> rebar</param>
        /// <returns>List of straight bars</returns>
        public static List<ItGeLineSeg3d> getIrons(this Rebar rebar)
        {
            List<ItGeLineSeg3d> curves = new List<ItGeLineSeg3d>();

            // Single layout reads bar position 0 with self-intersection adjustment on and hooks
            // and bend radii suppressed, keeping only bound Line curves whose length passes Gt(0);
            // arcs and other curve types are dropped.
            if (rebar.LayoutRule == RebarLayoutRule.Single)
            {
                var lines = GetWCSCurves(rebar, true, true, true, MultiplanarOption.IncludeOnlyPlanarCurves, 0);
                for (int i = 0; i < lines.Count; i++)
                {
                    Line line2d = lines[i] as Line;
                    if (line2d != null && line2d.IsBound && (line2d.Length).Gt(0))
                    {
                        var end0 = line2d.GetEndPoint(0).asPoint();
                        var end1 = line2d.GetEndPoint(1).asPoint();
                        curves.Add(new ItGeLineSeg3d(end0, end1));
                    }
                }
            }
            else
            {
                // Multiple layouts walk every index below NumberOfBarPositions and skip positions
                // where no bar exists; hooks are kept here (suppressHooks false) while bend radii
                // stay suppressed.
                var n = rebar.NumberOfBarPositions;
                for (var barIndex = 0; barIndex < n; barIndex++)
                {
                    if (rebar.DoesBarExistAtPosition(barIndex))
                    {
                        var lines = GetWCSCurves(rebar, true, false, true, MultiplanarOption.IncludeOnlyPlanarCurves, barIndex);
                        // Unlike the single case, curves are not filtered by type or length: each
                        // curve, an arc included, becomes a segment between its two end points.
                        foreach (var line in lines)
                        {
                            var start = line.GetEndPoint(0).asPoint();
                            var end = line.GetEndPoint(1).asPoint();
                            var lineSeg = new ItGeLineSeg3d(start, end);
                            curves.Add(lineSeg);
                        }
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Returns true with the accessor only for a non-null, shape-driven rebar whose accessor is
        /// non-null; a free-form rebar trips a debug assertion and yields false with a null
        /// accessor.
        /// </summary>
        public static bool GetShapeAccessor(this Rebar rebar, out RebarShapeDrivenAccessor rebarShapeAccessor)
        {
            rebarShapeAccessor = null;
            if (rebar.isNull())
            {
                return false;
            }
            if (!rebar.IsRebarShapeDriven())
            {
                ItDebug.assert(false, "Do not call GetShapeDrivenAccessor on a free form Rebar.");
                return false;
            }
            rebarShapeAccessor = rebar.GetShapeDrivenAccessor();
            return rebarShapeAccessor.isNotNull();
        }

        /// <summary>
        /// Find straight bars
        /// </summary>
        /// <param name="rebar"> rebar</param>
        /// <returns>List of straight bars</returns>
        public static List<ItGeLineSeg3d> getIrons(this RebarInSystem rebar)
        {
            var curves = new List<ItGeLineSeg3d>();

            // Null or invalid elements give an empty list instead of reaching the centerline
            // calls.
            if (rebar.isNull() || !rebar.isValid())
            {
                return curves;
            }
            if (rebar.LayoutRule == RebarLayoutRule.Single)
            {
                // Same filter as the Rebar overload: only bound lines whose length passes Gt(0)
                // survive; GetCenterlineCurves is called here without a position index.
                var lines = rebar.GetCenterlineCurves(true, true, true);
                for (int i = 0; i < lines.Count; i++)
                {
                    Line line2d = lines[i] as Line;
                    if (line2d != null && line2d.IsBound && (line2d.Length).Gt(0))
                    {
                        var end0 = line2d.GetEndPoint(0).asPoint();
                        var end1 = line2d.GetEndPoint(1).asPoint();
                        curves.Add(new ItGeLineSeg3d(end0, end1));
                    }
                }
            }
            else
            {
                // The centerline is fetched once, with hooks kept and bend radii suppressed, then
                // copied to every existing position by that position's transform; three existing
                // positions and two curves give six segments.
                var lines = rebar.GetCenterlineCurves(true, false, true);
                var barPositionIndex = rebar.NumberOfBarPositions;
                for (var barIndex = 0; barIndex < barPositionIndex; barIndex++)
                {
                    if (rebar.DoesBarExistAtPosition(barIndex))
                    {
                        Transform moveTransform = rebar.GetBarPositionTransform(barIndex);
                        foreach (var line in lines)
                        {
                            var tfLine = line.CreateTransformed(moveTransform);
                            var start = tfLine.GetEndPoint(0).asPoint();
                            var end = tfLine.GetEndPoint(1).asPoint();
                            var lineSeg = new ItGeLineSeg3d(start, end);
                            curves.Add(lineSeg);
                        }
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Get bar segments
        /// </summary>
        /// <param name="rebar">rebar</param>
        /// <param name="mode">mode</param>
        /// <param name="skipUnsupported">skipUnsupported</param>
        /// <returns>bar segments</returns>
        public static List<List<ItGeCurve3d>> getIronSets(this Rebar rebar, out bool isInvalidGeometry, RebarMode mode = RebarMode.Rebar, bool skipUnsupported = false)
        {
            // The flag is reset here and only ever set to true by GetBarSegments, so one
            // unsupported bar at any position marks the whole result.
            isInvalidGeometry = false;
            var results = new List<List<ItGeCurve3d>>();
            if (rebar.isNull())
            {
                return results;
            }

            // mode maps onto the three centerline flags: BarOnly turns on self-intersection
            // adjustment, Rebar suppresses both hooks and bend radii, and any other mode leaves
            // all three off.
            var adjustForSelfIntersection = mode == RebarMode.BarOnly;
            var supressHooks = mode == RebarMode.Rebar;
            var supressBendingRadius = mode == RebarMode.Rebar;
            if (rebar.LayoutRule == RebarLayoutRule.Single)
            {
                // A single-layout bar yields exactly one inner list, even when it is empty because
                // skipUnsupported dropped its curves.
                var curves = GetBarSegments(rebar, 0, ref isInvalidGeometry, skipUnsupported, adjustForSelfIntersection, supressHooks, supressBendingRadius);
                results.Add(curves);
                return results;
            }

            var quantity = rebar.NumberOfBarPositions;

            // One inner list per existing position, in position order; missing positions leave no
            // entry, so list indexes need not match bar position indexes.
            for (var barIndex = 0; barIndex < quantity; barIndex++)
            {
                if (rebar.DoesBarExistAtPosition(barIndex))
                {
                    var curves = GetBarSegments(rebar, barIndex, ref isInvalidGeometry, skipUnsupported, adjustForSelfIntersection, supressHooks, supressBendingRadius);
                    results.Add(curves);
                }
            }

            return results;
        }

        /// <summary>
        /// Builds one bar's curves at the given position in world coordinates, using GetWCSCurves
        /// with all multiplanar curves included, and converts Revit lines and arcs to ItGe segments
        /// and three-point arcs.
        /// </summary>
        private static List<ItGeCurve3d> GetBarSegments(Rebar rebar, int barIndex, ref bool isInvalidGeometry, bool skipUnsupported, bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius)
        {
            var curves = new List<ItGeCurve3d>();
            if (rebar.isNull())
            {
                return curves;
            }
            var wcscurves = GetWCSCurves(rebar, adjustForSelfIntersection, suppressHooks, suppressBendRadius, MultiplanarOption.IncludeAllMultiplanarCurves, barIndex);
            // Any curve that is neither a Line nor an Arc makes the whole bar unsupported: the
            // flag is raised and the bar is either dropped (skipUnsupported) or replaced by one
            // straight substitute.
            var nonlinearCurveExists = wcscurves.Where((Curve c) => !(c is Line) && !(c is Autodesk.Revit.DB.Arc)).any();
            if (nonlinearCurveExists)
            {
                isInvalidGeometry = true;
                if (skipUnsupported)
                {
                    return curves;
                }

                return GetBendedRebarAsStraightBar(rebar, wcscurves);
            }
            foreach (var curve in wcscurves)
            {
                // Null curves and curves whose length fails Gt(0) are skipped before conversion.
                if (curve != null && (curve.Length).Gt(0))
                {
                    var line2d = curve as Line;
                    var line2dArc = curve as Arc;
                    if (line2d != null)
                    {
                        curves.Add(GetLineSeg(line2d));
                    }
                    else if (line2dArc != null)
                    {
                        curves.Add(GetCircArc(line2dArc));
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Replaces a bar with one straight segment of equal total length, starting at the first
        /// curve's start point and running along GetSubstituteDirection; curves of 1.2 and 0.8 give
        /// a 2.0-long segment from that point. A null rebar or empty curve list gives an empty
        /// list.
        /// </summary>
        private static List<ItGeCurve3d> GetBendedRebarAsStraightBar(Rebar rebar, IList<Curve> curves)
        {
            if (rebar.isNull() || curves.none())
            {
                return new List<ItGeCurve3d>();
            }

            var rebarLength = curves.Sum(curve => curve.Length);

            var origin = curves.First().GetEndPoint(0).asPoint();

            var direction = GetSubstituteDirection(rebar);

            var segment = new ItGeLineSeg3d(origin, origin + direction * rebarLength);

            return new List<ItGeCurve3d> { segment };
        }

        /// <summary>
        /// Direction for the substitute bar: the X axis mapped through the ecs matrix of the
        /// rebar's assembly, or the plain X axis when the rebar is null, getAssembly returns null
        /// or ecs yields null.
        /// </summary>
        private static ItGeVector3d GetSubstituteDirection(Rebar rebar)
        {
            if (rebar.isNull())
            {
                return ItGeVector3d.kXAxis;
            }

            var assembly = rebar.getAssembly();
            var ecs = assembly?.ecs() ?? ItGeMatrix3d.kIdentity;
            return ecs * ItGeVector3d.kXAxis;
        }

        /// <summary>
        /// Rebuilds a Revit arc as a three-point arc through its points at normalized parameters 0,
        /// 0.5 and 1, so start, middle and end fix the radius and sweep.
        /// </summary>
        private static ItGeCircArc3d GetCircArc(Arc curve)
        {
            var middle = curve.Evaluate(0.5, true).asPoint();
            var start = curve.Evaluate(0, true).asPoint();
            var end = curve.Evaluate(1, true).asPoint();
            return new ItGeCircArc3d(start, middle, end);
        }

        /// <summary>
        /// Copies a Revit line's end points into an ItGe segment running from end point 0 to end
        /// point 1.
        /// </summary>
        private static ItGeLineSeg3d GetLineSeg(Line curve)
        {
            var start = curve.GetEndPoint(0).asPoint();
            var end = curve.GetEndPoint(1).asPoint();
            return new ItGeLineSeg3d(start, end);
        }

        /// <summary>
        /// Get bar segments
        /// </summary>
        /// <param name="rebar">rebar</param>
        /// <param name="mode">mode</param>
        /// <returns>bar segments</returns>
        public static List<List<ItGeCurve3d>> getIronSets(this RebarInSystem rebar, RebarMode mode = RebarMode.Rebar)
        {
            var results = new List<List<ItGeCurve3d>>();

            // Only Rebar mode changes anything here: it suppresses hooks and bend radii, while
            // self-intersection adjustment is always requested and BarOnly behaves like any other
            // mode.
            var supressBendingRadius = mode == RebarMode.Rebar;
            var supressHooks = mode == RebarMode.Rebar;
            if (rebar.isNull() || !rebar.isValid())
            {
                return results;
            }

            if (rebar.LayoutRule == RebarLayoutRule.Single)
            {
                var curves = new List<ItGeCurve3d>();
                var lines = rebar.GetCenterlineCurves(true, supressBendingRadius, supressHooks);
                foreach (var curve in lines)
                {
                    // Lines and arcs with a length that passes Gt(0) are kept; other curve types
                    // are dropped without any flag, unlike the Rebar overload.
                    if (curve != null && (curve.Length).Gt(0))
                    {
                        Line line2d = curve as Line;
                        Arc line2dArc = curve as Arc;
                        if (line2d != null)
                        {
                            curves.Add(GetLineSeg(line2d));
                        }

                        if (line2dArc != null)
                        {
                            curves.Add(GetCircArc(line2dArc));
                        }
                    }
                }

                // An empty curve list is not added, so a bar with no usable curves yields an empty
                // outer list.
                if (curves.any())
                {
                    results.Add(curves);
                }

                return results;
            }
            else
            {
                // As in getIrons, one centerline is fetched and moved to each existing position;
                // no length check is applied to the moved curves.
                var lines = rebar.GetCenterlineCurves(true, supressBendingRadius, supressHooks);
                var barPositionIndex = rebar.NumberOfBarPositions;
                for (var barIndex = 0; barIndex < barPositionIndex; barIndex++)
                {
                    if (rebar.DoesBarExistAtPosition(barIndex))
                    {
                        var curves = new List<ItGeCurve3d>();

                        Transform moveTransform = rebar.GetBarPositionTransform(barIndex);
                        foreach (var tempLine in lines)
                        {
                            var curve = tempLine.CreateTransformed(moveTransform);
                            Line line2d = curve as Line;
                            Arc line2dArc = curve as Arc;
                            if (line2d != null)
                            {
                                curves.Add(GetLineSeg(line2d));
                            }

                            if (line2dArc != null)
                            {
                                curves.Add(GetCircArc(line2dArc));
                            }
                        }

                        // Positions whose moved curves contain no line or arc are left out of the
                        // result.
                        if (curves.any())
                        {
                            results.Add(curves);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Calculates Rebar Solids
        /// </summary>
        /// <param name="rebar">rebar</param>
        /// <param name="view3D">3D view to use (optional)</param>
        /// <returns>Solids</returns>
        public static List<Solid> getSolids(this Rebar rebar, View3D view3D = null)
        {
            // Without a view the method opens a temporary transaction, creates the view inside it
            // and rolls it back at the end; with a caller's view no transaction is opened and
            // nothing is rolled back.
            var isTempView = view3D == null;
            using (ItTransaction trans = isTempView ? ItTransactionManager.Instance.start(rebar.Document, strTempTransaction) : null)
            {
                if (view3D == null)
                {
                    view3D = rebar.Document.create3DView(strTempView);
                    // The rebar category is made visible in the temporary view and Fine detail is
                    // set before the geometry is read through that view.
                    view3D.SetCategoryHidden(CategoryExtensions.getCategory(BuiltInCategory.OST_Rebar, rebar.Document).Id, false);
                    view3D.DetailLevel = ViewDetailLevel.Fine;
                }

                // Regeneration runs before get_Geometry so the element's geometry reflects the new
                // view and any pending changes.
                rebar.Document.regenerate();
                Options options = new Options
                {
                    ComputeReferences = false,
                    View = view3D
                };

                GeometryElement geoElement = rebar.get_Geometry(options);
                // Only Solid objects that pass isValid are kept, and the list is built before the
                // rollback runs.
                var solidList = geoElement.OfType<Solid>().Where(solid => solid.isValid()).ToList();
                trans?.rollback();
                return solidList;
            }
        }

        /// <summary>
        /// Calculates Rebar Solids
        /// </summary>
        /// <param name="rebarInSystem">rebarInSystem</param>
        /// <param name="view3D">3D view to use (optional)</param>
        /// <returns>Solids</returns>
        public static List<Solid> getSolids(this RebarInSystem rebarInSystem, View3D view3D = null)
        {
            // The owning system must be an AreaReinforcement; for any other owner an empty list is
            // returned before any transaction is opened.
            var areaReinforcement = rebarInSystem.Document.GetElement(rebarInSystem.SystemId) as AreaReinforcement;
            if (areaReinforcement == null)
            {
                return new List<Solid>();
            }
            var isTempView = view3D == null;
            // From here the steps mirror the Rebar overload: temporary transaction and view only
            // when no view is passed, regeneration, valid solids only, then rollback.
            using (ItTransaction trans = isTempView ? ItTransactionManager.Instance.start(rebarInSystem.Document, strTempTransaction) : null)
            {
                if (view3D == null)
                {
                    view3D = rebarInSystem.Document.create3DView(strTempView);
                    view3D.SetCategoryHidden(CategoryExtensions.getCategory(BuiltInCategory.OST_Rebar, rebarInSystem.Document).Id, false);
                    view3D.DetailLevel = ViewDetailLevel.Fine;
                }

                rebarInSystem.Document.regenerate();
                Options options = new Options
                {
                    ComputeReferences = false,
                    View = view3D
                };

                GeometryElement geoElement = rebarInSystem.get_Geometry(options);
                var solidList = geoElement.OfType<Solid>().Where(solid => solid.isValid()).ToList();
                trans?.rollback();
                return solidList;
            }
        }

        /// <summary>
        /// Bounding block that encompass the Rebar in the local coordinates
        /// </summary>
        /// <param name="matWorldToHost">Transform from host coordinates (assembly coordinates) to world coordinates</param>
        /// <returns>Bounding block or empty block if matWorldToHost is not valid</returns>
        public static ItGeBoundBlock3d getLocalExtents(this Rebar rebar, ItGeMatrix3d matWorldToHost)
        {
            return getLocalExtentsImp(rebar, matWorldToHost);
        }

        /// <summary>
        /// Same computation as the Rebar overload; the shared implementation takes a dynamic
        /// argument, so its member calls are resolved at run time for both element types.
        /// </summary>
        public static ItGeBoundBlock3d getLocalExtents(this RebarInSystem rebar, ItGeMatrix3d matWorldToHost)
        {
            return getLocalExtentsImp(rebar, matWorldToHost);
        }
        /// <summary>
        /// Bounding block that encompass the Rebar in the local coordinates
        /// </summary>
        /// <param name="matWorldToHost">Transform from host coordinates (assembly coordinates) to world coordinates</param>
        /// <returns>Bounding block or empty block if matWorldToHost is not valid</returns>
        private static ItGeBoundBlock3d getLocalExtentsImp(dynamic rebar, ItGeMatrix3d matWorldToHost)
        {
            // Collects the centerlines of the first and last bars actually laid out and passes
            // them to the curve-list getLocalExtents; intermediate bars are not added. The first
            // centerline keeps hooks and bend radii and has no self-intersection adjustment.
            List<Curve> rebarcurves = new List<Curve>();
            IList<Curve> first = rebar.GetCenterlineCurves(false, false, false);
            int barPositionIndex = rebar.NumberOfBarPositions;
            // Only a Rebar with a non-single layout honors IncludeFirstBar and IncludeLastBar; for
            // a RebarInSystem the type test is false, so positions 0 and NumberOfBarPositions
            // minus 1 are used.
            var rebarMultiple = rebar is Rebar && rebar.LayoutRule != RebarLayoutRule.Single;
            // When the first bar is excluded and more than one position exists, the first
            // centerline is moved by the transform of position 1, the first bar present.
            if (rebarMultiple && (!rebar.IncludeFirstBar && barPositionIndex > 1))
            {
                Transform moveTransform = rebar.GetBarPositionTransform(1);
                CurveLoop loopin = CurveLoop.Create(first);
                CurveLoop loopOut = CurveLoop.CreateViaTransform(loopin, moveTransform);
                rebarcurves.AddRange(loopOut);
            }
            else
            {
                rebarcurves.AddRange(first);
            }

            // A second bar is added only when Quantity is above 1; its index is the last position,
            // or the one before it when the last bar is excluded, so 5 positions with
            // IncludeLastBar false use position 3.
            if (rebar.Quantity > 1)
            {
                int lastIndex = rebar.NumberOfBarPositions - 1;
                if (rebarMultiple && !rebar.IncludeLastBar)
                {
                    lastIndex--;
                }
                Transform moveTransform = rebar.GetBarPositionTransform(lastIndex);
                CurveLoop loopin = CurveLoop.Create(first);
                CurveLoop loopOut = CurveLoop.CreateViaTransform(loopin, moveTransform);
                rebarcurves.AddRange(loopOut);
            }
            return rebarcurves.getLocalExtents(matWorldToHost);
        }

        /// <summary>
        /// Bounding block that encompass the Rebar in the local coordinates
        /// </summary>
        /// <param name="rebarList">Rebar list</param>
        /// <param name="matWorldToHost">Transform from host coordinates (assembly coordinates) to world coordinates</param>
        /// <returns>Bounding block or empty block if matWorldToHost is not valid</returns>
        public static ItGeBoundBlock3d getLocalExtents(this IEnumerable<Rebar> rebarList, ItGeMatrix3d matWorldToHost)
        {
            // The first rebar's block is reused as the accumulator and extended by the min and max
            // points of every block, its own included, before being returned.
            var boundBlock = rebarList.Select(r => r.getLocalExtents(matWorldToHost)).ToList();
            var resultBlock = boundBlock.FirstOrDefault();
            foreach (var block in boundBlock)
            {
                resultBlock.extend(block.minPoint);
                resultBlock.extend(block.maxPoint);
            }
            return resultBlock;
        }


        /// <summary>
        /// Bounding block that encompass the Rebar in the world coordinates
        /// </summary>
        /// <param name="rebarInSystem">rebarInSystem</param>
        /// <param name="matWorldToHost">matWorldToHost</param>
        public static ItGeBoundBlock3d getWorldExtents(this RebarInSystem rebarInSystem, ItGeMatrix3d matWorldToHost)
        {
            // Returns null when matWorldToHost is null, and also when there are no centerline
            // curves, Quantity is 1 or less, the inverse is null, or no RebarBarType is found.
            ItGeBoundBlock3d boundBlock = null;
            if (matWorldToHost.isNull())
            {
                return boundBlock;
            }
            // Each bar curve is moved by the inverse of matWorldToHost before measuring, and the
            // finished block is moved by matWorldToHost at the end.
            ItGeMatrix3d matHostToWorld = matWorldToHost.inverse();

            Transform tr = matHostToWorld.isNotNull() ? matHostToWorld.asTransform() : null;
            // Only lines[0] is used, read with self-intersection adjustment on, hooks suppressed
            // and bend radii kept.
            IList<Curve> lines = rebarInSystem.GetCenterlineCurves(true, true, false);
            if (lines.any() && rebarInSystem.Quantity > 1 && tr.isNotNull())
            {
                Line axis = rebarInSystem.GetDistributionPath();
                // Bars are spread evenly along the distribution path: the step is the path vector
                // divided by Quantity minus 1, so a 3.0-long path with Quantity 4 gives bars at 0,
                // 1, 2 and 3. The Quantity check above keeps this divisor above zero.
                var vstep = (axis.GetEndPoint(1) - axis.GetEndPoint(0)).asVector() / (rebarInSystem.Quantity - 1);
                RebarBarType type = rebarInSystem.Document.GetElement(rebarInSystem.GetTypeId()) as RebarBarType;
                for (int i = 0; i < rebarInSystem.Quantity; ++i)
                {
                    // Bar 0 uses the original curve; each later bar is a copy translated by i
                    // steps.
                    Curve moved = (i == 0) ? lines[0] : lines[0].CreateTransformed(ItGeMatrix3d.translation(vstep * i).asTransform());
                    ItDebug.assert(moved is Line, "only linear segments of the rebar are supported");
                    if (moved.isNotNull() && type.isNotNull())
                    {
                        Curve host = moved.CreateTransformed(tr);
                        XYZ begin = host.Evaluate(0, true);
                        XYZ end = host.Evaluate(1, true);
                        // v points from the end toward the begin point and serves as the normal of
                        // the two end circles, reversed at the far end.
                        var v = (begin - end).Normalize();

                        // Each end is represented by a circle of radius BarModelDiameter / 2 lying
                        // across the bar axis, so the block covers the bar's thickness and not
                        // just its centerline.
                        ItGeCircArc3d circ1 = new ItGeCircArc3d(begin.asPoint(), v.asVector(), type.BarModelDiameter / 2);
                        ItGeCircArc3d circ2 = new ItGeCircArc3d(end.asPoint(), -v.asVector(), type.BarModelDiameter / 2);

                        var boundBlock1 = circ1.boundBlock();
                        var boundBlock2 = circ2.boundBlock();
                        // The first bar seeds the block from its first circle; every later corner
                        // extends it.
                        if (boundBlock.isNull())
                        {
                            boundBlock = new ItGeBoundBlock3d(boundBlock1);
                        }
                        else
                        {
                            boundBlock.extend(boundBlock1.minPoint);
                            boundBlock.extend(boundBlock1.maxPoint);
                        }
                        boundBlock.extend(boundBlock2.minPoint);
                        boundBlock.extend(boundBlock2.maxPoint);
                    }
                }
            }
            if (boundBlock.isNotNull())
            {
                boundBlock.setToBox(false);
                boundBlock.transformBy(matWorldToHost);
            }
            return boundBlock;
        }
        /// <summary>
        /// Get a value of the rebar steel quality
        /// </summary>
        /// <param name="rebar">rebar</param>
        /// <param name="defValue">a default quality value</param>
        /// <returns>a value of the rebar steel quality</returns>
        public static double GetSteelQuality(this Rebar rebar, double defValue)
        {
            var barTypeId = rebar.GetTypeId();
            var barType = rebar.Document.GetElement(barTypeId) as RebarBarType;
            return GetSteelQuality(barType, defValue);
        }
        /// <summary>
        /// Get a value of the rebar steel quality
        /// </summary>
        /// <param name="rebar">rebar</param>
        /// <param name="defValue">a default quality value</param>
        /// <returns>a value of the rebar steel quality</returns>
        public static double GetSteelQuality(this RebarInSystem rebar, double defValue)
        {
            var barTypeId = rebar.GetTypeId();
            var barType = rebar.Document.GetElement(barTypeId) as RebarBarType;
            return GetSteelQuality(barType, defValue);
        }

        /// <summary>
        /// The material comes from the bar type's REBAR_MATERIAL_PARAM; a parameter with no value
        /// or an invalid id returns defValue, otherwise the material's minimum yield stress is read
        /// with defValue passed along.
        /// </summary>
        public static double GetSteelQuality(this RebarBarType barType, double defValue)
        {
            var qualityParam = barType.get_Parameter(BuiltInParameter.REBAR_MATERIAL_PARAM);
            if (!qualityParam.HasValue)
            {
                return defValue;
            }

            var materialId = qualityParam.AsElementId();
            if (materialId.isInvalid())
            {
                return defValue;
            }

            var material = barType.Document.GetElement(materialId) as Material;
            return material.GetMinimumYieldStress(defValue);
        }
        /// <summary>
        /// Returns normal vector of the rebar
        /// </summary>
        public static ItGeVector3d GetNormal(this Rebar rebar)
        {
            // A free-form rebar, or one for which GetShapeAccessor fails, returns kOrigin.
            if (rebar.IsRebarFreeForm())
            {
                return ItGeVector3d.kOrigin;
            }

            if (!rebar.GetShapeAccessor(out var shapeAccessor))
            {
                return ItGeVector3d.kOrigin;
            }

            // The normal is the cross product of the distribution path direction and the first
            // straight segment of bar position 0; a path along X and a bar along Y give a normal
            // along Z.
            var curveDirection = shapeAccessor.GetDistributionPath()?.Direction?.asVector();
            var curves = rebar.GetCenterlineCurves(true, true, true,
                MultiplanarOption.IncludeOnlyPlanarCurves, 0);
            ItGeVector3d barDirection = null;
            foreach (var curve in curves)
            {
                if (curve is Line segment)
                {
                    barDirection = segment.Direction.asVector();
                    break;
                }
            }
            ItGeVector3d normal = null;
            if (curveDirection.isNotNull() && barDirection.isNotNull())
            {
                normal = curveDirection.crossProduct(barDirection);
            }

            // When either direction is missing or the cross product equals kOrigin, as with
            // parallel directions, the accessor's own Normal is used instead.
            if (normal.isNull() || normal == ItGeVector3d.kOrigin)
            {
                normal = shapeAccessor.Normal.asVector();
            }
            return normal;
        }
        /// <summary>
        /// Gets the curves of the rebar in world coordinates
        /// </summary>
        public static IList<Curve> GetWCSCurves(this Rebar rebar, bool adjustForSelfIntersection, bool suppressHooks, bool supressBendingRadius, MultiplanarOption option, int barPositionIndex)
        {
            // A null rebar gives an empty list, and free-form rebars return the centerline curves
            // for the position without any transform.
            IList<Curve> curves = new List<Curve>();
            if (rebar is null)
            {
                return curves;
            }
            curves = rebar.GetCenterlineCurves(adjustForSelfIntersection, suppressHooks, supressBendingRadius, option, barPositionIndex);
            if (!rebar.IsRebarShapeDriven())
            {
                return curves;
            }

            var accessor = rebar.GetShapeDrivenAccessor();
            // The accessor's position transform is applied first and the moved-bar transform
            // second, since a Revit Transform product applies its right operand first.
            var wcsTransform = rebar.GetMovedBarTransform(barPositionIndex) * accessor.GetBarPositionTransform(barPositionIndex);
            for (var index = 0; index < curves.Count; index++)
            {
                // Curves are replaced by index in the list returned by GetCenterlineCurves instead
                // of being copied into a new list.
                curves[index] = curves[index].CreateTransformed(wcsTransform);
            }

            return curves;
        }
    }
}

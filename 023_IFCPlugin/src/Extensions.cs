/*
 * Converts geometry between Advance Steel types (Matrix3d, Point3d, Vector3d, Polyline3d) and
 * IFC2X3 placement, point, direction and curve entities, and adds a few database queries used
 * during export. The placement conversions pair up: ToIfcAxis2Placement3D and Set write a matrix's
 * origin, Z axis and X axis into an IFC placement, and ToMatrix3D rebuilds the Y axis from Z and
 * the reference direction. ToMatrix3D_Complete walks the PlacementRelTo chain to get a world
 * matrix. GetIfcCurve turns a polyline into a circle, a 2D polyline or a composite curve of
 * trimmed lines and arcs, depending on its vertex information. The remaining methods read ids,
 * shortening features, numbering status and compound beam members from the Advance Steel database.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using IFC2X3;

namespace IFCPlugin
{
    public static class Extensions
    {
        #region IfcObjectPlacement
        /// <summary>
        /// Wraps ToIfcAxis2Placement3D in a local placement with no PlacementRelTo, so the result
        /// is positioned directly in world coordinates rather than relative to a parent placement.
        /// </summary>
        public static IfcLocalPlacement ToIfcObjectPlacement(this Matrix3d mat)
        {
            return new IfcLocalPlacement()
            {
                PlacementRelTo = null,
                RelativePlacement = new IfcAxis2Placement()
                {
                    AIfcAxis2Placement3D = ToIfcAxis2Placement3D(mat)
                }
            };
        }
        
        /// <summary>
        /// Stores only the matrix origin, Z axis and X axis, since an IFC 3D axis placement derives
        /// its Y axis from the other two. A zero-length Z or X axis is replaced by the world Z or X
        /// axis, so the entity never gets a zero direction.
        /// </summary>
        public static IfcAxis2Placement3D ToIfcAxis2Placement3D(this Matrix3d mat)
        {
            mat.GetCoordSystem(out Point3d pPointLoc, out Vector3d vecX, out Vector3d vecY, out Vector3d vecZ);
            if (vecZ.IsZeroLength())
                vecZ = Vector3d.kZAxis;
            if (vecX.IsZeroLength())
                vecX = Vector3d.kXAxis;
            IfcCartesianPoint ifcPoint = new IfcCartesianPoint(pPointLoc.x, pPointLoc.y, pPointLoc.z);
            IfcDirection ifcZAxis = vecZ.ToIfcDirection();
            IfcDirection ifcXAxis = vecX.ToIfcDirection();
            return new IfcAxis2Placement3D(ifcPoint, ifcZAxis, ifcXAxis);
        }

        /// <summary>
        /// Describes the line by one point on it and its direction only; the line's start and end
        /// are not kept.
        /// </summary>
        public static IfcAxis1Placement ToIfcAxis1Placement(this Line3d line)
        {
            return new IfcAxis1Placement
            {
                Location = line.PointOnLine.ToIfcCartesianPoint(),
                Axis = line.Direction.ToIfcDirection()
            };
        }

        /// <summary>
        /// Converts only a local placement, and only its own relative placement: PlacementRelTo is
        /// ignored, so the matrix is relative to the parent. Any other placement kind gives null.
        /// </summary>
        public static Matrix3d ToMatrix3D(this IfcObjectPlacement placement)
        {
            Matrix3d mat3d = null;
            if (placement is IfcLocalPlacement)
            {
                mat3d = (placement as IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D.ToMatrix3D();
            }
            return mat3d;
        }
        /// <summary>
        /// Composes parent and local matrices as relTo * local, where relTo is the complete matrix
        /// of the whole PlacementRelTo chain. A placement without a parent keeps its local matrix.
        /// </summary>
        public static Matrix3d ToMatrix3D_Complete(this IfcObjectPlacement placement)
        {
            Matrix3d mat3d = null;
            if (placement is IfcLocalPlacement)
            {
                var plc = placement as IfcLocalPlacement;
                // The parent chain is resolved first by recursion. A parent that is not a local
                // placement yields null and is then treated as absent, so composition stops there.
                var relTo = plc.PlacementRelTo?.ToMatrix3D_Complete();
                mat3d = plc.RelativePlacement.AIfcAxis2Placement3D.ToMatrix3D();
                if (relTo != null)
                    mat3d = relTo * mat3d;
            }
            return mat3d;
        }

        /// <summary>
        /// Location, Axis and RefDirection must all be set and hold three entries each, because the
        /// code indexes [0] to [2] directly.
        /// </summary>
        public static Matrix3d ToMatrix3D(this IfcAxis2Placement3D placement3d)
        {
            var pBase = new Point3d((double)placement3d.Location.Coordinates[0], (double)placement3d.Location.Coordinates[1], (double)placement3d.Location.Coordinates[2]);
            var vecZAxis = new Vector3d((double)placement3d.Axis.DirectionRatios[0], (double)placement3d.Axis.DirectionRatios[1], (double)placement3d.Axis.DirectionRatios[2]);
            var vecRef = new Vector3d((double)placement3d.RefDirection.DirectionRatios[0], (double)placement3d.RefDirection.DirectionRatios[1], (double)placement3d.RefDirection.DirectionRatios[2]);
            // Both directions are normalized, so stored ratios of any length, e.g. (0,0,5), give
            // unit axes.
            vecRef.Normalize();
            vecZAxis.Normalize();


            // Z × Ref gives the Y axis of a right-handed system, e.g. Z=(0,0,1) and Ref=(1,0,0)
            // give (0,1,0). Despite its name, vecXAxis is passed to SetCoordSystem as the second
            // axis, and vecRef is the X axis.
            var vecXAxis = vecZAxis.CrossProduct(vecRef);

            Matrix3d mat = new Matrix3d();
            mat.SetCoordSystem(pBase, vecRef, vecXAxis, vecZAxis);



            return mat;
        }

        /// <summary>
        /// Overwrites the entries of the existing location and direction lists in place rather than
        /// creating new entities. Any object referring to the same placement sees the change. The
        /// lists must already hold three entries. Y is not stored, and placements of other kinds
        /// are left untouched.
        /// </summary>
        public static void Set(this IfcObjectPlacement placement, Matrix3d mat)
        {
            if (placement is IfcLocalPlacement)
            {
                var placement3d = (placement as IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D;
                mat.GetCoordSystem(out Point3d pBase, out Vector3d vecX, out Vector3d vecY, out Vector3d vecZ);
                placement3d.Location.Coordinates[0] = (IfcLengthMeasure)pBase.x;
                placement3d.Location.Coordinates[1] = (IfcLengthMeasure)pBase.y;
                placement3d.Location.Coordinates[2] = (IfcLengthMeasure)pBase.z;
                placement3d.Axis.DirectionRatios[0] = vecZ.x;
                placement3d.Axis.DirectionRatios[1] = vecZ.y;
                placement3d.Axis.DirectionRatios[2] = vecZ.z;
                placement3d.RefDirection.DirectionRatios[0] = vecX.x;
                placement3d.RefDirection.DirectionRatios[1] = vecX.y;
                placement3d.RefDirection.DirectionRatios[2] = vecX.z;
            }
        }


        /// <summary>
        /// Returns only the Z component of the matrix origin, e.g. a matrix translated by
        /// (0,0,3000) gives 3000, whatever its rotation.
        /// </summary>
        public static double ToZElevation(this Matrix3d mat)
        {
            mat.GetCoordSystem(out Point3d pBase, out Vector3d vecX, out Vector3d vecY, out Vector3d vecZ);
            return pBase.z;
        }

        #endregion
        /// <summary>
        /// Copies the components as they are, without normalizing.
        /// </summary>
        public static IfcDirection ToIfcDirection(this Vector3d vec)
        {
            return new IfcDirection(vec.x, vec.y, vec.z);
        }
        /// <summary>
        /// Drops the Z component to give a 2D direction, as used for the profile curves built in
        /// GetIfcCircle and GetIfcCurve.
        /// </summary>
        public static IfcDirection ToIfcDirection2D(this Vector3d vec)
        {
            return new IfcDirection(vec.x, vec.y);
        }
        public static IfcCartesianPoint ToIfcCartesianPoint(this Point2d pt)
        {
            return new IfcCartesianPoint(pt.x, pt.y);
        }
        public static IfcCartesianPoint ToIfcCartesianPoint(this Point3d pt)
        {
            return new IfcCartesianPoint(pt.x, pt.y, pt.z);
        }
        /// <summary>
        /// Keeps the input order; an empty array gives an empty list.
        /// </summary>
        public static List<IfcCartesianPoint> ToIfcCartesianPoints(this Point3d[] pts)
        {
            var ifcPts = new List<IfcCartesianPoint>();
            foreach (var pt in pts)
            {
                ifcPts.Add(pt.ToIfcCartesianPoint());
            }

            return ifcPts;
        }
        /// <summary>
        /// Drops Z; the 2D profile points in GetIfcCurve and ToIfcPolyline2d come from here.
        /// </summary>
        public static IfcCartesianPoint ToIfcCartesianPoint2D(this Point3d pt)
        {
            return new IfcCartesianPoint(pt.x, pt.y);
        }

        /// <summary>
        /// Expects three coordinates; a two-coordinate point would fail at Coordinates[2].
        /// </summary>
        public static Point3d ToPoint3D(this IfcCartesianPoint pt)
        {
            return new Point3d((double)pt.Coordinates[0], (double)pt.Coordinates[1], (double)pt.Coordinates[2]);
        }

        public static Point2d ToPoint2D(this IfcCartesianPoint pt)
        {
            return new Point2d((double)pt.Coordinates[0], (double)pt.Coordinates[1]);
        }

        /// <summary>
        /// Always repeats the first vertex at the end to close the outline, so a four-vertex
        /// rectangle gives five points. Z values are kept, and an empty vertex array throws at
        /// vertices[0].
        /// </summary>
        public static IfcPolyline ToIfcPolyline(this Polyline3d polyline)
        {
            var ifcPoints = new List<IfcCartesianPoint>();
            var vertices = polyline.Vertices;
            for (int ii = 0; ii < vertices.Length; ii++)
            {
                ifcPoints.Add(vertices[ii].ToIfcCartesianPoint());
            }
            ifcPoints.Add(vertices[0].ToIfcCartesianPoint()); // close polyline
            return new IfcPolyline() { Points = ifcPoints };
        }

        /// <summary>
        /// Same as ToIfcPolyline but with 2D points, and the closing copy of the first vertex is
        /// added only when bClosed is true.
        /// </summary>
        public static IfcPolyline ToIfcPolyline2d(this Polyline3d polyline, bool bClosed = true)
        {
            var ifcPoints = new List<IfcCartesianPoint>();
            var vertices = polyline.Vertices;
            for (int ii = 0; ii < vertices.Length; ii++)
            {
                ifcPoints.Add(vertices[ii].ToIfcCartesianPoint2D());
            }
            if (bClosed)
            {
                ifcPoints.Add(vertices[0].ToIfcCartesianPoint2D()); // close polyline
            }
            return new IfcPolyline() { Points = ifcPoints };
        }
        /// <summary>
        /// Builds a 2D circle from the vertex's center and radius, with a reference direction
        /// perpendicular to its normal reduced to X and Y. GetIfcCurve uses the same circle both
        /// for a full circle and as the basis of a trimmed arc.
        /// </summary>
        public static IfcCircle GetIfcCircle(this VertexInfo vertexInfo)
        {
            var ifcCircle = new IfcCircle
            {
                Position = new IfcAxis2Placement
                {
                    Value = new IfcAxis2Placement2D
                    {
                        Location = vertexInfo.Center.ToIfcCartesianPoint2D(),
                        RefDirection = vertexInfo.Normal.GetPerpVector().ToIfcDirection2D()
                    }
                },
                Radius = (IfcPositiveLengthMeasure)vertexInfo.Radius
            };
            return ifcCircle;
        }
        /// <summary>
        /// Returns null when the polyline has no vertices, when the vertex-information count
        /// differs from the vertex count, or when any call throws, since exceptions are swallowed.
        /// A circle becomes an IfcCircle, a polyline with only straight segments a 2D IfcPolyline,
        /// and one with at least one arc a composite curve of trimmed segments.
        /// </summary>
        public static IfcCurve GetIfcCurve(this Polyline3d polyline, bool bClosed = true)
        {
            IfcCurve ifcCurve = null;
            try
            {
                var vertexCount = polyline.VertexCount;
                var vertexInfos = polyline.VertexInformation;
                if (vertexCount > 0 && vertexCount == vertexInfos.Length)
                {
                    if (polyline.IsCircle)
                    {
                        // A full circle is described completely by the first vertex's information.
                        ifcCurve = vertexInfos[0].GetIfcCircle();
                    }
                    else
                    {
                        var arcFound = false;
                        // A single arc vertex is enough to require the composite form.
                        for (int ii = 0; ii < vertexCount; ii++)
                        {
                            if (vertexInfos[ii].Type == VertexInfo.VertexInfoType.kArc)
                            {
                                arcFound = true;
                                break;
                            }
                        }
                        if (!arcFound)
                        {
                            ifcCurve = polyline.ToIfcPolyline2d(bClosed);
                        }
                        else
                        {
                            var ifcCompoCurve = new IfcCompositeCurve
                            {
                                #region Compound curve (segments)
                                Segments = new List<IfcCompositeCurveSegment>()
                            };
                            #region Settings
                            ifcCompoCurve.SelfIntersect = EbInstanceModel.LOGICAL.dbFalse;
                            #endregion
                            var vertices = polyline.Vertices;
                            // Each vertex starts a segment that ends at the next vertex, and the
                            // last vertex wraps back to vertex 0. E.g. four distinct vertices give
                            // segments 0-1, 1-2, 2-3 and 3-0 when closed, and only the first three
                            // when open.
                            for (int ii = 0; ii < vertexCount; ii++)
                            {
                                int iCurr = 0;
                                if (ii == vertexCount - 1) // last point
                                {
                                    // The closing segment is also skipped when the last vertex
                                    // already lies on the first (within 1e-10), which would
                                    // otherwise add a zero-length segment.
                                    if (vertices[ii].DistanceTo(vertices[0]) < 1e-10 || !bClosed)
                                    {
                                        continue;
                                    }
                                    iCurr = 0;
                                }
                                else
                                {
                                    iCurr = ii + 1;
                                }
                                IfcCompositeCurveSegment ifcCompoCurveSegment = new IfcCompositeCurveSegment();
                                ifcCompoCurveSegment.Transition = IfcTransitionCode.CONTINUOUS;
                                ifcCompoCurveSegment.SameSense = true;
                                #region Create edge (trimmed curve)
                                var ifcTrimCurve = new IfcTrimmedCurve();
                                // The trimming is given by the 2D start and end points, not by
                                // curve parameters.
                                ifcTrimCurve.MasterRepresentation = IfcTrimmingPreference.CARTESIAN;
                                var ifcTrimCurvePointStart = vertices[ii].ToIfcCartesianPoint2D();
                                var ifcTrimCurvePointEnd = vertices[iCurr].ToIfcCartesianPoint2D();
                                ifcTrimCurve.Trim1 = new List<IfcTrimmingSelect>();
                                IfcTrimmingSelect address1 = new IfcTrimmingSelect();
                                address1.AIfcCartesianPoint = ifcTrimCurvePointStart;
                                ifcTrimCurve.Trim1.Add(address1);
                                ifcTrimCurve.Trim2 = new List<IfcTrimmingSelect>();
                                IfcTrimmingSelect address2 = new IfcTrimmingSelect();
                                address2.AIfcCartesianPoint = ifcTrimCurvePointEnd;
                                ifcTrimCurve.Trim2.Add(address2);

                                // The vertex that starts a segment decides its type; an arc takes
                                // the circle built from that vertex's information.
                                if (vertexInfos[ii].Type == VertexInfo.VertexInfoType.kArc)
                                {
                                    ifcTrimCurve.BasisCurve = vertexInfos[ii].GetIfcCircle();
                                    // SenseAgreement is true when the arc's normal points along +Z
                                    // within the context tolerance, so the arc runs from Trim1 to
                                    // Trim2 in the circle's own direction. A normal along -Z
                                    // reverses it.
                                    ifcTrimCurve.SenseAgreement = vertexInfos[ii].Normal.IsCodirectionalTo(Vector3d.kZAxis, ContextIFC.Instance.Tol);
                                }
                                else
                                {
                                    var ifcLine = new IfcLine();
                                    ifcLine.Pnt = ifcTrimCurvePointStart;
                                    // The direction spans from start to end. ToIfcDirection2D
                                    // drops its Z part, while the magnitude is the full 3D length.
                                    var ifcLineVecDir = vertices[iCurr] - vertices[ii];
                                    #region Settings
                                    ifcTrimCurve.SenseAgreement = true;
                                    #endregion
                                    #region Vector
                                    ifcLine.Dir = new IfcVector();
                                    ifcLine.Dir.Orientation = ifcLineVecDir.ToIfcDirection2D();
                                    ifcLine.Dir.Magnitude = (IfcLengthMeasure)ifcLineVecDir.GetLength();
                                    #endregion
                                    ifcTrimCurve.BasisCurve = ifcLine;
                                }
                                #endregion
                                ifcCompoCurveSegment.ParentCurve = ifcTrimCurve;

                                ifcCompoCurve.Segments.Add(ifcCompoCurveSegment);
                                #endregion
                            }
                            ifcCurve = ifcCompoCurve;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return ifcCurve;
        }
        #region IFC2X3Files
        #region Read
        /// <summary>
        /// Returns the AsOldId value of the object's id as a 64-bit integer, the same as the
        /// ObjectId overload.
        /// </summary>
        public static long ToLongID(this FilerObject fObj)
        {
            return fObj.GetObjectId().AsOldId().ToInt64();
        }

        public static long ToLongID(this ObjectId objId)
        {
            return objId.AsOldId().ToInt64();
        }

        /// <summary>
        /// Opens each attached feature and stops at the first beam or plate shortening. An element
        /// with no features returns false without opening anything.
        /// </summary>
        public static bool HasShortening(this AtomicElement elem)
        {
            var bRet = false;
            if (elem.NumFeatures() > 0)
            {
                var ids = elem.GetFeatures();
                foreach (var id in ids)
                {
                    var obj = DatabaseManager.Open(id);
                    if (obj is BeamShortening || obj is PlateFeatShortening)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// True only for a part that is not a main part and has an assign/part id or a position
        /// number, e.g. a non-main part with a position number gives true. A main part always gives
        /// false.
        /// </summary>
        public static bool IsDiscretAccessory(this MainAlias mainAlias)
        {
            var isMainPart = mainAlias.IsMainPart;
            bool bIsAssignOrPartId = false;
            var hasPosNumber = false;
            mainAlias.GetNumberingStatus(ref bIsAssignOrPartId, ref hasPosNumber);
            return !isMainPart && (bIsAssignOrPartId || hasPosNumber);
        }

        /// <summary>
        /// Adds the ids of a compound beam's member parts to the caller's list without clearing it.
        /// Any other object adds nothing, and null members are skipped.
        /// </summary>
        public static void GetCompoundDrivensIds(this FilerObject asObject, ref List<ObjectId> drivensIds)
        {
            var asCompoundBeam = asObject as CompoundBeam;
            if (null != asCompoundBeam)
            {
                Autodesk.AdvanceSteel.ConstructionTypes.MainAlias[] drivenParts = null;
                asCompoundBeam.getCompoundElements(ref drivenParts);
                if (drivenParts != null)
                    for (int iDriven = 0; iDriven < drivenParts.Length; iDriven++)
                    {
                        if (drivenParts[iDriven] == null)
                            continue;
                        drivensIds.Add(drivenParts[iDriven].GetObjectId());
                    }
            }
        }

        #endregion
        #endregion
    }
}

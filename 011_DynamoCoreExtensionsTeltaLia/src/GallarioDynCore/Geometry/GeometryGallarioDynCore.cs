/*
 * Wraps Dynamo geometry objects with comparison and boundary queries. GeometryGallarioDynCore only
 * carries the shared rounding precision. SurfaceGallarioDynCore adds tolerance equality, an
 * openings test, conversion to one surface, and outer and inner boundary loops for each face. The
 * curve and point wrappers add equality checks. Boundary loops are built on first access of either
 * accessor and cached for the wrapper's lifetime.
 */
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DynamoCoreExtensionsTeltaLia.GallarioDynCore.Geometry
{
    public class GeometryGallarioDynCore<T> : BaseGallarioDynCore<T>
    where T : Autodesk.DesignScript.Geometry.Geometry
    {
        /// <summary>
        /// Number of digits passed to AlmostEquals when comparing area and perimeter.
        /// </summary>
        public const int RoundPrecision = 5;

        public GeometryGallarioDynCore(T geometry) : base(geometry)
        {
        }
    }

    public class SurfaceGallarioDynCore<T> : GeometryGallarioDynCore<T>
        where T : Surface
    {
        public SurfaceGallarioDynCore(T surface) : base(surface)
        {
            _innerPerimeterCurves = null;
            _outerPerimeterCurves = null;
        }

        #region Methods

        /// <summary>
        /// Compares area, perimeter and min max bounding box points
        /// </summary>
        public bool IsAlmostEqualTo(Surface otherSurface)
        {
            if (otherSurface == null)
                return false;

            // Single & rather than && evaluates all four comparisons even after one fails; the
            // surfaces are equal only when area, perimeter and both bounding-box corners all
            // agree.
            return Item.Area.AlmostEquals(otherSurface.Area, RoundPrecision) &
                   Item.Perimeter.AlmostEquals(otherSurface.Perimeter, RoundPrecision) &
                   Item.BoundingBox.MaxPoint.IsAlmostEqualTo(otherSurface.BoundingBox.MaxPoint) &
                   Item.BoundingBox.MinPoint.IsAlmostEqualTo(otherSurface.BoundingBox.MinPoint);
        }

        /// <summary>
        /// Joins the surface alone into a PolySurface so its free edge loops can be read; one loop
        /// is just the outer boundary, two or more mean holes. Each read recomputes this.
        /// </summary>
        public bool HasOpenings => PolySurface.ByJoinedSurfaces(new List<Surface>() { Item }).UnconnectedBoundaries().Length > 1;

        public Surface GetSingleSurface()
        {
            // Multi-face inputs are exploded and accepted only if they yield exactly one piece;
            // any other Surface type is returned unchanged.
            if (Item is PolySurface || Item is NurbsSurface)
            {
                var surfaces = Item.Explode();
                if (surfaces.Length != 1)
                {
                    throw new Exception("The surface is not transferable into a single Surface.");
                }

                return surfaces[0] as Surface;
            }

            return Item;
        }
        #endregion Methods

        #region Accessors

        /// <summary>
        /// The largest PolyCurve
        /// </summary>
        public IReadOnlyList<PolyCurve> OuterPerimeterCurves
        {
            get
            {
                // Checking either field is enough because the initializer assigns both together.
                if (_outerPerimeterCurves == null) InitInnerOuterPerimeterCurves();

                return _outerPerimeterCurves;
            }

        }

        /// <summary>
        /// The second largest, third largest, etc. PolyCurves
        /// </summary>
        public IReadOnlyList<List<PolyCurve>> InnerPerimeterCurves
        {
            get
            {
                if (_innerPerimeterCurves == null)
                    InitInnerOuterPerimeterCurves();


                return _innerPerimeterCurves;
            }
        }
        #endregion Accessors

        #region Private Fields
        private List<List<PolyCurve>> _innerPerimeterCurves;
        private List<PolyCurve> _outerPerimeterCurves;
        #endregion
        #region Private Methods
        /// <summary>
        /// For each face from Explode, sorts its boundary loops by the area of a patch built on
        /// each loop, largest first. The largest becomes that face's outer loop and the rest its
        /// inner loops, so index i in both lists refers to the same face. A face with no loops
        /// makes edges[0] throw.
        /// </summary>
        void InitInnerOuterPerimeterCurves()
        {
            _innerPerimeterCurves = new List<List<PolyCurve>>();
            _outerPerimeterCurves = new List<PolyCurve>();

            var singleSurfaces = Item.Explode().Cast<Surface>().ToArray();

            foreach (var surface in singleSurfaces)
            {
                var edges = PolySurface.ByJoinedSurfaces(new List<Surface>() { surface })
                    .UnconnectedBoundaries().ToList();

                edges = edges.OrderByDescending(polyCurve => Surface.ByPatch(polyCurve).Area).ToList();

                _outerPerimeterCurves.Add(edges[0]);
                edges.RemoveAt(0);
                _innerPerimeterCurves.Add(edges);
            }
        }
        #endregion
    }

    public class CurveGallarioDynCore : GeometryGallarioDynCore<Curve>
    {
        public CurveGallarioDynCore(Curve curve) : base(curve) { }

        public bool GeometricallyEquals(Curve otherCurve)
        {
            // Also compares against the reversed curve, so two curves running in opposite
            // directions still count as equal.
            return (Item.IsAlmostEqualTo(otherCurve) || Item.IsAlmostEqualTo(otherCurve.Reverse()));
        }
    }

    public class PointGallarioDynCore : GeometryGallarioDynCore<Point>
    {
        public PointGallarioDynCore(Point point) : base(point) { }

        public bool GeometricallyEquals(Point otherPoint)
        {
            return (Item.IsAlmostEqualTo(otherPoint));
        }
    }

    public class PolySurfaceGallarioDynCore : SurfaceGallarioDynCore<PolySurface>
    {
        public PolySurfaceGallarioDynCore(PolySurface polySurface) : base(polySurface)
        {
        }
    }
}

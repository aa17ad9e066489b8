/*
 * Turns the edges of a Revit part's solid into serializable records, together with the solid's
 * volume and surface area, a box spanning every edge endpoint, and the host wall's flipped flag.
 * The part constructor fetches the solid through getSolidForStorage with ecsInverse. initGeometry
 * then walks the edges, widens the running min/max, and passes each curve to a fill method that
 * wraps it in the matching ItGeomStorageBase subclass. Each subclass stores both endpoints in the
 * base and its own shape values, and compares doubles within ItConstants.Epsilon. Lists are
 * created in initClass from the constructors and again in OnDeserializing, because data contract
 * deserialization skips constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Jalranix.ZALRERIO {
   /// <summary>
   /// Serializable snapshot of one part's solid: six per-type edge lists plus scalar measures,
   /// compared by value rather than by reference.
   /// </summary>
   [DataContract]
   public class ItGeometryStorage : ItBase, IEquatable<ItGeometryStorage> {
      /// <summary>
      /// Box over the endpoints of every edge read before the loop ends; it stays null when
      /// initGeometry returns early or never runs.
      /// </summary>
      [DataMember] private ItGeBoundBlock3d m_extents;

      /// <summary>
      /// This and the five lists below each hold one record per edge of that curve type, in edge
      /// order; initClass creates them before anything is added.
      /// </summary>
      [DataMember] private List<ItLineStorage> allLines;

      [DataMember] private List<ItArcStorage> allArcs;

      [DataMember] private List<ItNurbStorage> allNurbs;

      [DataMember] private List<ItHermiteStorage> allHermites;

      [DataMember] private List<ItHelixStorage> allHelixes;

      [DataMember] private List<ItEllipseStorage> allEllipses;

      [IgnoreDataMember] public static readonly Guid guid = new Guid("{00D7F780-B1EA-4CB2-A970-7A1F2FD6A30B}");

      /// <summary>
      /// Becomes true only when initGeometry finishes walking every edge; a null part, a null
      /// solid, or a null edge or curve leaves it false.
      /// </summary>
      [DataMember]
      public bool valid { get; private set; }

      /// <summary>
      /// Filled from Solid.Volume and Solid.SurfaceArea before the edges are walked, so they are
      /// set even when the walk stops early.
      /// </summary>
      [DataMember] public double volume;

      [DataMember] public double area;

      /// <summary>
      /// Copied from the part's wall when getWall returns one, otherwise left at the false that
      /// initClass sets.
      /// </summary>
      [DataMember] private bool flippedWall;

      /// <summary>
      /// Each read builds a new ItGeBoundBlock3d from m_extents rather than returning the field
      /// itself.
      /// </summary>
      public ItGeBoundBlock3d extents => new ItGeBoundBlock3d(m_extents);

      /// <summary>
      /// Leaves an empty, invalid storage; the part constructor chains here so the lists exist
      /// before any geometry is added.
      /// </summary>
      public ItGeometryStorage() {
         valid = false;
         initClass();
      }

      /// <summary>
      /// A part for which isNull is true yields the empty, invalid storage from the default
      /// constructor, not an exception.
      /// </summary>
      public ItGeometryStorage(RevitElement<Part> partElement)
         : this() {
         ItDebug.assert(partElement != null, "Part can't be null in ItGeometryStorage");

         if (partElement.isNull()) {
            return;
         }

         var w = partElement.getWall();

         if (w.isNotNull()) {
            flippedWall = w.Flipped;
         }

         // The solid comes from getSolidForStorage, given the result of ecsInverse, so every
         // stored point, vector and the extents are in whatever space that transform produces.
         Solid solid = partElement.getSolidForStorage(partElement.ecsInverse());

         initGeometry(solid);
      }

      /// <summary>
      /// Reads the scalars, walks every edge to collect records and widen the bounds, and only then
      /// builds m_extents and sets valid; an early return keeps whatever records were already
      /// added.
      /// </summary>
      private void initGeometry(Solid solid) {
         ItDebug.assert(solid != null, "Solid can't be null in ItGeometryStorage");

         if (solid == null) {
            return;
         }

         volume = solid.Volume;
         area = solid.SurfaceArea;

         // Minimums start at MaxValue and maximums at MinValue, so the first endpoint replaces
         // both; with no edges at all the box ends with min above max.
         var minX = double.MaxValue;
         var minY = double.MaxValue;
         var minZ = double.MaxValue;
         var maxX = double.MinValue;
         var maxY = double.MinValue;
         var maxZ = double.MinValue;

         foreach (Edge edge in solid.Edges) {
            // A null edge or curve ends the whole walk, not just this iteration, so valid stays
            // false and m_extents stays null.
            if (edge == null) {
               return;
            }

            Curve c = edge.AsCurve();

            if (c == null) {
               return;
            }

            // Only the two endpoints widen the box. For example, a lone semicircular arc from
            // (-1,0,0) to (1,0,0) through (0,1,0) gives a Y range of 0 to 0, although the curve
            // reaches Y = 1.
            fillMinMax(c, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);

            // Casts are tried in a fixed order and the first match wins; a curve matching none of
            // the six types still widens the box but gets no record.
            Line lineGeom = c as Line;

            if (lineGeom != null) {
               fillLine(lineGeom);
            } else {
               Arc arcGeom = c as Arc;

               if (arcGeom != null) {
                  fillArc(arcGeom);
               } else {
                  NurbSpline nurbGeom = c as NurbSpline;

                  if (nurbGeom != null) {
                     fillNurb(nurbGeom);
                  } else {
                     Ellipse ellipseGeom = c as Ellipse;

                     if (ellipseGeom != null) {
                        fillEllipse(ellipseGeom);
                     } else {
                        CylindricalHelix helixGeom = c as CylindricalHelix;

                        if (helixGeom != null) {
                           fillHelix(helixGeom);
                        } else {
                           HermiteSpline hermiteGeom = c as HermiteSpline;

                           if (hermiteGeom != null) {
                              fillHermite(hermiteGeom);
                           }
                        }
                     }
                  }
               }
            }
         }

         // Built from the running values after the loop; a single edge from (0,0,0) to (2,1,0)
         // gives min (0,0,0) and max (2,1,0).
         ItGePoint3d minPointGeom = new ItGePoint3d(minX, minY, minZ);
         ItGePoint3d maxPointGeom = new ItGePoint3d(maxX, maxY, maxZ);

         m_extents = new ItGeBoundBlock3d(minPointGeom, maxPointGeom);
         valid = true;
      }

      /// <summary>
      /// Folds the curve's start and end points into the six running bounds, which are passed by
      /// ref so the loop keeps them across edges.
      /// </summary>
      private void fillMinMax(Curve curve, ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ) {
         XYZ startPoint = curve.GetEndPoint(0);
         XYZ endPoint = curve.GetEndPoint(1);

         minX = Math.Min(minX, startPoint.X);
         minY = Math.Min(minY, startPoint.Y);
         minZ = Math.Min(minZ, startPoint.Z);
         maxX = Math.Max(maxX, startPoint.X);
         maxY = Math.Max(maxY, startPoint.Y);
         maxZ = Math.Max(maxZ, startPoint.Z);

         minX = Math.Min(minX, endPoint.X);
         minY = Math.Min(minY, endPoint.Y);
         minZ = Math.Min(minZ, endPoint.Z);
         maxX = Math.Max(maxX, endPoint.X);
         maxY = Math.Max(maxY, endPoint.Y);
         maxZ = Math.Max(maxZ, endPoint.Z);
      }

      /// <summary>
      /// Each fill method wraps its curve in the matching storage type and appends it; they depend
      /// on initClass having created the lists first.
      /// </summary>
      private void fillLine(Line geom) {
         if (geom == null) {
            return;
         }

         var line = new ItLineStorage(geom);
         allLines.Add(line);
      }


      private void fillHermite(HermiteSpline geom) {
         if (geom == null) {
            return;
         }

         var hermite = new ItHermiteStorage(geom);
         allHermites.Add(hermite);
      }


      private void fillHelix(CylindricalHelix geom) {
         if (geom == null) {
            return;
         }

         var helix = new ItHelixStorage(geom);
         allHelixes.Add(helix);
      }

      private void fillEllipse(Ellipse geom) {
         if (geom == null) {
            return;
         }

         var ellipse = new ItEllipseStorage(geom);
         allEllipses.Add(ellipse);
      }

      private void fillNurb(NurbSpline geom) {
         if (geom == null) {
            return;
         }

         var nurb = new ItNurbStorage(geom);
         allNurbs.Add(nurb);
      }

      private void fillArc(Arc geom) {
         if (geom == null) {
            return;
         }

         var arc = new ItArcStorage(geom);
         allArcs.Add(arc);
      }

      /// <summary>
      /// Shared by the default constructor and OnDeserializing, so both start from empty lists and
      /// an unflipped wall.
      /// </summary>
      private void initClass() {
         allLines = new List<ItLineStorage>();
         allArcs = new List<ItArcStorage>();
         allNurbs = new List<ItNurbStorage>();
         allHermites = new List<ItHermiteStorage>();
         allHelixes = new List<ItHelixStorage>();
         allEllipses = new List<ItEllipseStorage>();

         flippedWall = false;
      }

      /// <summary>
      /// Runs before members are read from the stream, so every list is non-null even when the
      /// stream lacks that member; values that are present then replace these defaults.
      /// </summary>
      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// Compares the cheap scalars and extents first and returns early on a mismatch, then the six
      /// lists, and finally the wall flag.
      /// </summary>
      public bool Equals(ItGeometryStorage other) {
         if (other == null) {
            return false;
         }

         if (ReferenceEquals(this, other)) {
            return true;
         }

         // Volume and area count as equal within ItConstants.Epsilon, while valid must match
         // exactly.
         bool equal = (valid == other.valid) &&
                      (volume.Eq(other.volume, ItConstants.Epsilon) &&
                       area.Eq(other.area, ItConstants.Epsilon));
         // When either side's extents are null, the two are equal only if both are null; otherwise
         // the corner points are compared with ==.
         equal = equal && (ReferenceEquals(m_extents, null) || ReferenceEquals(other.m_extents, null)
                              ? ReferenceEquals(m_extents, other.m_extents)
                              : (m_extents.minPoint == other.m_extents.minPoint &&
                                 m_extents.maxPoint == other.m_extents.maxPoint));

         if (!equal) {
            return false;
         }

         // Equal counts plus an empty Except means every record here has an equal record on the
         // other side, whatever the order; Except works through GetHashCode and then Equals on the
         // records.
         equal = equal && (allLines.Count == other.allLines.Count && allLines.Except(other.allLines).none());
         equal = equal && (allArcs.Count == other.allArcs.Count && allArcs.Except(other.allArcs).none());
         equal = equal && (allNurbs.Count == other.allNurbs.Count && allNurbs.Except(other.allNurbs).none());
         equal = equal && (allEllipses.Count == other.allEllipses.Count && allEllipses.Except(other.allEllipses).none());
         equal = equal && (allHermites.Count == other.allHermites.Count && allHermites.Except(other.allHermites).none());
         equal = equal && (allHelixes.Count == other.allHelixes.Count && allHelixes.Except(other.allHelixes).none());
         equal = equal && (flippedWall == other.flippedWall);

         return equal;
      }

      /// <summary>
      /// Requires the exact same runtime type before delegating to the typed Equals.
      /// </summary>
      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItGeometryStorage)obj);
      }

      /// <summary>
      /// A fixed hash keeps equal objects on equal hashes even though Equals uses tolerances that
      /// no field-based hash could follow.
      /// </summary>
      public override int GetHashCode() {
         return 10;
      }
   }

   /// <summary>
   /// Common base for the edge records: both endpoints, plus ExtensionData, which keeps unknown
   /// members from a newer stream through a round trip.
   /// </summary>
   [DataContract]
   class ItGeomStorageBase : IExtensibleDataObject, IEquatable<ItGeomStorageBase> {
      /// <summary>
      /// Runs before the derived constructor bodies, so the endpoints are set before each
      /// subclass's own initClass and initGeom.
      /// </summary>
      protected ItGeomStorageBase(Curve geom) {
         initClass();
         initGeom(geom);
      }

      /// <summary>
      /// Parameter 0 is the curve's start point and 1 its end point.
      /// </summary>
      private void initGeom(Curve geom) {
         startPoint = geom.GetEndPoint(0).asPoint();
         endPoint = geom.GetEndPoint(1).asPoint();
      }

      private void initClass() {
      }

      [DataMember]
      public ItGePoint3d startPoint { get; private set; }

      [DataMember]
      public ItGePoint3d endPoint { get; private set; }

      public ExtensionDataObject ExtensionData { get; set; }

      /// <summary>
      /// Endpoints match either directly or swapped, because &amp;&amp; binds tighter than ||; a
      /// segment from (0,0,0) to (1,0,0) equals one from (1,0,0) to (0,0,0).
      /// </summary>
      public bool Equals(ItGeomStorageBase other) {
         if (other == null) {
            return false;
         }

         if (ReferenceEquals(this, other)) {
            return true;
         }

         return Equals(startPoint, other.startPoint) && Equals(endPoint, other.endPoint) || (Equals(startPoint, other.endPoint) && Equals(endPoint, other.startPoint));
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItGeomStorageBase)obj);
      }

      /// <summary>
      /// All base records share one hash, so hashing never separates them and equality decides;
      /// ItLineStorage inherits this.
      /// </summary>
      public override int GetHashCode() {
         return 0;
      }
   }

   [DataContract]
   class ItLineStorage : ItGeomStorageBase {
      public ItLineStorage(Line geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      private void initClass() {
      }

      private void initGeom(Line geom) {
         geom.unused();
      }
   }

   [DataContract]
   class ItArcStorage : ItGeomStorageBase, IEquatable<ItArcStorage> {
      public ItArcStorage(Arc geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      [DataMember]
      public ItGePoint3d center { get; private set; }

      [DataMember]
      public ItGeVector3d normal { get; private set; }

      [DataMember]
      public double radius { get; private set; }

      [DataMember]
      public ItGeVector3d xDir { get; private set; }

      [DataMember]
      public ItGeVector3d yDir { get; private set; }

      private void initGeom(Arc geom) {
         center = geom.Center.asPoint();
         normal = geom.Normal.asVector();
         radius = geom.Radius;
         xDir = geom.XDirection.asVector();
         yDir = geom.YDirection.asVector();
      }

      private void initClass() {
      }

      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// A null other fails the base check first, so no field of other is read; the frame vectors
      /// must still match even when endpoints match swapped.
      /// </summary>
      public bool Equals(ItArcStorage other) {
         return base.Equals(other) && (radius.Eq(other.radius, ItConstants.Epsilon) &&
                                       Equals(center, other.center) &&
                                       Equals(normal, other.normal) &&
                                       Equals(xDir, other.xDir) &&
                                       Equals(yDir, other.yDir));
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItArcStorage)obj);
      }

      /// <summary>
      /// A constant per type, unlike the base's, so arcs are kept apart from lines in hashing
      /// before Equals is called.
      /// </summary>
      public override int GetHashCode() {
         return 2;
      }
   }

   [DataContract]
   class ItNurbStorage : ItGeomStorageBase, IEquatable<ItNurbStorage> {
      /// <summary>
      /// initClass must run before initGeom, or AddRange would hit null lists.
      /// </summary>
      public ItNurbStorage(NurbSpline geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      [DataMember]
      public List<ItGePoint3d> controlPoints { get; private set; }

      [DataMember]
      public List<double> weights { get; private set; }

      [DataMember]
      public List<double> knots { get; private set; }

      /// <summary>
      /// Control points are converted one by one; OfType&lt;double&gt; keeps only the double
      /// elements of the weight and knot sequences.
      /// </summary>
      private void initGeom(NurbSpline geom) {
         controlPoints.AddRange(geom.CtrlPoints.Select(p => p.asPoint()));
         weights.AddRange(geom.Weights.OfType<double>());
         knots.AddRange(geom.Knots.OfType<double>());
      }

      private void initClass() {
         controlPoints = new List<ItGePoint3d>();
         weights = new List<double>();
         knots = new List<double>();
      }

      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// Weights and knots use the tolerant double comparer, and points use their own Equals; each
      /// list is checked by count and Except, so order is not considered.
      /// </summary>
      public bool Equals(ItNurbStorage other) {
         bool equal = base.Equals(other);
         equal = equal && (weights.Count == other.weights.Count &&
                           weights.Except(other.weights, ItComparerFactory.doubleEqualityComparer).none());

         equal = equal && (knots.Count == other.knots.Count &&
                           knots.Except(other.knots, ItComparerFactory.doubleEqualityComparer).none());

         equal = equal && (controlPoints.Count == other.controlPoints.Count &&
                           controlPoints.Except(other.controlPoints).none());

         return equal;
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItNurbStorage)obj);
      }

      public override int GetHashCode() {
         return 3;
      }
   }

   /// <summary>
   /// Stores the helix's base point, height, handedness, pitch, radius and its three local axes.
   /// </summary>
   [DataContract]
   class ItHelixStorage : ItGeomStorageBase, IEquatable<ItHelixStorage> {
      public ItHelixStorage(CylindricalHelix geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      [DataMember]
      public ItGePoint3d basepoint { get; private set; }

      [DataMember]
      public double height { get; private set; }

      [DataMember]
      public bool isRightHanded { get; private set; }

      [DataMember]
      public double pitch { get; private set; }

      [DataMember]
      public double radius { get; private set; }

      [DataMember]
      public ItGeVector3d xVec { get; private set; }

      [DataMember]
      public ItGeVector3d yVec { get; private set; }

      [DataMember]
      public ItGeVector3d zVec { get; private set; }

      private void initGeom(CylindricalHelix geom) {
         basepoint = geom.BasePoint.asPoint();
         height = geom.Height;
         isRightHanded = geom.IsRightHanded;
         pitch = geom.Pitch;
         radius = geom.Radius;
         xVec = geom.XVector.asVector();
         yVec = geom.YVector.asVector();
         zVec = geom.ZVector.asVector();
      }

      private void initClass() {
      }

      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// Pitch, radius and height are compared within ItConstants.Epsilon; handedness must match
      /// exactly.
      /// </summary>
      public bool Equals(ItHelixStorage other) {
         return base.Equals(other) && (pitch.Eq(other.pitch, ItConstants.Epsilon) &&
                                       radius.Eq(other.radius, ItConstants.Epsilon) &&
                                       height.Eq(other.height, ItConstants.Epsilon) &&
                                       (isRightHanded == other.isRightHanded) &&
                                       Equals(basepoint, other.basepoint) &&
                                       Equals(xVec, other.xVec) &&
                                       Equals(yVec, other.yVec) &&
                                       Equals(zVec, other.zVec));
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItHelixStorage)obj);
      }

      public override int GetHashCode() {
         return 4;
      }
   }

   /// <summary>
   /// Stores the ellipse's center, both radii, plane normal and local X and Y axes.
   /// </summary>
   [DataContract]
   class ItEllipseStorage : ItGeomStorageBase, IEquatable<ItEllipseStorage> {
      public ItEllipseStorage(Ellipse geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      [DataMember]
      public ItGePoint3d center { get; private set; }

      [DataMember]
      public double radiusX { get; private set; }

      [DataMember]
      public double radiusY { get; private set; }

      [DataMember]
      public ItGeVector3d normal { get; private set; }

      [DataMember]
      public ItGeVector3d xDir { get; private set; }

      [DataMember]
      public ItGeVector3d yDir { get; private set; }

      private void initGeom(Ellipse geom) {
         center = geom.Center.asPoint();
         normal = geom.Normal.asVector();
         xDir = geom.XDirection.asVector();
         yDir = geom.YDirection.asVector();
         radiusX = geom.RadiusX;
         radiusY = geom.RadiusY;
      }

      private void initClass() {
      }

      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// center is compared by calling its Equals directly, while the vectors go through the static
      /// Equals; both radii use ItConstants.Epsilon.
      /// </summary>
      public bool Equals(ItEllipseStorage other) {
         return base.Equals(other) &&
                center.Equals(other.center) && radiusX.Eq(other.radiusX, ItConstants.Epsilon) &&
                radiusY.Eq(other.radiusY, ItConstants.Epsilon) && Equals(normal, other.normal) &&
                Equals(xDir, other.xDir) && Equals(yDir, other.yDir);
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItEllipseStorage)obj);
      }

      public override int GetHashCode() {
         return 5;
      }
   }

   /// <summary>
   /// Stores the spline's control points, parameters, tangents and periodic flag, with lists
   /// created in initClass before initGeom fills them.
   /// </summary>
   [DataContract]
   class ItHermiteStorage : ItGeomStorageBase, IEquatable<ItHermiteStorage> {
      public ItHermiteStorage(HermiteSpline geom)
         : base(geom) {
         initClass();
         initGeom(geom);
      }

      [DataMember]
      public List<ItGePoint3d> controlPoints { get; private set; }

      [DataMember]
      public List<double> parameters { get; private set; }

      [DataMember]
      public List<ItGeVector3d> tangents { get; private set; }

      [DataMember]
      public bool isPeriodic { get; private set; }

      private void initGeom(HermiteSpline geom) {
         controlPoints.AddRange(geom.ControlPoints.Select(p => p.asPoint()));
         parameters.AddRange(geom.Parameters.OfType<double>());
         tangents.AddRange(geom.Tangents.Select(p => p.asVector()));
         isPeriodic = geom.IsPeriodic;
      }

      private void initClass() {
         controlPoints = new List<ItGePoint3d>();
         parameters = new List<double>();
         tangents = new List<ItGeVector3d>();
      }

      [OnDeserializing]
      private void OnDeserializing(StreamingContext context) {
         initClass();
      }

      /// <summary>
      /// isPeriodic is checked before the lists; parameters use the tolerant double comparer, and
      /// points and tangents use their own Equals, each list compared by count and Except without
      /// regard to order.
      /// </summary>
      public bool Equals(ItHermiteStorage other) {
         bool equal = base.Equals(other);
         equal = equal && (isPeriodic == other.isPeriodic);

         equal = equal && (parameters.Count == other.parameters.Count &&
                           parameters.Except(other.parameters, ItComparerFactory.doubleEqualityComparer).none());

         equal = equal && (controlPoints.Count == other.controlPoints.Count &&
                           controlPoints.Except(other.controlPoints).none());

         equal = equal && (tangents.Count == other.tangents.Count &&
                           tangents.Except(other.tangents).none());

         return equal;
      }

      public override bool Equals(object obj) {
         if (obj == null) {
            return false;
         }

         if (ReferenceEquals(this, obj)) {
            return true;
         }

         if (obj.GetType() != this.GetType()) {
            return false;
         }

         return Equals((ItHermiteStorage)obj);
      }

      public override int GetHashCode() {
         return 6;
      }
   }
}

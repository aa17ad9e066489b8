/*
 * Shared helpers for unit tests that compare IFC 2x3 export output with Advance Steel model
 * geometry. One group turns IFC placements into Matrix3d or Plane values, and asserts locations,
 * directions, extrusion depths and revolution angles within the static tolerance Tol. A second
 * group returns booleans instead of asserting, so a caller can search several candidates for a
 * match. The beam helpers each lock the current document, open the beam inside a transaction, add
 * a feature, and then unlock. The last two methods search the entities returned for an instance
 * key for material and property relationships.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;

using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.Arrangement;



namespace IFCUnitTests
{
    class IFCUtilities
    {
        /// <summary>
        /// Absolute tolerance for the numeric assertions and for IsEqual. It is static, so a value
        /// set through Tol stays in effect for every later call, including calls from other tests.
        /// </summary>
        static private double _Tol = 0.001;
        public static double Tol { get { return _Tol; } set { _Tol = value; } }

        /// <summary>
        /// Returns null when the placement is not an IfcLocalPlacement. Otherwise it builds the
        /// matrix from the 3D axis placement held in RelativePlacement. It does not take
        /// PlacementRelTo into account.
        /// </summary>
        static public Matrix3d GetMatrix3d(IFC2X3.IfcObjectPlacement placement)
        {
            Matrix3d mat = null;
            if (placement is IFC2X3.IfcLocalPlacement)
            {
                mat = GetMatrix3d((placement as IFC2X3.IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D);
            }
            return mat;
        }

        static public Matrix3d GetMatrix3d(IFC2X3.IfcAxis2Placement3D placement3d)
        {
            // Reads the first three entries of Location, Axis and RefDirection. All three must
            // exist and hold at least three values, or the indexing throws.
            Point3d ptLocation = new Point3d((double)placement3d.Location.Coordinates[0], (double)placement3d.Location.Coordinates[1], (double)placement3d.Location.Coordinates[2]);
            Vector3d vecAxis = new Vector3d((double)placement3d.Axis.DirectionRatios[0], (double)placement3d.Axis.DirectionRatios[1], (double)placement3d.Axis.DirectionRatios[2]);
            Vector3d vecRef = new Vector3d((double)placement3d.RefDirection.DirectionRatios[0], (double)placement3d.RefDirection.DirectionRatios[1], (double)placement3d.RefDirection.DirectionRatios[2]);

            // Both vectors are normalised so that the matrix axes are unit length. Their cross
            // product is then also unit length when Axis and RefDirection are perpendicular.
            vecRef.Normalize();
            vecAxis.Normalize();

            // Create the eY axis for a new right handed x,y,z system
            Vector3d vecY = vecAxis.CrossProduct(vecRef);
            Matrix3d matCS = new Matrix3d();
            // RefDirection becomes X, Axis becomes Z, and Y is Z×X. For example, Axis (0,0,1) and
            // RefDirection (1,0,0) give Y = (0,1,0), a right-handed frame at Location.
            matCS.SetCoordSystem(ptLocation, vecRef, vecY, vecAxis);
            return matCS;
        }

        /// <summary>
        /// Builds a plane through Location whose normal is the normalised Axis. When bAgreement is
        /// true, the normal is negated.
        /// </summary>
        static public Plane GetPlane(IFC2X3.IfcAxis2Placement3D placement3d, bool bAgreement)
        {
            Point3d ptLocation = new Point3d((double)placement3d.Location.Coordinates[0], (double)placement3d.Location.Coordinates[1], (double)placement3d.Location.Coordinates[2]);
            Vector3d vecAxis = new Vector3d((double)placement3d.Axis.DirectionRatios[0], (double)placement3d.Axis.DirectionRatios[1], (double)placement3d.Axis.DirectionRatios[2]);
            Vector3d vecRef = new Vector3d((double)placement3d.RefDirection.DirectionRatios[0], (double)placement3d.RefDirection.DirectionRatios[1], (double)placement3d.RefDirection.DirectionRatios[2]);

            vecAxis.Normalize();

            // Example: Axis (0,0,2) normalises to (0,0,1), and with bAgreement it becomes
            // (0,0,-1).
            if (bAgreement)
                vecAxis = vecAxis * -1;
            return new Plane(ptLocation, vecAxis);
        }


        /// <summary>
        /// Asserts that the placement is local. When it has a parent placement, it also asserts
        /// that the placement's origin lands at ptExpected. When PlacementRelTo is null, no
        /// coordinate check is made.
        /// </summary>
        static public void TestIFCLocalPlacementRelative(Point3d ptExpected, IFC2X3.IfcObjectPlacement placement)
        {
            Assert.IsTrue(placement is IFC2X3.IfcLocalPlacement);
            IFC2X3.IfcLocalPlacement refPlacement = placement as IFC2X3.IfcLocalPlacement;
            if (refPlacement.PlacementRelTo != null)
            {
                var placementRef = IFCPlugin.Extensions.ToMatrix3D(refPlacement.PlacementRelTo);
                var placementRelative = IFCPlugin.Extensions.ToMatrix3D(refPlacement.RelativePlacement.AIfcAxis2Placement3D);

                // Transforming the origin by the product of the two matrices from ToMatrix3D
                // yields the origin's position under the combined transform. The parent matrix is
                // on the left of the product, so it is applied after the relative one.
                Point3d ptActual = new Point3d(0,0,0);
                ptActual.TransformBy(placementRef * placementRelative);
                Assert.AreEqual(ptExpected.x, ptActual.x, Tol);
                Assert.AreEqual(ptExpected.y, ptActual.y, Tol);
                Assert.AreEqual(ptExpected.z, ptActual.z, Tol);
            }
        }

        /// <summary>
        /// Asserts the relative 3D axis placement of a local placement. Any other placement kind
        /// fails the test at once.
        /// </summary>
        static public void TestIFCLocalPlacement3D(Point3d pt, Vector3d vecX, Vector3d vecZ, IFC2X3.IfcObjectPlacement placement)
        {
            if (placement is IFC2X3.IfcLocalPlacement)
            {
                IFC2X3.IfcLocalPlacement locPlacement = placement as IFC2X3.IfcLocalPlacement;
                TestIFCAxisPlacement3D(pt, vecX, vecZ, locPlacement.RelativePlacement.AIfcAxis2Placement3D);
            }
            else
                Assert.IsTrue(false);
        }
        /// <summary>
        /// Checks Location against pt, Axis against vecX and RefDirection against vecZ, each
        /// component within Tol.
        /// </summary>
        static public void TestIFCAxisPlacement3D(Point3d pt, Vector3d vecX, Vector3d vecZ, IFC2X3.IfcAxis2Placement3D placement)
        {
            var ifcPlacement = placement;
            TestIFCLocation(pt, ifcPlacement.Location);
            TestIFCDirection(vecX, ifcPlacement.Axis);
            TestIFCDirection(vecZ, ifcPlacement.RefDirection);
        }

        /// <summary>
        /// The point must have exactly three coordinates. Each coordinate must be within Tol of the
        /// matching component of pt.
        /// </summary>
        static public void TestIFCLocation(Point3d pt, IFC2X3.IfcCartesianPoint ifcLocation)
        {
            IFC2X3.IfcLengthMeasure[] coordinates = ifcLocation.Coordinates.ToArray();
            Assert.IsTrue(3 == coordinates.Length);
            Assert.AreEqual(pt.x, (double)coordinates[0], Tol);
            Assert.AreEqual(pt.y, (double)coordinates[1], Tol);
            Assert.AreEqual(pt.z, (double)coordinates[2], Tol);
        }

        /// <summary>
        /// The direction ratios are compared as given, without normalising. For example, (0,0,2)
        /// does not match an expected (0,0,1).
        /// </summary>
        static public void TestIFCDirection(Vector3d vec, IFC2X3.IfcDirection ifcDirection)
        {
            EbInstanceModel.REAL[] ratios = ifcDirection.DirectionRatios.ToArray();
            Assert.IsTrue(3 == ratios.Length);
            Assert.AreEqual(vec.x, (double)ratios[0], Tol);
            Assert.AreEqual(vec.y, (double)ratios[1], Tol);
            Assert.AreEqual(vec.z, (double)ratios[2], Tol);
        }

        /// <summary>
        /// Two-dimensional variant: exactly two coordinates are required. The expected point's z
        /// must also be within Tol of zero, so pt must lie in the XY plane.
        /// </summary>
        static public void TestIFCLocation2D(Point3d pt, IFC2X3.IfcCartesianPoint ifcLocation)
        {
            IFC2X3.IfcLengthMeasure[] coordinates = ifcLocation.Coordinates.ToArray();
            Assert.IsTrue(2 == coordinates.Length);
            Assert.AreEqual(pt.x, (double)coordinates[0], Tol);
            Assert.AreEqual(pt.y, (double)coordinates[1], Tol);
            Assert.AreEqual(pt.z, (double)0, Tol);
        }

        /// <summary>
        /// As with the 2D location, the direction must have two ratios, and the expected vector
        /// must have a z near zero.
        /// </summary>
        static public void TestIFCDirection2D(Vector3d vec, IFC2X3.IfcDirection ifcDirection)
        {
            EbInstanceModel.REAL[] ratios = ifcDirection.DirectionRatios.ToArray();
            Assert.IsTrue(2 == ratios.Length);
            Assert.AreEqual(vec.x, (double)ratios[0], Tol);
            Assert.AreEqual(vec.y, (double)ratios[1], Tol);
            Assert.AreEqual(vec.z, 0.0, Tol);
        }

        /// <summary>
        /// Uses only the first representation. That representation must contain exactly one item,
        /// an IfcExtrudedAreaSolid, whose Depth must be within Tol of the expected length.
        /// </summary>
        static public void TestExtrusionLength(double dExpectedLength, IFC2X3.IfcProduct obj)
        {
            var extModel = obj.Representation.Representations[0];
            Assert.IsTrue(1 == extModel.Items.Count);
            Assert.IsTrue(extModel.Items[0] is IFC2X3.IfcExtrudedAreaSolid);
            IFC2X3.IfcExtrudedAreaSolid extrusion = extModel.Items[0] as IFC2X3.IfcExtrudedAreaSolid;
            Assert.AreEqual(dExpectedLength, (double)extrusion.Depth, Tol);
        }

        /// <summary>
        /// Same structure as TestExtrusionLength, but requires an IfcRevolvedAreaSolid and compares
        /// its Angle.
        /// </summary>
        static public void TestRevolutionAngle(double dExpectedAngle, IFC2X3.IfcProduct obj)
        {
            var extModel = obj.Representation.Representations[0];
            Assert.IsTrue(1 == extModel.Items.Count);
            Assert.IsTrue(extModel.Items[0] is IFC2X3.IfcRevolvedAreaSolid);
            IFC2X3.IfcRevolvedAreaSolid revolution = extModel.Items[0] as IFC2X3.IfcRevolvedAreaSolid;
            Assert.AreEqual(dExpectedAngle, (double)revolution.Angle, Tol);
        }

        /// <summary>
        /// The comparison is strict. With Tol 0.001, values 1.0 and 1.0005 are equal, while 1.0 and
        /// 1.001 are not.
        /// </summary>
        static public bool IsEqual(double dVal1, double dVal2)
        {
            return Math.Abs(dVal1 - dVal2) < _Tol;
        }

        /// <summary>
        /// Returns false rather than asserting. Because &amp;&amp; short-circuits, a direction with
        /// other than three ratios returns false before any ratio is indexed.
        /// </summary>
        static public bool CheckExpectedDirection(IFC2X3.IfcDirection ifcDirection, Vector3d vExpected)
        {
            EbInstanceModel.REAL[] ratios = ifcDirection.DirectionRatios.ToArray();
            bool bMatch = 3 == ratios.Length;
            bMatch = bMatch && IsEqual((double)ratios[0], vExpected.x);
            bMatch = bMatch && IsEqual((double)ratios[1], vExpected.y);
            bMatch = bMatch && IsEqual((double)ratios[2], vExpected.z);
            return bMatch;
        }

        /// <summary>
        /// Checks in order the location, the extrusion direction, the axis and the reference
        /// direction. Each check runs only while every earlier check has passed, so the first
        /// mismatch decides the result. Location must have at least three coordinates.
        /// </summary>
        static public bool CheckExpectedPlacementAndExtrusion(IFC2X3.IfcLocalPlacement placement, IFC2X3.IfcDirection ifcExtrusion, Point3d ptLocation, Vector3d vExpectedExtrusion, Vector3d vAxis, Vector3d vRef)
        {
            var loc = placement.RelativePlacement.AIfcAxis2Placement3D.Location.Coordinates.ToArray();
            bool bMatch = IsEqual((double)loc[0], ptLocation.x)
                    && IsEqual((double)loc[1], ptLocation.y)
                    && IsEqual((double)loc[2], ptLocation.z);
            if (bMatch)
                bMatch = CheckExpectedDirection(ifcExtrusion, vExpectedExtrusion);
            if (bMatch)
                bMatch = CheckExpectedDirection(placement.RelativePlacement.AIfcAxis2Placement3D.Axis, vAxis);
            if (bMatch)
                bMatch = CheckExpectedDirection(placement.RelativePlacement.AIfcAxis2Placement3D.RefDirection, vRef);
            return bMatch;
        }

        /// <summary>
        /// Adds a shortening to the given end of the beam. The shortening is set from the plane's
        /// origin and the third vector of the plane's coordinate system.
        /// </summary>
        static public void AddShortening(ObjectId idBeam, Beam.eEnd end, Plane plWCS)
        {
            // The lock comes before the transaction starts, and the unlock comes after the
            // transaction is disposed. The beam helpers below all follow the same order.
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam oBeam = (Beam)DatabaseManager.Open(idBeam);
                BeamShortening shortening = new BeamShortening();
                // The feature is attached to the beam before Set is called on it.
                oBeam.AddFeature(shortening);
                Point3d ptOrigin;
                Vector3d v1, v2, v3;
                plWCS.GetCoordSystem(out ptOrigin, out v1, out v2, out v3);
                shortening.Set(ptOrigin, v3, end);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        static public void AddFeature(ObjectId idBeam, FeatureObject fo)
        {
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam oBeam = (Beam)DatabaseManager.Open(idBeam);
                oBeam.AddFeature(fo);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Adds the features in enumeration order inside a single transaction, so one lock and
        /// unlock covers the whole set. An empty sequence only opens the beam.
        /// </summary>
        static public void AddFeatures(ObjectId idBeam, IEnumerable<FeatureObject> feats)
        {
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam oBeam = (Beam)DatabaseManager.Open(idBeam);
                foreach(var crtfeat in feats)
                {
                    oBeam.AddFeature((FeatureObject)crtfeat);
                }
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Adds a single drilled hole at matCS, tied to the beam's first end. The value passed as
        /// dRadius goes into BuildHole's dDiameter argument.
        /// </summary>
        static public void AddHole(ObjectId idBeam, Matrix3d matCS, double dRadius)
        {
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam oBeam = (Beam)DatabaseManager.Open(idBeam);
                ConnectionHoleBeam holeFeature = new ConnectionHoleBeam(oBeam, matCS, Beam.eEnd.kEnd1_Beam);
                // The arranger is given zero for both distances and 1 for both counts, which
                // describes one hole position.
                holeFeature.Arranger = new RectangularArranger(new Matrix2d(), 0.0, 0.0, 1, 1);
                holeFeature.Hole = BuildHole(Hole.eHoleType.kDrilled, dRadius, 0, 0, 0, 0, false);
                oBeam.AddFeature(holeFeature);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Adds a notch at the beam's first end, using the polyline's normal and a vector
        /// perpendicular to that normal to orient the contour.
        /// </summary>
        static public void AddMultiContourNotch(ObjectId idBeam, Polyline3d plLine)
        {
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam beam = (Beam)DatabaseManager.Open(idBeam);

                var normal = plLine.Normal;

                BeamMultiContourNotch notch = new BeamMultiContourNotch(beam, Beam.eEnd.kEnd1_Beam, 
                    plLine, normal, normal.GetPerpVector());
                beam.AddFeature(notch);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Splits matPosWCS into its origin and axes. It passes the third axis v2 and the first
        /// axis v0 to a circular notch of radius dRadius at the first end.
        /// </summary>
        static public void AddCircularMultiContourNotch(ObjectId idBeam, Matrix3d matPosWCS, double dRadius)
        {
            DocumentManager.LockCurrentDocument();

            using (var tm = TransactionManager.StartTransaction())
            {
                Beam beam = (Beam)DatabaseManager.Open(idBeam);

                Point3d pt;
                Vector3d v0, v1, v2;
                matPosWCS.GetCoordSystem(out pt, out v0, out v1, out v2);

                BeamMultiContourNotch notch = new BeamMultiContourNotch(beam, Beam.eEnd.kEnd1_Beam,
                    pt, v2, v0, dRadius);
                beam.AddFeature(notch);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Creates a hole object of the requested type and sets only the parameters that type
        /// takes. Any type without a case returns null.
        /// </summary>
        static Hole BuildHole(Hole.eHoleType ht, double dDiameter, double dHeadDiameter, double dDepth, double dSlotWidth, double dAngle, bool bLeftThreaded)
        {
            Hole newHole = null;
            switch (ht)
            {
                case Hole.eHoleType.kDrilled:
                    newHole = new Hole(dDiameter);
                    break;

                case Hole.eHoleType.kCountersunk:
                    newHole = new ExtendedHole(Hole.eHoleType.kCountersunk) {Diameter = dDiameter, SunkDepth = dDepth, Alpha_e = dAngle };
                    break;

                case Hole.eHoleType.kCounterbored:
                    newHole = new ExtendedHole(Hole.eHoleType.kCounterbored) {Diameter = dDiameter, Alpha_e = dAngle, SunkDepth = dDepth, HeadDiameter = dHeadDiameter};
                    break;

                case Hole.eHoleType.kSpotFaced:
                    newHole = new ExtendedHole(Hole.eHoleType.kSpotFaced){Diameter = dDiameter, SunkDepth = dDepth};
                    break;

                case Hole.eHoleType.kCounterHoe:
                    newHole = new ExtendedHole(Hole.eHoleType.kCounterHoe);
                    newHole.Diameter = dDiameter;
                    break;

                case Hole.eHoleType.kSlotted:
                    // The second argument is the total slot length. For example, diameter 20 and
                    // slot width 30 give 50.
                    newHole = new SlottedHole(dDiameter, dSlotWidth + dDiameter, SlottedHole.eDirection.kCentered);
                    break;

                case Hole.eHoleType.kTapped:
                    ExtendedHole newTappedHole = new ExtendedHole(Hole.eHoleType.kTapped);
                    newTappedHole.Diameter = dDiameter;
                    newTappedHole.Alpha_e = dAngle;
                    newTappedHole.SunkDepth = dDepth;
                    // Right-hand tapping is the default. bLeftThreaded true sets IsTappingRight to
                    // false.
                    if (bLeftThreaded)
                        newTappedHole.IsTappingRight = false;
                    else
                        newTappedHole.IsTappingRight = true;
                    newHole = newTappedHole;
                    break;
            }
            return newHole;
        }

        /// <summary>
        /// A null array counts as length zero, so two null arrays, or null and an empty array,
        /// match. Arrays of different lengths never match.
        /// </summary>
        public static bool MatchPlanes(Plane[] expected, Plane[] current, Autodesk.AdvanceSteel.Geometry.Tol tol)
        {
            int iExpected = 0;
            if (expected != null)
                iExpected = expected.Length;
            
            int iCurrent = 0;
            if (current != null)
                iCurrent = current.Length;

            bool bMatches = false;
            if(iExpected == iCurrent)
            {
                bMatches = true;
                // Each current plane must equal some expected plane within tol. Expected planes
                // may be reused, so current {A, A} matches expected {A, B}.
                foreach (Plane plC in current ?? new Plane[0])
                {
                    bool bPlanePasses = false;
                    foreach (Plane pl in expected)
                    {
                        if(plC.IsEqualTo(pl, tol))
                        {
                            bPlanePasses = true;
                            break;
                        }
                    }
                    if(!bPlanePasses)
                    {
                        bMatches = false;
                        break;
                    }
                }
            }

            return bMatches;
        }

        /// <summary>
        /// Returns true as soon as one IfcRelAssociatesMaterial among the entities returned for key
        /// has a material whose Name equals strName. The comparison is exact and case-sensitive.
        /// </summary>
        public static bool TestMaterial(uint key, string strName)
        {
            bool bFound = false;
            var entities = EbInstanceModel.EarlyBindingInstanceModel.GetReferencedEntities(key);
            foreach (var entity in entities)
            {
                if (entity.Value is IFC2X3.IfcRelAssociatesMaterial)
                {
                    IFC2X3.IfcMaterialSelect material = (entity.Value as IFC2X3.IfcRelAssociatesMaterial).RelatingMaterial;
                    if (strName == (string)material.AIfcMaterial.Name)
                    {
                        bFound = true;
                        break;
                    }
                }
            }
            return bFound;
        }

        /// <summary>
        /// Searches the property sets attached to key for a property named strPropName and checks
        /// it against propValue. An empty strPropRelaName or strPropSetName accepts any
        /// relationship or set name. Some mismatches fail the test through Assert instead of
        /// returning false.
        /// </summary>
        public static bool TestProperties(uint key, string strPropName, dynamic propValue, string strPropRelaName = "", string strPropSetName = "")
        {
            bool bFound = false;
            var entities = EbInstanceModel.EarlyBindingInstanceModel.GetReferencedEntities(key);
            foreach (var entity in entities)
            {
                if (entity.Value is IFC2X3.IfcRelDefinesByProperties)
                {
                    IFC2X3.IfcRelDefinesByProperties relPr = entity.Value as IFC2X3.IfcRelDefinesByProperties;
                    // The relationship filter is evaluated first, and only relationships with a
                    // RelatingPropertyDefinition reach the set name filter.
                    if (string.IsNullOrEmpty(strPropRelaName) || (strPropRelaName == (string)relPr.Name))
                        if (relPr.RelatingPropertyDefinition != null)
                        {
                            IFC2X3.IfcPropertySet propSetC = relPr.RelatingPropertyDefinition as IFC2X3.IfcPropertySet;
                            if (string.IsNullOrEmpty(strPropSetName) || (strPropSetName == (string)propSetC.Name))
                            {
                                // The break statements below leave only this property loop. The
                                // bFound check after it then ends the loop over entities.
                                foreach (IFC2X3.IfcProperty prop in propSetC.HasProperties)
                                {
                                    if ((string)prop.Name == strPropName)
                                    {
                                        if (prop is IFC2X3.IfcPropertySingleValue)
                                        {

                                            // A null or empty expected value matches a property
                                            // whose text value is absent.
                                            if ((propValue == null || (propValue is string && propValue == ""))
                                                && ((IFC2X3.IfcPropertySingleValue)prop).NominalValue.AIfcSimpleValue.AIfcText == null)
                                            {
                                                bFound = true;
                                                break;
                                            }
                                            // When propValue is a string that differs from the
                                            // text, control falls through the int, double and bool
                                            // checks and reaches the failing assert.
                                            if (propValue is string && ((IFC2X3.IfcPropertySingleValue)prop).NominalValue.AIfcSimpleValue.AIfcText == propValue)
                                            {
                                                bFound = true;
                                                break;
                                            }
                                            if (propValue is int)
                                            {
                                                // Numeric and boolean values are asserted rather
                                                // than compared. A wrong value fails the test, and a
                                                // right one marks the property as found.
                                                int iVal = (int)((IFC2X3.IfcPropertySingleValue)prop).NominalValue.AIfcSimpleValue.AIfcInteger;
                                                Assert.AreEqual(iVal, propValue, _Tol);
                                                bFound = true;
                                                break;
                                            }
                                            if (propValue is double)
                                            {
                                                double dVal = (double)((IFC2X3.IfcPropertySingleValue)prop).NominalValue.AIfcSimpleValue.AIfcReal;
                                                Assert.AreEqual(dVal, propValue, _Tol);
                                                bFound = true;
                                                break;
                                            }
                                            if (propValue is bool)
                                            {
                                                bool bVal = (bool)((IFC2X3.IfcPropertySingleValue)prop).NominalValue.AIfcSimpleValue.AIfcBoolean;
                                                Assert.AreEqual(bVal, propValue);
                                                bFound = true;
                                                break;
                                            }
                                            // Reached when propValue is of no supported type, or
                                            // is a string that did not match.
                                            Assert.IsTrue(false);
                                        }
                                        else if (prop is IFC2X3.IfcPropertyEnumeratedValue)
                                        {
                                            // A matching label (for a string) or real (for a
                                            // double) marks the property as found. The assert
                                            // after the if fails the test when the first value
                                            // checked does not match.
                                            var eumValues = (prop as IFC2X3.IfcPropertyEnumeratedValue).EnumerationValues;
                                            foreach (IFC2X3.IfcValue valVal in eumValues)
                                            {
                                                IFC2X3.IfcValue val = valVal;
                                                if ((propValue is string && val.AIfcSimpleValue.AIfcLabel == propValue)
                                                    || (propValue is double && val.AIfcSimpleValue.AIfcReal == propValue))
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                                Assert.IsTrue(false);
                                            }
                                            if (bFound)
                                                break;
                                        }
                                        else if (prop is IFC2X3.IfcPropertyListValue)
                                        {
                                            // Handles list values in the same way as the
                                            // enumerated values above.
                                            var eumValues = (prop as IFC2X3.IfcPropertyListValue).ListValues;
                                            foreach (IFC2X3.IfcValue valVal in eumValues)
                                            {
                                                IFC2X3.IfcValue val = valVal;
                                                if ((propValue is string && val.AIfcSimpleValue.AIfcLabel == propValue)
                                                    || (propValue is double && val.AIfcSimpleValue.AIfcReal == propValue))
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                                Assert.IsTrue(false);
                                            }
                                            if (bFound)
                                                break;
                                        }
                                        else
                                            Assert.IsTrue(false);
                                    }
                                }
                            }
                        }
                    if (bFound)
                        break;
                }
            }
            // False means no property with the given name passed the filters. Value mismatches of
            // a found property usually fail through Assert before this point.
            return bFound;
        }
    }
}

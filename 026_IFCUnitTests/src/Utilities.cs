/*
 * Test helpers that build Advance Steel model objects (straight, curved and unfolded steel beams,
 * plates, slabs, walls, footings, concrete beams, weld points, bolt and anchor patterns) and write
 * each one to the drawing database. Every creating helper pushes the new object's id onto one
 * shared static stack. Cleanup later locks the document, opens a transaction and deletes
 * everything on that stack, newest first. Some helpers lock the document and open their own
 * transaction, while the others do neither and run inside whatever context the caller has set up.
 * Two further helpers open a named drawing from a TestModels folder beside the current drawing and
 * close the current drawing without saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.CADLink;
using Autodesk.AutoCAD.ApplicationServices;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TransactionManager = Autodesk.AdvanceSteel.CADAccess.TransactionManager;

namespace IFCUnitTests
{
    partial class Utilities
    {
        /// <summary>
        /// Shared by every helper and by Cleanup. Being static, it keeps ids across tests until
        /// Cleanup empties it.
        /// </summary>
        private static Stack<ObjectId> _idsToDel = new Stack<ObjectId>();
        public static void AddIdToDel(ObjectId id)
        {
            // Contains scans the whole stack, so a repeated id is kept once. The Create helpers
            // push directly and skip this check, so AddIdToDel is the only route that filters
            // duplicates.
            if (!_idsToDel.Contains(id))
                _idsToDel.Push(id);
        }
        
        public static void Cleanup()
        {
            // Deletion needs the document lock and a transaction. Both are taken here, so Cleanup
            // can be called outside any helper's context.
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                // Popping deletes in reverse order of registration, so the object created last
                // goes first. The loop runs until the stack is empty, and a second Cleanup call
                // then does nothing.
                while (_idsToDel.Count > 0)
                {
                    var obj = DatabaseManager.Open(_idsToDel.Pop());
                    // An id that no longer opens to an object, for example one already deleted by
                    // the test, gives null and is skipped instead of stopping the loop.
                    if (null != obj)
                        obj.DelFromDb();
                }
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        ///  Create our Beam
        /// </summary>
        public static ObjectId CreateBeam(Point3d pt1, Point3d pt2)
        {
            // Builds a beam with a fixed profile string and the Z axis as reference vector, and
            // sets no material, unlike the other overloads. It takes no lock and opens no
            // transaction itself.
            StraightBeam beam = new StraightBeam("HEA  DIN18800-1#@§@#HEA100", pt1, pt2, new Vector3d(0, 0, 1));
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated
            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);

            return beamId;
        }

        /// <summary>
        /// strMaterial defaults to "ASTMA992" when the caller omits it. The material is set before
        /// WriteToDb, so it is part of what is first written.
        /// </summary>
        public static ObjectId CreateBeam(Point3d pt1, Point3d pt2, Vector3d vRef, string strProfile, string strMaterial = "ASTMA992" )
        {
            StraightBeam beam = new StraightBeam(strProfile, pt1, pt2, vRef);
            beam.Material = strMaterial;
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated
            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);

            return beamId;
        }

        /// <summary>
        /// Note the argument order: BentBeam receives pt1, ptOnArc, pt2, while this method takes
        /// pt1, pt2, ptOnArc. The material is fixed to "ASTMA992".
        /// </summary>
        public static ObjectId CreateCurvedBeam(Point3d pt1, Point3d pt2, Point3d ptOnArc, Vector3d vRef, double dProfileRotationDegrees, string strProfile)
        {
            BentBeam beam = new BentBeam(strProfile, vRef, pt1, ptOnArc, pt2);
            beam.Material = "ASTMA992";
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated 
            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);
            
            // Profile rotation must be set after WriteToDb call
            beam.SetXRotation(dProfileRotationDegrees);

            return beamId;
        }

        /// <summary>
        /// Same as the overload above, but it also applies a profile offset and returns the beam's
        /// start coordinate system through matCS.
        /// </summary>
        public static ObjectId CreateCurvedBeam(Point3d pt1, Point3d pt2, 
            Point3d ptOnArc, Vector3d vRef, double dProfileRotationDegrees, Vector2d v2dOffsets, string strProfile, out Matrix3d matCS)
        {
            Beam beam = new BentBeam(strProfile, vRef, pt1, ptOnArc, pt2);
            beam.Material = "ASTMA992";
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated 
            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);

            // Apply offset shift
            beam.Offsets = v2dOffsets;

            // Profile rotation must be set after WriteToDb call
            beam.SetXRotation(dProfileRotationDegrees);

            // SysCSStart is read last, after the offsets and the rotation have been assigned.
            matCS = beam.SysCSStart;

            return beamId;
        }

        /// <summary>
        /// The beam object itself is handed back through the out parameter, so the caller can read
        /// or change the part-number and main-part values set below.
        /// </summary>
        public static ObjectId CreateBeamWitProps(Point3d pt1, Point3d pt2, Vector3d vRef, string strProfile, out Beam beam)
        {
            beam = new StraightBeam(strProfile, pt1, pt2, vRef);
            beam.Material = "ASTMA992";
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated
            
            // Adding properties
            beam.PreliminaryPartNumber = "TestPrelimNo";
            // These part-number and prefix values are assigned after WriteToDb, on the in-memory
            // beam object.
            beam.SinglePartNumber = "TestSinglePartNo";
            beam.SinglePartPrefix = "TestPrefix";
            beam.IsMainPart = true;

            // The id is taken after the properties are assigned. It is the same object written
            // above, so the order does not change which id is recorded.
            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);            
            return beamId;
        }


        /// <summary>
        /// Unlike the curved-beam helpers, rotation and mirroring here are applied to the beam
        /// before it is first written.
        /// </summary>
        public static ObjectId CreateBeam(Point3d pt1, Point3d pt2, 
            double dXRot, bool bMirror, 
            Vector3d vRef, string strProfile)
        {
            StraightBeam beam = new StraightBeam(strProfile, pt1, pt2, vRef);
            // Roation about x-axis in degrees -> must be set before WriteToDb call
            beam.SetXRotation(dXRot);

            // Positive mirror -> flipped about section y-axis -> must be set before WriteToDb call
            beam.SetCrossSectionMirrored(bMirror);

            // Applying material
            beam.Material = "ASTMA992";

            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated

            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);

            return beamId;
        }

        /// <summary>
        /// Create our Unfolded Straight Beam
        /// </summary>
        /// <returns>The Unfolded Straight Beam's ID</returns>
        public static ObjectId CreateUnfoldedStraightBeam()
        {
            // Builds a fixed closed polyline from three points: (0,100,0), the origin and
            // (100,0,0).
            Point3d ptGca = new Point3d(0, 100, 0);
            Point3d ptOrigin = new Point3d(0, 0, 0);
            Point3d tmpArcPt = new Point3d(100, 0, 0);
            // Midpoint of the segment between (100,0,0) and (0,100,0): (100,0,0) + (-100,100,0) ×
            // 0.5 = (50,50,0).
            Point3d ptOnArc = tmpArcPt + (ptGca - tmpArcPt) * 0.5;
            // Only the third vertex carries a VertexInfo with values. It is built from the
            // distance from (50,50,0) to (100,0,0), about 70.71, from (50,50,0) itself and from
            // the Z axis. The other two vertices use default VertexInfo.
            Polyline3d flatPolyLine3D = new Polyline3d(
                                            new Point3d[] { ptGca, ptOrigin, tmpArcPt },
                                            new Autodesk.AdvanceSteel.Geometry.VertexInfo[]
                                            {
                                                new Autodesk.AdvanceSteel.Geometry.VertexInfo(),
                                                new Autodesk.AdvanceSteel.Geometry.VertexInfo(),
                                                new Autodesk.AdvanceSteel.Geometry.VertexInfo(ptOnArc.DistanceTo(tmpArcPt), ptOnArc, Vector3d.kZAxis)
                                            },
                                            true, true//m_bIsClosed - true, m_bIsArc - true
                                           );

            // Flat coordinates
            Point3d startPoint = new Point3d(1000, 0, 0);
            Point3d endPoint = new Point3d(0, 0, 0);

            double dRotationAngle = 10.0;

            // (0,0,0) − (1000,0,0) normalized gives PX = (-1,0,0), the member direction.
            Vector3d vecRefMemPX = (endPoint - startPoint).Normalize();
            Vector3d vecRefMemPY = Vector3d.kXAxis;
            Vector3d vecRefMemPZ = Vector3d.kYAxis;
            Vector3d vecRefMemPN = Vector3d.kZAxis;

            // The cascade finds the first of PN, PY, PZ that is parallel to PX. If that axis
            // points the same way as PX (positive dot product), start and end are swapped. If PN
            // or PZ matched, PN is replaced by PZ or PY respectively.
            bool bReAssignReturnValueCd = false;
            if (vecRefMemPN.IsParallelTo(vecRefMemPX))
            {
                
                if (vecRefMemPN.DotProduct(vecRefMemPX) > 0.0)
                {
                    bReAssignReturnValueCd = true;
                }
                vecRefMemPN = vecRefMemPZ;
            }
            else
            {
                // With these fixed values PN = Z is not parallel to PX, but PY = X is. The dot
                // product is −1, so there is no swap and PN stays the Z axis.
                if (vecRefMemPY.IsParallelTo(vecRefMemPX))
                {
                    if (vecRefMemPY.DotProduct(vecRefMemPX) > 0.0)
                    {
                        bReAssignReturnValueCd = true;
                    }
                }
                else
                {
                    if (vecRefMemPZ.IsParallelTo(vecRefMemPX))
                    {
                        if (vecRefMemPZ.DotProduct(vecRefMemPX) > 0.0)
                        {
                            bReAssignReturnValueCd = true;
                        }
                        vecRefMemPN = vecRefMemPY;
                    }
                }
            }

            // For the values above this branch is not taken. The beam therefore runs from
            // (1000,0,0) to (0,0,0) with normal Z and rotation angle 10.
            if (bReAssignReturnValueCd)
            {
                Point3d tmpPoint = startPoint;
                startPoint = endPoint;
                endPoint = tmpPoint;
            }

            UnfoldedStraightBeam beam = new UnfoldedStraightBeam(flatPolyLine3D, startPoint, endPoint, vecRefMemPN, dRotationAngle);
            // Applying material
            beam.Material = "ASTMA992";
            beam.WriteToDb();//adds the beam to database so the primary platform objects (faces, edges and vertices) are generated

            ObjectId beamId = beam.GetObjectId();
            _idsToDel.Push(beamId);

            return beamId;
        }

        /// <summary>
        /// Writes a plate the caller has already built and records its id. There is no lock or
        /// transaction here, so the caller must supply them.
        /// </summary>
        public static void CreatePlate(Plate plateToAdd)
        {
            plateToAdd.WriteToDb();
            _idsToDel.Push(plateToAdd.GetObjectId());
        }

        /// <summary>
        /// Same pattern as above, but the plate is built from a plane and point. The plate object
        /// is returned, not its id.
        /// </summary>
        public static Plate CreatePlate(Plane plnPlane, Point3d ptOrig)
        {
            Plate plate = new Plate(plnPlane, ptOrig);
            plate.WriteToDb();
            _idsToDel.Push(plate.GetObjectId());
            return plate;
        }

        /// <summary>
        /// Self-contained variant: it locks the document and opens its own transaction, then
        /// creates a fixed plate.
        /// </summary>
        public static ObjectId CreatePlate()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                Point3d AppPoint = new Point3d(0.0, 6000.0, 0.0);
                Point3d orig = new Point3d(471.48807782835036, 1237.1606050493497, 0.0);
                Vector3d x = new Vector3d(1.0, 0.0, 0.0);
                Vector3d y = new Vector3d(0.0, 1.0, 0.0);
                Plane usedPlane = new Plane(orig, x, y);
                double sideOne = 2000.0;
                double sideTwo = 1000.0;

                // Plane origin and placement point are passed as two separate points. The plane
                // lies at the fixed origin with X and Y axes, and the two side lengths are 2000
                // and 1000.
                Plate plate = new Plate(usedPlane, AppPoint, sideOne, sideTwo);
                plate.WriteToDb();

                retId = plate.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// Same fixed plane, point and 2000 by 1000 sides as CreatePlate, but builds a Slab.
        /// </summary>
        public static ObjectId CreateSlab()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                Point3d AppPoint = new Point3d(0.0, 6000.0, 0.0);
                Point3d orig = new Point3d(471.48807782835036, 1237.1606050493497, 0.0);
                Vector3d x = new Vector3d(1.0, 0.0, 0.0);
                Vector3d y = new Vector3d(0.0, 1.0, 0.0);
                Plane usedPlane = new Plane(orig, x, y);
                double sideOne = 2000.0;
                double sideTwo = 1000.0;

                Slab slab = new Slab(usedPlane, AppPoint, sideOne, sideTwo);
                slab.WriteToDb();

                retId = slab.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// Same as CreateSlab except that the plane origin is (500,1000,0) and a Wall is built.
        /// </summary>
        public static ObjectId CreateWall()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                Point3d AppPoint = new Point3d(0.0, 6000.0, 0.0);
                Point3d orig = new Point3d(500.0, 1000.0, 0.0);
                Vector3d x = new Vector3d(1.0, 0.0, 0.0);
                Vector3d y = new Vector3d(0.0, 1.0, 0.0);
                Plane usedPlane = new Plane(orig, x, y);
                double sideOne = 2000.0;
                double sideTwo = 1000.0;

                Wall wall = new Wall(usedPlane, AppPoint, sideOne, sideTwo);
                wall.WriteToDb();

                retId = wall.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// Same fixed inputs as CreatePlate, used for a FootingIsolated.
        /// </summary>
        public static ObjectId CreateIsolatedFooting()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                Point3d AppPoint = new Point3d(0.0, 6000.0, 0.0);
                Point3d orig = new Point3d(471.48807782835036, 1237.1606050493497, 0.0);
                Vector3d x = new Vector3d(1.0, 0.0, 0.0);
                Vector3d y = new Vector3d(0.0, 1.0, 0.0);
                Plane usedPlane = new Plane(orig, x, y);
                double sideOne = 2000.0;
                double sideTwo = 1000.0;

                FootingIsolated footing = new FootingIsolated(usedPlane, AppPoint, sideOne, sideTwo);
                footing.WriteToDb();

                retId = footing.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// An R500x800 concrete beam from (0,0,0) to (3000,0,0) with Z as reference.
        /// </summary>
        public static ObjectId CreateContinuousFooting()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {               
                ConcreteBeam footing = new ConcreteBeam("R500x800", new Point3d(0,0,0),new Point3d(3000, 0, 0) , new Vector3d(0, 0, 1));
                // Setting Role to "Foundation" is the only difference from CreateConcreteBeam.
                footing.Role = "Foundation";
                footing.WriteToDb();

                retId = footing.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        public static ObjectId CreateConcreteBeam()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                ConcreteBeam beam = new ConcreteBeam("R500x800", new Point3d(0, 0, 0), new Point3d(3000, 0, 0), new Vector3d(0, 0, 1));
                beam.WriteToDb();

                retId = beam.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// A bent concrete beam through (0,0,0), (3000,3000,0) and (6000,0,0), with Z as reference
        /// vector and Role "Foundation".
        /// </summary>
        public static ObjectId CreateConcreteBentBeam()
        {
            DocumentManager.LockCurrentDocument();

            ObjectId retId;

            using (TransactionManager.StartTransaction())
            {
                ConcreteBentBeam beam = new ConcreteBentBeam("R500x800", Vector3d.kZAxis, 
                                        new Point3d(0, 0, 0),
                                        new Point3d(3000, 3000, 0),
                                        new Point3d(6000, 0, 0));
                beam.Role = "Foundation";
                beam.WriteToDb();

                retId = beam.GetObjectId();
                _idsToDel.Push(retId);
            }

            DocumentManager.UnlockCurrentDocument();

            return retId;
        }

        /// <summary>
        /// Create our Weld Point pattern
        /// </summary>
        public static WeldPoint CreateWeldPattern(Point3d ptRef1, Vector3d vecX, Vector3d vecY)
        {
            // The weld object is returned rather than its id. Like the bolt and anchor helpers
            // below, it takes no lock or transaction.
            WeldPoint weldPoint = new WeldPoint(ptRef1, vecX, vecY);
            weldPoint.WriteToDb();
            _idsToDel.Push(weldPoint.GetObjectId());
            return weldPoint;
        }

        /// <summary>
        /// Create screw bolt pattern
        /// </summary>
        public static FinitRectScrewBoltPattern CreateFinitRectScrewBoltPattern(Point3d ptRef1, Point3d ptRef2, Vector3d vecX, Vector3d vecY)
        {
            // Both reference points and both axis vectors go straight to the pattern constructor.
            // The written pattern is returned for further setup.
            FinitRectScrewBoltPattern boltPattern = new FinitRectScrewBoltPattern(ptRef1, ptRef2, vecX, vecY);
            boltPattern.WriteToDb();

            _idsToDel.Push(boltPattern.GetObjectId());
            return boltPattern;
        }

        /// <summary>
        /// Create Anchor bolt pattern
        /// </summary>
        public static AnchorPattern CreateAnchorPattern(Point3d ptRef1, Point3d ptRef2, Vector3d vecX, Vector3d vecY)
        {
            // Built the same way as the bolt pattern above, but as an AnchorPattern.
            AnchorPattern anchorPattern = new AnchorPattern(ptRef1, ptRef2, vecX, vecY);
            anchorPattern.WriteToDb();

            _idsToDel.Push(anchorPattern.GetObjectId());
            return anchorPattern;
        }

        /// <summary>
        /// Create our Beam and Plate
        /// </summary>
        public static List<ObjectId> TestCreateBeamAndPlate(int plateLength, int plateWidth, int beamLength)
        {
            // The returned list holds the plate id first, then the beam id. Both ids also go onto
            // the cleanup stack.
            List<ObjectId> idsCreated = new List<ObjectId>();

            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                // Create a plate to connect to the beam
                ObjectId plateId = new Plate(
                    new Plane(Point3d.kOrigin, Vector3d.kXAxis, Vector3d.kYAxis),
                    Point3d.kOrigin,
                    plateLength,
                    plateWidth
                    ).WriteToDb();
                // Here WriteToDb's return value is used as the id. A null id fails the running
                // test at once through the assertion.
                Assert.IsTrue(plateId != ObjectId.kNull);
                _idsToDel.Push(plateId);
                idsCreated.Add(plateId);


                Point3d ptBeamStart = new Point3d(500, 500, 0);
                // The beam runs along +Y from (500,500,0). For example, beamLength 2000 gives an
                // end at (500,2500,0) on the plate's XY plane.
                Point3d ptBeamEnd = new Point3d(500, ptBeamStart.y + beamLength, 0);
                Vector3d vRef = Vector3d.kZAxis;
                // Create our beam
                ObjectId beamId = new StraightBeam("HEA  DIN18800-1#@§@#HEA100", ptBeamStart, ptBeamEnd, vRef).WriteToDb();
                Assert.IsTrue(beamId != ObjectId.kNull);
                _idsToDel.Push(beamId);
                idsCreated.Add(beamId);
            }

            DocumentManager.UnlockCurrentDocument();

            return idsCreated;
        }

        /// <summary>
        /// Open a predetermined model using it's name without path and extension
        /// </summary>
        /// <param name="strModelName"></param>
        public static void OpenTestModel(string strModelName)
        {
            // The model is looked up in a TestModels folder beside the current drawing. For
            // example, C:\Work\Start.dwg and the name Frame give C:\Work\TestModels\Frame.dwg
            // (with the system's own path separator).
            var bracket = System.IO.Path.DirectorySeparatorChar.ToString();
            //Get the current document's full path
            string finder = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.Name;
            // Construct a path to the Test models directory
            int last = finder.LastIndexOf(bracket);
            // The current drawing's full name must contain a separator. With none, LastIndexOf
            // gives −1 and Substring throws.
            string documentFolder = finder.Substring(0, last);

            documentFolder = System.IO.Path.Combine(documentFolder, "TestModels", strModelName + ".dwg");

            // The second argument false opens the drawing for writing rather than read-only.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(documentFolder, false);
        }

        public static void CloseCurrentModel()
        {
            // CloseAndDiscard closes the current drawing and drops unsaved changes. Ids left on
            // the cleanup stack are not deleted by this call.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.CloseAndDiscard();
        }
    }
}

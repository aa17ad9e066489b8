/*
 * Builds a curved beam in the open test model, exports the model to an IFC file in the temp
 * folder, and checks that the file holds no beam or member. The test advances one step per call
 * and returns the next step number: step 0 builds, step 1 queues the export, and step 2 reads the
 * file and asserts. Per-test setup resets the instance model and three static fields and opens
 * "model_mm"; cleanup resets the instance model and closes the model.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using EbInstanceModel;
using IFC2X3;
using System.Collections.Generic;
using System.Linq;
using TransactionManager = Autodesk.AdvanceSteel.CADAccess.TransactionManager;
using ObjectId = Autodesk.AdvanceSteel.CADLink.Database.ObjectId;


namespace IFCUnitTests
{
    [TestClass]
    public class IfcCurvedBeam
    {
        private const string _ifFileName = "test_mirr.ifc";
        private static string        _tempPath = "";

        // Curved beam model members
        private static Tol      _tol = new Tol(0.01, 0.01);
        private static int      _nBeamType = 0;
        private static int      _nOperation = 0;
        private static bool     _bMirrored = false;
        private static Point3d  _ptStart = null;
        private static Point3d  _ptEnd = null;
        private static Point3d  _ptOnArc = null;
        private static Vector3d _vStartOut = null;
        private static Vector3d _vNorm = null;
        private static Plane[]  _planes = null;
        private static double   _dAngle = 0;
        
        private static double   _dHoleFeatRadius = 0;
        private static Point3d  _ptHoleFeatPosition = null;

        private static int      _polyNumSegments = 0;
        private static Point3d  _ptFeatPosition = null;

        [ClassInitialize()]
        public static void ClassInit(TestContext tc)
        {
            _tempPath = System.IO.Path.GetTempPath();
        }

        // InitCleanup is run after all of the tests in the class have run
        [ClassCleanup()]
        public static void ClassCleanup()
        {
            EarlyBindingInstanceModel.Reset();
        }

        // Use TestInitialize to run code before running each test
        [TestInitialize()]
        public void TestInitialize() {
            EarlyBindingInstanceModel.Reset();

            // Static fields persist across tests in the class, so these three are returned to
            // their defaults before each test.
            _nBeamType = 0;
            _nOperation = 0;
            _bMirrored = false;

            Utilities.OpenTestModel("model_mm");
        }

        [TestCleanup()]
        public void TestCleanup() {
            EarlyBindingInstanceModel.Reset();

            Utilities.Cleanup();
            Utilities.CloseCurrentModel();
        }

        #region Test opening file

        [TestMethod]
        public int Ifc_FV_CurvedBeamsNotExported(int nCurrStep)
        {
            // Step 2 sets nCurrStep to -1 so the method returns 0; steps 0 and 1 return 1 and 2,
            // and any other value falls through and returns itself plus one.
            switch (nCurrStep)
            {
                case 0:
                    {
                        // All three points have Z 100. The chord runs 1000 along X, and the arc
                        // point sits 500 above the chord's midpoint (550,200), so the points lie
                        // on a semicircle of radius 500 centred there.
                        Point3d ptStart = new Point3d(50, 200, 100);
                        Point3d ptEnd = new Point3d(1050, 200, 100);
                        Point3d ptOnArc = new Point3d(550, 700, 100);
                        // A normal along Z puts the arc in a plane parallel to XY, and the profile
                        // rotation is 0 degrees.
                        BuildCurvedBeam(ptStart, ptEnd, ptOnArc, Vector3d.kZAxis, 0, "AISC 14.1 ST#@§@#ST 12X45");
                    }
                    break;

                case 1:
                    {
						string strCmd = "IFCExport " + GetIFCFileName() + " " + "metric ";
                        // The command is queued for the command line rather than run at once, so
                        // the file is read only in the following step.
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmd, false, false, true);
                    }
                    break;

                case 2:
                    {
                        EarlyBindingInstanceModel.Reset();

						string strFile = GetIFCFileName();
						EarlyBindingInstanceModel.Read(strFile);
						IDictionary<uint, P21Instance> beams = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
						// If there is no IfcBeam, the IfcMember instances are counted instead. The
						// assertion passes only when both types are absent, and any IfcBeam makes
						// it fail directly.
						if (beams.Count == 0) {
							beams = EarlyBindingInstanceModel.GetDataByType("IfcMember");
						}
						Assert.AreEqual(0, beams.Count);	// 0 beam found in IFC file
                    }
                    nCurrStep = -1; // go to termination step
                    break;
            }
            return ++nCurrStep;
        }

		#region Aux functions for test cases

        /// <summary>
        /// Joins the class-wide temp folder and the fixed file name, so the export in step 1 and
        /// the read in step 2 use the same path.
        /// </summary>
        string GetIFCFileName()
        {
            return _tempPath + _ifFileName;
        }

        /// <summary>
        /// Locks the document and creates the beam inside a transaction, then unlocks after the
        /// transaction has ended. The id is held in a variable declared outside the using block, so
        /// it can still be returned after disposal.
        /// </summary>
        private ObjectId BuildCurvedBeam(Point3d ptStart, Point3d ptEnd, Point3d ptOnArc, Vector3d vNormal, double dProfileRotationDegrees, string strProfile)
        {
            DocumentManager.LockCurrentDocument();
            ObjectId idObj;
            using (TransactionManager.StartTransaction())
            {
                idObj = Utilities.CreateCurvedBeam(ptStart, ptEnd, ptOnArc, vNormal, dProfileRotationDegrees, strProfile);
            }
            DocumentManager.UnlockCurrentDocument();

            return idObj;
        }

        /// <summary>
        /// Follows the same lock-and-transaction sequence as the overload above, also passing
        /// profile offsets and returning through matCS the matrix that Utilities.CreateCurvedBeam
        /// writes.
        /// </summary>
        private ObjectId BuildCurvedBeam(Point3d ptStart, Point3d ptEnd, Point3d ptOnArc, Vector3d vNormal, double dProfileRotationDegrees, Vector2d vOffsets, string strProfile, out Matrix3d matCS)
        {
            DocumentManager.LockCurrentDocument();
            ObjectId idObj;
            using (TransactionManager.StartTransaction())
            {
                idObj = Utilities.CreateCurvedBeam(ptStart, ptEnd, ptOnArc, vNormal, dProfileRotationDegrees, vOffsets, strProfile, out matCS);
            }
            DocumentManager.UnlockCurrentDocument();

            return idObj;
        }

		#endregion

		#endregion
	}
}

/*
 * Runs step-driven IFC export and re-import tests against an Advance Steel drawing. Each test
 * method takes the current step number. Early steps build model objects or run commands; a later
 * step exports with ExportCurrModel, reloads the .ifc through ImportModel and asserts on entity
 * counts, placements, profiles and property values. The returned number is the next step to call,
 * and the last step of each test returns 0. Init saves and overrides drawing defaults before each
 * test and Cleanup writes the saved values back after the class. m_strPath links export to import,
 * and the static _creationValues array carries expected values from creation to checking.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

using IFC2X3;

using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AdvanceSteel.CADLink;

using Autodesk.AdvanceSteel.Application; 
using Autodesk.AdvanceSteel.CADLink.Database;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

using Autodesk.AdvanceSteel.Utils;

using EbInstanceModel;
using System.Linq;

namespace IFCUnitTests
{
  /// <summary>
  /// Test methods here take and return a step number instead of finishing in one call. State that
  /// must outlive one step, such as the creation records and the saved drawing defaults, is kept in
  /// static fields. m_strPath is recomputed by Init before each test.
  /// </summary>
  [TestClass]
  public class IFCTest
  {
        /// <summary>
        /// One record per element built by CreateElementsWithVariousProfiles. The start and end
        /// points give the expected extrusion depth, strProfName is the profile name the import
        /// must report, and itemType is the IFC entity kind the element must come back as.
        /// </summary>
        private struct CreationValues
        {
            public Point3d ptStart;
            public Point3d ptEnd;
            public string strProfName;
            public eCrationDefaultType itemType;
        }
        /// <summary>
        /// Expected IFC entity kind of a created element. kUnknown is the value each record is
        /// reset to before it is classified; after creation all 30 records hold one of the other
        /// three values.
        /// </summary>
        private enum eCrationDefaultType
        {
            kUnknown,
            kBeam,
            kColumn,
            kMember
        };

        /// <summary>
        /// Thirty slots, matching the loop bound in CreateElementsWithVariousProfiles and the scan
        /// in GetCreationValueIndex. The array is static, so values written in the creation step
        /// are still there when a later step runs the checks.
        /// </summary>
        private static CreationValues[] _creationValues = new CreationValues[30];
        /// <summary>
        /// Path the drawing is saved to and the base name of the IFC file. ExportCurrModel saves
        /// here and passes this path to the export command; ImportModel reads this path with .ifc
        /// appended.
        /// </summary>
        private string m_strPath = "";

        /// <summary>
        /// Tolerance for coordinate, length and profile-dimension comparisons. Init hands the same
        /// value to IFCUtilities.Tol, and several checks also expect it as the LayoutTolerance
        /// property value.
        /// </summary>
        private const double _dTol = 0.001;
        /// <summary>
        /// Plate length, plate width and beam length passed to Utilities.TestCreateBeamAndPlate by
        /// IFCExpImpOfSingleBeamAndPlate.
        /// </summary>
        private const int plateLength = 300;
        private const int plateWidth = 200;
        private const int beamLength = 1000;
        /// <summary>
        /// Drawing defaults read in Init, and for EPD mode also in IFCTestAssembly, so that Cleanup
        /// can write them back after the class. They are static because the ClassCleanup method
        /// that restores them is static.
        /// </summary>
        private static int _nSilent;
        private static int _PostNumberSolution;
        private static int _SinglePartNumberingMethod;
        private static int _MainPartNumberingMethod;
        private static int _EPDMode;

        /// <summary>
        /// Initialization called before each test
        /// </summary>
        [TestInitialize()]
        public void Init()
        {
            // Temp directory plus the drawing's DWGNAME, so that the export and the import of one
            // test meet at the same file. For example, a temp path of T\ and a DWGNAME of a.dwg
            // gives T\a.dwg, and ImportModel then reads T\a.dwg.ifc.
            m_strPath = Path.GetTempPath();
            m_strPath += (string)AcadApp.GetSystemVariable("DWGNAME");

            // Defaults are read and written with the document locked and a transaction open, the
            // same lock, transaction and unlock pattern most creation helpers below follow. The
            // unlock comes only after the transaction's using block has ended.
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                // Each default is read into its static field first and only then overwritten, so
                // that Cleanup has the earlier value to restore. Swapping a get and its set would
                // save the test value instead.
                DatabaseUtils.getDwgDataDefault("C0_SilentMode", ref _nSilent);
                DatabaseUtils.setDwgDataDefault("C0_SilentMode",1);

                // The same local carries three different values in turn, 0, 2 and 7. Each is
                // written to a different numbering default right after it is assigned.
                int iUseAttributeApproach = 0;
                DatabaseUtils.getDwgDataDefault("C0_PostNumberSolution", ref _PostNumberSolution);
                DatabaseUtils.setDwgDataDefault("C0_PostNumberSolution", iUseAttributeApproach);

                iUseAttributeApproach = 2;
                DatabaseUtils.getDwgDataDefault("C0_SinglePartNumberingMethod", ref _SinglePartNumberingMethod);
                DatabaseUtils.setDwgDataDefault("C0_SinglePartNumberingMethod", iUseAttributeApproach);

                iUseAttributeApproach = 7;
                DatabaseUtils.getDwgDataDefault("C0_MainPartNumberingMethod", ref _MainPartNumberingMethod);
                DatabaseUtils.setDwgDataDefault("C0_MainPartNumberingMethod", iUseAttributeApproach);

                // EPD mode is only saved here and not changed. IFCTestAssembly,
                // RunSPEqualPartDetection and RunMPEqualPartDetection set it themselves when their
                // steps need it.
                DatabaseUtils.getDwgDataDefault("C0_EPDMode", ref _EPDMode);
            }

            DocumentManager.UnlockCurrentDocument();

            // The shared tolerance is handed to IFCUtilities after the document is unlocked. The
            // reset that follows is repeated in TestCleanup and at the end of each check step, so
            // each test begins with a reset instance model.
            IFCUtilities.Tol = _dTol;
            EarlyBindingInstanceModel.Reset();
        }

        #region Additional test attributes
        // Use ClassInitialize to run code before running the first test in the class
        [ClassInitialize()]
        public static void ClassInit(TestContext tc)
        {
            // Opens the model_mm drawing once for the whole class. The tests then build their
            // objects in that drawing, and Utilities.Cleanup runs between them.
            Utilities.OpenTestModel("model_mm");
        }
        #endregion

        /// <summary>
        /// Cleanup called after Class
        /// </summary>
        [ClassCleanup()]
        public static void Cleanup()
        {
            // Runs Utilities.Cleanup first, then restores the saved drawing defaults, resets the
            // instance model and closes the drawing, in that order.
            Utilities.Cleanup();

            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                DatabaseUtils.getDwgDataDefault("C0_SilentMode", ref _nSilent);
                DatabaseUtils.setDwgDataDefault("C0_SilentMode", 1);
                DatabaseUtils.setDwgDataDefault("C0_SilentMode", _nSilent);

                // Writes back the numbering and EPD values that Init and IFCTestAssembly last
                // stored in the static fields.
                DatabaseUtils.setDwgDataDefault("C0_PostNumberSolution", _PostNumberSolution);
                DatabaseUtils.setDwgDataDefault("C0_SinglePartNumberingMethod", _SinglePartNumberingMethod);
                DatabaseUtils.setDwgDataDefault("C0_MainPartNumberingMethod", _MainPartNumberingMethod);
                DatabaseUtils.setDwgDataDefault("C0_EPDMode", _EPDMode);
            }

            DocumentManager.UnlockCurrentDocument();

            EarlyBindingInstanceModel.Reset();
            Utilities.CloseCurrentModel();
        }

        /// <summary>
        /// Cleanup called after each test
        /// </summary>
        [TestCleanup()]
        public void TestCleanup()
        {
            // Clears model objects through Utilities.Cleanup and resets the instance model.
            // IFCExpImpOfNotchedPlate also calls this method directly between its two scenarios.
            Utilities.Cleanup();
            EarlyBindingInstanceModel.Reset();
        }


        /// <summary>
        /// Step 0 builds one beam and one plate and exports them; step 1 imports and checks the
        /// counts. Setting nCurrStep to -1 before the shared increment makes the last step return
        /// 0, while step 0 returns 1.
        /// </summary>
        [TestMethod]
        public int IFCExpImpOfSingleBeamAndPlate(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.TestCreateBeamAndPlate(plateLength, plateWidth, beamLength);
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    // TestIFCBasicImportFunc reads the same file again on its own, so the model is
                    // loaded twice in this step before the counts are checked.
                    TestIFCBasicImportFunc();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }
            return ++nCurrStep;
        }


        /// <summary>
        /// Two beams with the same default profile are created 1000 apart in Y. Here the export
        /// runs inside the same transaction that created them.
        /// </summary>
        [TestMethod]
        public int IFCExpImpTestProfReusage(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    // This is the one test that exports with the document still locked and the
                    // transaction still open. The others export after unlocking.
                    DocumentManager.LockCurrentDocument();

                    using (TransactionManager.StartTransaction())
                    {
                        Utilities.CreateBeam(new Point3d(0.0, 0.0, 0.0), new Point3d(1000, 0.0, 0.0));
                        Utilities.CreateBeam(new Point3d(0.0, 1000, 0.0), new Point3d(1000, 1000, 0.0));
                        ExportCurrModel();
                    }

                    DocumentManager.UnlockCurrentDocument();
                    break;
                case 1:
                    ImportModel();
                    // Exactly one IfcIShapeProfileDef is required for the two beams, so the export
                    // must share one profile definition between both; a second definition fails
                    // the assert.
                    Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcIShapeProfileDef").Count == 1);
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }
            return ++nCurrStep;
        }

        /// <summary>
        /// Step 0 fills _creationValues while it creates 30 elements. Step 1 needs those static
        /// values to match each imported entity back to its expected profile and length.
        /// </summary>
        [TestMethod]
        public int IFCExpImpMultipleBeamsProfiles(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateElementsWithVariousProfiles();
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    TestImportBeamsWithVariousProfiles();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }
            return ++nCurrStep;
        }

        [TestMethod]
        public int IFCSingleBeamExportImport(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateBeam();
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    // Expects the placement origin at the beam start (100,150,200), axis (-1,0,0)
                    // and reference axis (0,-1,0). Passing true skips the PieceMark and PrelimMark
                    // checks; no part detection runs in this test.
                    TestSingleBeamProfileAndProperties(true, new Point3d(100.0, 150.0, 200.0), new Vector3d(-1, 0, 0), new Vector3d(0, -1, 0));
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }
            return ++nCurrStep;
        }

        /// <summary>
        /// Four scenarios of two steps each: 315 and 45 degrees, each unmirrored and then mirrored.
        /// The location stays (100,150,200) in all four. Going from 315 to 45 flips the sign of the
        /// reference direction's Z ratio. Mirroring flips the axis from (-1,0,0) to (1,0,0) and
        /// negates both the Y and Z ratios of the reference. Only step 7 sets -1, so steps 0 to 6
        /// return 1 to 7.
        /// </summary>
        [TestMethod]
        public int IFCBeamJustification(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateRotatedBeam(315, false);
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    // 0.707 is compared with _dTol, so a received cosine of 45 degrees, about
                    // 0.70711, passes: the gap of about 0.0001 is below 0.001.
                    TestBeamsJustification(new IfcCartesianPoint(100.0, 150.0, 200.0), new IfcDirection(-1, 0, 0), new IfcDirection(0.0, -0.707, -0.707));
                    EarlyBindingInstanceModel.Reset();
                    break;
                case 2:
                    CreateRotatedBeam(45, false);
                    ExportCurrModel();
                    break;
                case 3:
                    ImportModel();
                    TestBeamsJustification(new IfcCartesianPoint(100.0, 150.0, 200.0), new IfcDirection(-1, 0, 0), new IfcDirection(0.0, -0.707, 0.707));
                    EarlyBindingInstanceModel.Reset();
                    break;
                case 4:
                    CreateRotatedBeam(315, true);
                    ExportCurrModel();
                    break;
                case 5:
                    ImportModel();
                    TestBeamsJustification(new IfcCartesianPoint(100.0, 150.0, 200.0), new IfcDirection(1, 0, 0), new IfcDirection(0.0, 0.707, 0.707));
                    EarlyBindingInstanceModel.Reset();
                    break;
                case 6:
                    CreateRotatedBeam(45, true);
                    ExportCurrModel();
                    break;
                case 7:
                    ImportModel();
                    TestBeamsJustification(new IfcCartesianPoint(100.0, 150.0, 200.0), new IfcDirection(1, 0, 0), new IfcDirection(0.0, 0.707, -0.707));
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }
            return ++nCurrStep;
        }

        /// <summary>
        /// Step 1 does not call ImportModel. TestIFCSinglePlateImport reads the file itself and
        /// ends with Utilities.Cleanup.
        /// </summary>
        [TestMethod]
        public int IFCPlateExportImport(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreatePlate();
                    ExportCurrModel();
                    break;
                case 1:
                    TestIFCSinglePlateImport();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }


        /// <summary>
        /// As in IFCPlateExportImport, the check method loads the IFC file itself rather than going
        /// through ImportModel.
        /// </summary>
        [TestMethod]
        public int IFCSlopedPlateWithJustification(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreatePlate2();
                    ExportCurrModel();
                    break;
                case 1:
                    TestIFCSlopedPlateImport();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// TestPlateFillets reads the file itself and checks only the two opening elements, not the
        /// plate they belong to.
        /// </summary>
        [TestMethod]
        public int IFCPlateFillet(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateFilletedPlate();
                    ExportCurrModel();
                    break;
                case 1:
                    TestPlateFillets();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Part detection runs twice, in separate steps: step 0 with EPD mode 1 and step 1 with EPD
        /// mode 0. The export waits until step 2, after both runs.
        /// </summary>
        [TestMethod]
        public int IFCTestAssembly(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateAssemblyModel();
                    DocumentManager.LockCurrentDocument();
                    using (TransactionManager.StartTransaction())
                    {
                        // The current EPD mode is stored in _EPDMode before it is set to 1.
                        // ClassCleanup later writes that stored value back.
                        DatabaseUtils.getDwgDataDefault("C0_EPDMode", ref _EPDMode);
                        DatabaseUtils.setDwgDataDefault("C0_EPDMode", 1);
                        // CastorCommand.RunCommand is given the detection command directly. The
                        // MVD tests queue the same command through SendStringToExecute instead.
                        CastorCommand.RunCommand("AstM5equalpartsDetect");
                        DocumentManager.UnlockCurrentDocument();
                    }
                    break;
                case 1:
                    DocumentManager.LockCurrentDocument();
                    using (TransactionManager.StartTransaction())
                    {
                        DatabaseUtils.setDwgDataDefault("C0_EPDMode", 0);
                        CastorCommand.RunCommand("AstM5equalpartsDetect");
                        DocumentManager.UnlockCurrentDocument();
                    }
                    break;
                case 2:
                    ExportCurrModel();
                    break;
                case 3:
                    ImportModel();
                    TestAssemblyImport();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// The Ignore attribute keeps the test runner from executing this sequence.
        /// CreateCompoundModel and TestCompoundBeamImport are used only here.
        /// </summary>
        [TestMethod, Ignore]
        public int IFCTestCompoundBeam(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateCompoundModel();
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    TestCompoundBeamImport();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Only steps 0 and 3 have cases. Steps 1 and 2 match nothing and just return 2 and 3, so
        /// the import happens on the fourth call.
        /// </summary>
        [TestMethod]
        public int IFCTestTaperedBeam(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateTaperedModel();
                    ExportCurrModel();
                    break;
                case 3:
                    ImportModel();
                    TestTaperedBeamImport();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Two scenarios share one test. Steps 0 and 1 use the flat rectangular notch, and steps 2
        /// and 3 use the notch with a raised vertex. nCurrStep is passed through, so
        /// CreateNotchedPlate sees 0 or 2 and TestIfcNotchedPlateImport sees 1 or 3.
        /// </summary>
        [TestMethod]
        public int IFCExpImpOfNotchedPlate(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateNotchedPlate(nCurrStep);
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    TestIfcNotchedPlateImport(nCurrStep);
                    // Clears the first notched plate and the parsed data before step 2 creates the
                    // second plate, so the next check again finds exactly one plate and one
                    // opening.
                    TestCleanup();
                    break;
                case 2:
                    CreateNotchedPlate(nCurrStep);
                    ExportCurrModel();
                    break;
                case 3:
                    ImportModel();
                    TestIfcNotchedPlateImport(nCurrStep);
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Builds the same model as IFC_FV_BeamAndPlates; the two tests differ only in the view
        /// passed to ExportCurrModel and in the counts asserted. The detection helpers queue their
        /// command with SendStringToExecute, which runs it after the current call returns. Separate
        /// steps therefore place each run before the export in step 2.
        /// </summary>
        [TestMethod]
        public int IFC_CV_BeamAndPlates(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateAssemblyModelForMVDTests();
                    RunSPEqualPartDetection();
                    break;
                case 1:
                    RunMPEqualPartDetection();
                    break;
                case 2:
                    // The coordination view selects the IFCExportCV command in ExportCurrModel;
                    // the other tests use the default fabrication view.
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 3:
                    ImportModel();
                    TestImport_IFC_CV_BeamAndPlates();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Exports with the default fabrication view. Compare IFC_CV_BeamAndPlates for the
        /// coordination-view result of the same model.
        /// </summary>
        [TestMethod]
        public int IFC_FV_BeamAndPlates(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateAssemblyModelForMVDTests();
                    RunSPEqualPartDetection();
                    break;
                case 1:
                    RunMPEqualPartDetection();
                    break;
                case 2:
                    ExportCurrModel();
                    break;
                case 3:
                    ImportModel();
                    TestImport_IFC_FV_BeamAndPlates();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// No part detection runs in this test. The check only asserts that the coordination-view
        /// export carries no property set whose name starts with AISC_EM11_Pset.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestAISCPSetMissing(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    CreateAssemblyModelForMVDTests();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestAISCPSetMissing();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Coordination-view export of a single slab. The check wants one IfcSlab and a
        /// Pset_SlabCommon with 10 properties.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestSlab(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateSlab();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestSlab();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Coordination-view export of a single wall. The check wants one IfcWall and a
        /// Pset_WallCommon with 10 properties.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestWall(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateWall();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestWall();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Coordination-view export of a single isolated footing. Only the IfcFooting count is
        /// checked.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestIsolatedFooting(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateIsolatedFooting();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestIsolatedFooting();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// Coordination-view export of a single concrete beam, checked as exactly one IfcBeam.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestConcreteBeam(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateConcreteBeam();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestBeam();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// The continuous footing is checked with TestImport_IFC_CV_TestBeam, so it must come back
        /// as exactly one IfcBeam, not as an IfcFooting.
        /// </summary>
        [TestMethod]
        public int IFC_CV_TestContinuousFooting(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateContinuousFooting();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_CV_TestBeam();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        /// <summary>
        /// All five concrete element kinds are created and exported with the fabrication view. The
        /// check expects none of them as slab, wall, beam or footing, the opposite of the
        /// single-element coordination-view tests.
        /// </summary>
        [TestMethod]
        public int IFC_FV_TestConcrete(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    Utilities.CreateSlab();
                    Utilities.CreateWall();
                    Utilities.CreateIsolatedFooting();
                    Utilities.CreateContinuousFooting();
                    Utilities.CreateConcreteBeam();
                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_FV_TestConcrete();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        [TestMethod]
        public int IFC_FV_TestCoating(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    // Creates one plate and one beam, puts a one-bolt pattern on the plate, and
                    // gives the bolts and the beam a coating each. The export follows after the
                    // unlock.
                    DocumentManager.LockCurrentDocument();
                    using (TransactionManager.StartTransaction())
                    {
                        Point3d ptStart = new Point3d(0, 0, 0);
                        Point3d ptEnd = new Point3d(1000, 0, 0);

                        ObjectId plateId = Utilities.CreatePlate();
                        string profName = "HEA  DIN18800-1#@§@#HEA100";
                        // The extra arguments 0 and true go to the same CreateBeam overload that
                        // CreateRotatedBeam uses, here with the angle set to 0.
                        ObjectId beamId = Utilities.CreateBeam(ptStart, ptEnd, 0, true, Vector3d.kZAxis, profName);
                        
                        Plate plate = DatabaseManager.Open(plateId) as Plate;
                        if (plate != null)
                        {
                            HashSet<FilerObject> plateSet = new HashSet<FilerObject>();
                            plateSet.Add(plate);
                            // Pattern corners are (0, 6000, 6) and (10, 6010, 6), from 100 * 60
                            // and 0.006 * 1000. Nx and Ny are both set to 1 before the pattern is
                            // connected.
                            BoltPattern bp = Utilities.CreateFinitRectScrewBoltPattern(
                                new Point3d(0, 100 * 60, 0.006 * 1000),
                                new Point3d(10, (100 * 60) + 10, 0.006 * 1000),
                                Vector3d.kXAxis,
                                Vector3d.kYAxis);
                            FinitRectScrewBoltPattern frSBP = bp as FinitRectScrewBoltPattern;
                            frSBP.Nx = frSBP.Ny = 1;
                            // Connect receives the single plate from the set, with the in-shop
                            // location. Standard, material, bolt assembly, diameter and coating
                            // are assigned after the connection.
                            bp.Connect(plateSet.ToArray(), AtomicElement.eAssemblyLocation.kInShop);
                            frSBP.Standard = "14399-4";
                            frSBP.Material = "10.9";
                            frSBP.BoltAssembly = "Mu2S";
                            frSBP.ScrewDiameter = 16;
                            // TestImport_IFC_FV_TestCoating expects this coating as the text
                            // Galvanized in the SequentialOrder property of each mechanical
                            // fastener; the assert compares against that exported spelling.
                            frSBP.Coating = "Galvanised";
                        }

                        Beam beam = DatabaseManager.Open(beamId) as Beam;
                        if (beam != null)
                        {
                            // The beam coating is expected back as Black in its SequentialOrder
                            // property. The plate gets no coating and is expected as None.
                            beam.Coating = "Black";
                        }
                    }
                    DocumentManager.UnlockCurrentDocument();

                    ExportCurrModel();
                    break;
                case 1:
                    ImportModel();
                    TestImport_IFC_FV_TestCoating();
                    EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
            }

            return ++nCurrStep;
        }

        #region Tapered Beam
        /// <summary>
        /// One tapered beam from (100,150,200) to (2500,150,200), 2400 long. The values 100, 200
        /// and 25 are passed to Utilities.CreateTaperedBeam as given.
        /// </summary>
        private void CreateTaperedModel()
        {
            DocumentManager.LockCurrentDocument();
            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd = new Point3d(2500, 150, 200);

                // The 2400 length shows up in TestTaperedBeamImport as the long side of the first
                // plate contour.
                Utilities.CreateTaperedBeam(ptStart, ptEnd, Vector3d.kZAxis, 100, 200, 25);
            }
            DocumentManager.UnlockCurrentDocument();
        }


        /// <summary>
        /// Compares an imported 2D polyline to an expected polyline vertex by vertex. The counts
        /// must match, and each imported point must have exactly two coordinates equal to the
        /// expected x and y under IFCUtilities.IsEqual. The expected z is ignored. Any mismatch
        /// fails an assert, so whenever the method returns, it returns true.
        /// </summary>
        private bool CheckContour(IfcPolyline ifcPoly, Polyline3d expectedPoly)
        {
            int nLoops = expectedPoly.VertexCount;
            Assert.IsTrue(ifcPoly.Points.Count == nLoops);

            for (int i = 0; i < nLoops; i++)
            {
                Point3d ptCurr;
                expectedPoly.GetVertexAt(i, out ptCurr);

                // A point exported with three coordinates fails the length-2 assert that follows.
                IfcLengthMeasure[] coordinate = ifcPoly.Points[i].Coordinates.ToArray();
                Assert.IsTrue(coordinate.Length == 2);

                Assert.IsTrue(IFCUtilities.IsEqual(coordinate[0], ptCurr.x));
                Assert.IsTrue(IFCUtilities.IsEqual(coordinate[1], ptCurr.y));
            }

            return true;
        }

        /// <summary>
        /// Expects four plates and eight fasteners. Each plate is tried against every expected slot
        /// whose flag is still false. When placement and extrusion match, the contour is checked
        /// and the plate's GlobalId is saved. A flag stays true once set, so a later plate cannot
        /// take that slot.
        /// </summary>
        private void TestTaperedBeamImport()
        {
            IDictionary<uint, P21Instance> plateDicts = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> fastenerDicts = EarlyBindingInstanceModel.GetDataByType("IfcFastener");
            IDictionary<uint, P21Instance> relConnectsDicts = EarlyBindingInstanceModel.GetDataByType("IfcRelConnectsWithRealizingElements");
            
            Assert.IsTrue(plateDicts.Count == 4);
            Assert.IsTrue(fastenerDicts.Count == 8);

            IfcLocalPlacement[] expectedPositions = new IfcLocalPlacement[2];
            IfcDirection[] expectedAxes = new IfcDirection[2];
            bool bIfcValid1 = false;
            bool bIfcValid2 = false;
            bool bIfcValid3 = false;
            bool bIfcValid4 = false;
            // GlobalIds saved per matched slot. The relation loop below requires both ends of each
            // connection to be one of these four.
            IfcGloballyUniqueId guidPlateParam1 = new IfcGloballyUniqueId();
            IfcGloballyUniqueId guidPlateParam2 = new IfcGloballyUniqueId();
            IfcGloballyUniqueId guidPlateParam3 = new IfcGloballyUniqueId();
            IfcGloballyUniqueId guidPlateParam4 = new IfcGloballyUniqueId();
            foreach (KeyValuePair<uint, P21Instance> iter in plateDicts)
            {
                if (iter.Value is IfcPlate)
                {
                    IfcPlate plate = iter.Value as IfcPlate;
                    Assert.IsTrue(plate.ObjectPlacement is IfcLocalPlacement);
                    Assert.IsTrue(plate.Representation.Representations.Count == 1);

                    IfcRepresentation ifcRep = plate.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;

                    if (!bIfcValid1) // bolt holes 1
                    {
                        bIfcValid1 = IFCUtilities.CheckExpectedPlacementAndExtrusion(plate.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                                new Point3d(279.922, 0, 55), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0), new Vector3d(0, 0, -1));
                        if (bIfcValid1)
                        {
                            // Each expected contour repeats its first point at the end, so the
                            // imported polyline must also hold five points. The 100 by 2400
                            // rectangle matches the beam length 2500 - 100.
                            Polyline3d expectedPoly = new Polyline3d();
                            expectedPoly.Append(new Point3d(0, 0, 0));
                            expectedPoly.Append(new Point3d(100, 0, 0));
                            expectedPoly.Append(new Point3d(100, 2400, 0));
                            expectedPoly.Append(new Point3d(0, 2400, 0));
                            expectedPoly.Append(new Point3d(0, 0, 0));

                            Assert.IsTrue(ifcExtrudedAreaSolid.SweptArea is IfcArbitraryClosedProfileDef);
                            bIfcValid1 = CheckContour((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline, expectedPoly);
                            Assert.IsTrue(bIfcValid1);

                            guidPlateParam1 = plate.GlobalId;
                        }
                    }

                    if (!bIfcValid2) // butt welding
                    {
                        bIfcValid2 = IFCUtilities.CheckExpectedPlacementAndExtrusion(plate.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                                new Point3d(-100.077, 800, 0), new Vector3d(0, 0, 1), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
                        if (bIfcValid2)
                        {
                            Polyline3d expectedPoly = new Polyline3d();
                            expectedPoly.Append(new Point3d(0, 0, 0));
                            expectedPoly.Append(new Point3d(380, 0, 0));
                            expectedPoly.Append(new Point3d(380, 800, 0));
                            expectedPoly.Append(new Point3d(0, 800, 0));
                            expectedPoly.Append(new Point3d(0, 0, 0));

                            Assert.IsTrue(ifcExtrudedAreaSolid.SweptArea is IfcArbitraryClosedProfileDef);

                            bIfcValid2 = CheckContour((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline, expectedPoly);
                            Assert.IsTrue(bIfcValid2);

                            guidPlateParam2 = plate.GlobalId;
                        }
                    }

                    if (!bIfcValid3) // bolt holes 2
                    {
                        bIfcValid3 = IFCUtilities.CheckExpectedPlacementAndExtrusion(plate.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                            new Point3d(-99.903, 1600, 0), new Vector3d(0, 0, 1), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
                        if (bIfcValid3)
                        {
                            Polyline3d expectedPoly = new Polyline3d();
                            expectedPoly.Append(new Point3d(0, 0, 0));
                            expectedPoly.Append(new Point3d(379.825, 0, 0));
                            expectedPoly.Append(new Point3d(379.825, 800, 0));
                            // The fourth point (150, 800) breaks the rectangle pattern of the
                            // other slots, giving a sloped edge back to the start point.
                            expectedPoly.Append(new Point3d(150, 800, 0));
                            expectedPoly.Append(new Point3d(0, 0, 0));

                            Assert.IsTrue(ifcExtrudedAreaSolid.SweptArea is IfcArbitraryClosedProfileDef);

                            bIfcValid3 = CheckContour((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline, expectedPoly);
                            Assert.IsTrue(bIfcValid3);

                            guidPlateParam3 = plate.GlobalId;
                        }
                    }

                    if (!bIfcValid4) // bolt holes1
                    {
                        bIfcValid4 = IFCUtilities.CheckExpectedPlacementAndExtrusion(plate.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                                new Point3d(0, 0, 0), new Vector3d(0, 0, 1), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
                        if (bIfcValid4)
                        {
                            Polyline3d expectedPoly = new Polyline3d();
                            expectedPoly.Append(new Point3d(0, 0, 0));
                            expectedPoly.Append(new Point3d(279.922, 0, 0));
                            expectedPoly.Append(new Point3d(279.922, 800, 0));
                            expectedPoly.Append(new Point3d(-100, 800, 0));
                            expectedPoly.Append(new Point3d(0, 0, 0));

                            Assert.IsTrue(ifcExtrudedAreaSolid.SweptArea is IfcArbitraryClosedProfileDef);
                            bIfcValid4 = CheckContour((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline, expectedPoly);
                            Assert.IsTrue(bIfcValid4);

                            guidPlateParam4 = plate.GlobalId;
                        }
                    }

                    // Every plate, matched or not, must be extruded 10 deep from a profile placed
                    // at the local origin.
                    Assert.AreEqual(10, ifcExtrudedAreaSolid.Depth, _dTol);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                }
            }
            // All four slots must be filled by the four plates; a plate that matches no slot
            // leaves a flag false and fails here.
            Assert.IsTrue(bIfcValid1 && bIfcValid2 && bIfcValid3 && bIfcValid4);

            // Each connecting relation must carry exactly one IfcFastener and join a related and a
            // relating IfcPlate whose GlobalIds were recorded above.
            foreach (KeyValuePair<uint, P21Instance> iter in relConnectsDicts)
            {
                IfcRelConnectsWithRealizingElements relConewithRE = iter.Value as IfcRelConnectsWithRealizingElements;
                Assert.IsTrue(relConewithRE.RealizingElements.Count == 1);
                Assert.IsTrue(relConewithRE.RealizingElements[0] is IfcFastener);

                Assert.IsTrue(relConewithRE.RelatedElement is IfcPlate);
                Assert.IsTrue(relConewithRE.RelatingElement is IfcPlate);

                Assert.IsTrue(guidPlateParam1 == relConewithRE.RelatedElement.GlobalId || guidPlateParam2 == relConewithRE.RelatedElement.GlobalId ||
                    guidPlateParam3 == relConewithRE.RelatedElement.GlobalId || guidPlateParam4 == relConewithRE.RelatedElement.GlobalId);

                Assert.IsTrue(guidPlateParam1 == relConewithRE.RelatingElement.GlobalId || guidPlateParam2 == relConewithRE.RelatingElement.GlobalId ||
                    guidPlateParam3 == relConewithRE.RelatingElement.GlobalId || guidPlateParam4 == relConewithRE.RelatingElement.GlobalId);
            }
        }
        #endregion // #region Tapered Beam

        #region Compound Beam
        /// <summary>
        /// One compound beam 1000 long from (100,150,200) to (1100,150,200), used only by the
        /// ignored IFCTestCompoundBeam.
        /// </summary>
        private void CreateCompoundModel()
        {
            DocumentManager.LockCurrentDocument();
            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd = new Point3d(1100, 150, 200);

                Utilities.CreateCompoundBeam(ptStart, ptEnd, Vector3d.kZAxis);
            }
            DocumentManager.UnlockCurrentDocument();
        }


        /// <summary>
        /// Expects two IfcBeam entities, each 1000 deep with a U100 channel profile and the same
        /// property values. One must sit at (-100,0,0) and one at the origin; slots are matched
        /// with the same fill-once flags as in TestTaperedBeamImport.
        /// </summary>
        private void TestCompoundBeamImport()
        {
            IDictionary<uint, P21Instance> beamDicts = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            Assert.IsTrue(beamDicts.Count == 2);

            bool bIfcValid1 = false;
            bool bIfcValid2 = false;

            foreach (KeyValuePair<uint, P21Instance> iter in beamDicts)
            {
                if (iter.Value is IfcBeam)
                {
                    IfcBeam ifcBeam = iter.Value as IfcBeam;
                    Assert.IsTrue(ifcBeam.ObjectPlacement is IfcLocalPlacement);

                    Assert.IsTrue(ifcBeam.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = ifcBeam.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    Assert.AreEqual(1000, ifcExtrudedAreaSolid.Depth, _dTol);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);

                    if (!bIfcValid1)
                    {
                        bIfcValid1 = IFCUtilities.CheckExpectedPlacementAndExtrusion(ifcBeam.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                                new Point3d(-100, 0, 0), new Vector3d(0, 0, -1), new Vector3d(-1, 0, 0), new Vector3d(0, 0, 0));
                    }

                    if (!bIfcValid2)
                    {
                        bIfcValid2 = IFCUtilities.CheckExpectedPlacementAndExtrusion(ifcBeam.ObjectPlacement as IfcLocalPlacement, ifcExtrudedAreaSolid.ExtrudedDirection,
                            new Point3d(0, 0, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0), new Vector3d(0, 0, 0));
                    }

                    // Every beam must carry the U100 profile. Arguments follow
                    // TestIFCUShapeProfile's order: name, centre of gravity in X, depth, edge
                    // radius, fillet radius, flange slope, flange thickness, flange width and web
                    // thickness.
                    TestIFCUShapeProfile(ifcExtrudedAreaSolid.SweptArea as IfcUShapeProfileDef, "U100", 15.5, 100, 4.5, 8.5, 4.574, 8.5, 50, 6);

                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PieceMark", "Not defined", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PrelimMark", "Not defined", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "MaterialID", "ASTMA992", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "LayoutTolerance", _dTol, ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "Status", "Default", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "Span", 1000.0));
                }
            }

            Assert.IsTrue(bIfcValid1 && bIfcValid2);
        }
        #endregion // #region Compound Beam

        #region Single Beam
        /// <summary>
        /// A single HEA100 beam 1000 long along X at height 200. TestSingleBeamProfileAndProperties
        /// checks the depth of 1000 and the default HEA100 dimensions.
        /// </summary>
        private void CreateBeam()
        {
            DocumentManager.LockCurrentDocument();
            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd = new Point3d(1100, 150, 200);
                string profName = "HEA  DIN18800-1#@§@#HEA100";

                Utilities.CreateBeam(ptStart, ptEnd, Vector3d.kZAxis, profName);
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Same beam as CreateBeam, with dAngle and bMirrored passed to the CreateBeam overload
        /// that takes them. IFCBeamJustification calls it with 315 or 45.
        /// </summary>
        private void CreateRotatedBeam(double dAngle, bool bMirrored)
        {
            DocumentManager.LockCurrentDocument();
            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd = new Point3d(1100, 150, 200);
                string profName = "HEA  DIN18800-1#@§@#HEA100";

                Utilities.CreateBeam(ptStart, ptEnd, dAngle, bMirrored, Vector3d.kZAxis, profName);
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Requires exactly one IfcBeam. Checks its placement against the given origin and axes, a
        /// single extruded solid 1000 deep along (0,0,-1) from the local origin, the HEA100
        /// I-shape, and the property values. With bIgnoreNumbering true the marks are not checked;
        /// TestAssemblyImport passes false and expects the numbering values.
        /// </summary>
        private void TestSingleBeamProfileAndProperties(bool bIgnoreNumbering, Point3d ptOrig, Vector3d axis, Vector3d refAxis)
        {
            IDictionary<uint, P21Instance> beamDicts = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            Assert.IsTrue(beamDicts.Count == 1);

            foreach (KeyValuePair<uint, P21Instance> iter in beamDicts)
            {
                if (iter.Value is IfcBeam)
                {
                    IfcBeam ifcBeam = iter.Value as IfcBeam;

                    IFCUtilities.TestIFCLocalPlacement3D(ptOrig, axis, refAxis, ifcBeam.ObjectPlacement);

                    Assert.IsTrue(ifcBeam.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = ifcBeam.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    Assert.AreEqual(1000, ifcExtrudedAreaSolid.Depth, _dTol);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                    IFCUtilities.TestIFCDirection(new Vector3d(0, 0, -1), ifcExtrudedAreaSolid.ExtrudedDirection);

                    TestIFCIShapeProfile(ifcExtrudedAreaSolid.SweptArea);

                    if (!bIgnoreNumbering)
                    {
                        Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PieceMark", "TestPrefixTestSinglePartNo", ""));
                        Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PrelimMark", "TestPrelimNo", ""));
                    }
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "MaterialID", "ASTMA992", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "LayoutTolerance", _dTol, ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "Status", "Default", ""));
                    Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "Span", 1000.0));
                }
            }
        }

        private void TestIFCIShapeProfile(IfcProfileDef profile)
        {
            // HEA100 defaults: fillet 12, flange 8, depth 96, width 100 and web 5.
            TestIFCIShapeProfile(12, 8, 96, 100, 5, "HEA100", profile);
        }

        /// <summary>
        /// The profile name is compared exactly and then the type. Fillet, flange, depth and width
        /// use _dTol, while the web thickness uses exact equality, so a web of 5.0001 fails where
        /// the other four would pass.
        /// </summary>
        private void TestIFCIShapeProfile(double dFilletRad, double dFlange, double dDepth, double dWidth, double dWeb, string strProfName, IfcProfileDef profile)
        {
            Assert.IsTrue(strProfName == profile.ProfileName);
            Assert.IsTrue(profile is IfcIShapeProfileDef);

            IfcIShapeProfileDef ifcShapeProfileDef = profile as IfcIShapeProfileDef;
            Assert.AreEqual(dFilletRad, ifcShapeProfileDef.FilletRadius, _dTol);
            Assert.AreEqual(dFlange, ifcShapeProfileDef.FlangeThickness, _dTol);
            Assert.AreEqual(dDepth, ifcShapeProfileDef.OverallDepth, _dTol);
            Assert.AreEqual(dWidth, ifcShapeProfileDef.OverallWidth, _dTol);
            Assert.IsTrue(dWeb == ifcShapeProfileDef.WebThickness);
        }

        #endregion

        #region MultipleBeamsProfiles
        /// <summary>
        /// Creates 30 elements in three groups of ten, each group cycling through the same ten
        /// profiles. Start, end, expected profile name and expected IFC type are recorded in
        /// _creationValues[i]. Elements 0 to 9 run along X, 10 to 19 diagonally, and 20 to 29
        /// vertically with an X-axis orientation vector.
        /// </summary>
        private void CreateElementsWithVariousProfiles()
        {
            DocumentManager.LockCurrentDocument();
            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(0, 0, 0);
                Point3d ptEnd = new Point3d(1000, 0, 0);

                Vector3d axis = Vector3d.kZAxis;
               
                string       profName = "";

                // The case lists pick the profile by i modulo 10. strProfName is the name the
                // import must report, which is not always the text after the separator in
                // profName; see the channel (C3X3.5) and the flat (FL 1/8X1/2).
                for (int i = 0; i < 30; i++)
                {
                    _creationValues[i].itemType = eCrationDefaultType.kUnknown;
                    switch (i)
                    {
                        case 0:
                        case 10:
                        case 20:
                            profName = "HEA  DIN18800-1#@§@#HEA100";
                            _creationValues[i].strProfName = "HEA100";
                            break;
                        case 1:
                        case 11:
                        case 21:
                            profName = "AISC 14.1 MT#@§@#MT 2X3";
                            _creationValues[i].strProfName = "MT 2X3";
                            break;
                        case 2:
                        case 12:
                        case 22:
                            profName = "AISC 14.1 Angle equal#@§@#L2X2X1/8";
                            _creationValues[i].strProfName = "L2X2X1/8";
                            break;
                        case 3:
                        case 13:
                        case 23:
                            profName = "AISC 14.1 C Channel#@§@#ChannelsC3X3.5";
                            _creationValues[i].strProfName = "C3X3.5";
                            break;
                        case 4:
                        case 14:
                        case 24:
                            profName = "C nach DIN#@§@#C80X2";
                            _creationValues[i].strProfName = "C80X2";
                            break;
                        case 5:
                        case 15:
                        case 25:
                            profName = "AISC RoundBar#@§@#RB 2 9/16";
                            _creationValues[i].strProfName = "RB 2 9/16";
                            break;
                        case 6:
                        case 16:
                        case 26:
                            profName = "AISC Flat#@§@#Flat 1/8X1/2";
                            _creationValues[i].strProfName = "FL 1/8X1/2";
                            break;
                        case 7:
                        case 17:
                        case 27:
                            profName = "AISC 14.1 HSSRectangular#@§@#HSS 2X1X1/8";
                            _creationValues[i].strProfName = "HSS 2X1X1/8";
                            break;
                        case 8:
                        case 18:
                        case 28:
                            profName = "AISC 14.1 HSS Round#@§@#HSSRound 1.660x0.140";
                            _creationValues[i].strProfName = "HSSRound 1.660x0.140";
                            break;
                        case 9:
                        case 19:
                        case 29:
                            profName = "Kingspan Insulated Roof Systems#@§@#KS1000 FC Box Profile - 34";
                            _creationValues[i].strProfName = "KS1000 FC Box Profile - 34";
                            break;
                    }

                    Utilities.CreateBeam(ptStart, ptEnd, axis, profName);
                    // A copy is stored because Point3d is a reference type here (the code
                    // elsewhere assigns it null). Storing ptStart itself would leave every record
                    // pointing at the object the y shifts keep changing.
                    _creationValues[i].ptStart = new Point3d(ptStart);
                    _creationValues[i].ptEnd = new Point3d(ptEnd);

                    //displace in space each next elements (in Y direction)
                    ptStart.y += 700;
                    // With the line above, this shifts the next element 700 in Y. Element i of a
                    // group starts at y = 700 times (i modulo 10), so i = 3 starts at 2100 and i =
                    // 9 at 6300.
                    ptEnd.y += 700;
                 
                    // The index ranges decide only the expected IFC type; all 30 elements are made
                    // by the same Utilities.CreateBeam call.
                    if (i < 10)
                        _creationValues[i].itemType = eCrationDefaultType.kBeam;
                    else if (i < 20)
                        _creationValues[i].itemType = eCrationDefaultType.kMember;
                    else
                        _creationValues[i].itemType = eCrationDefaultType.kColumn;

                    // This reset replaces the points just shifted, so element 10 restarts at y 0
                    // on the line from (-300,0,0) to (1000,0,1000). That line is about 1640.12
                    // long, the square root of 1300² + 1000², and the checks compare it to the
                    // extrusion depth.
                    if (i == 9)
                    {
                        //will be members
                        ptStart = new Point3d(-300, 0, 0);
                        ptEnd = new Point3d(1000, 0, 1000);
                    }

                    // From element 20 on, the elements run vertically from (-500,0,0) to
                    // (-500,0,1000), 1000 long, and axis stays X for the rest of the loop.
                    if (i == 19)
                    {
                        //will be columns
                        ptStart = new Point3d(-500, 0, 0);
                        ptEnd = new Point3d(-500, 0, 1000);
                        axis = Vector3d.kXAxis;
                    }
                }
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Saves the drawing to m_strPath, then runs the export command on that path with the
        /// metric option. The fabrication view, and any value the switch does not list, use
        /// IFCExport; the coordination view uses IFCExportCV. For a path P the command is IFCExport
        /// P metric, and ImportModel afterwards reads P.ifc.
        /// </summary>
        private void ExportCurrModel(IFCPlugin.ViewType viewType = IFCPlugin.ViewType.kFabrication)
        {
            AcadApp.DocumentManager.MdiActiveDocument.Database.SaveAs(m_strPath, Autodesk.AutoCAD.DatabaseServices.DwgVersion.Current);

            string strCmd = "";
            switch (viewType)
            {
                case IFCPlugin.ViewType.kFabrication:
                    strCmd = "IFCExport ";
                    break;
                case IFCPlugin.ViewType.kCoordination:
                    strCmd = "IFCExportCV ";
                    break;
                default:
                    strCmd = "IFCExport ";
                    break;
            }

            // The space left at the end of each command name separates it from the path appended
            // here.
            strCmd += m_strPath + " metric";
            CastorCommand.RunCommand(strCmd);
        }

        /// <summary>
        /// Clears the model objects through Utilities.Cleanup before loading the exported file.
        /// Checks then run on the IFC data, and later steps start from a cleared model.
        /// </summary>
        private void ImportModel()
        {
            Utilities.Cleanup();
            EarlyBindingInstanceModel.Read(m_strPath + ".ifc");
        }

        /// <summary>
        /// Reads Axis, RefDirection and Location from the single beam's IfcAxis2Placement3D. Each
        /// of the three ratios or coordinates is compared with _dTol, and both the expected and
        /// received lists must have exactly three entries.
        /// </summary>
        private void TestBeamsJustification(IfcCartesianPoint location, IfcDirection axis, IfcDirection refAxis)
        {
            IDictionary<uint, P21Instance> beamDicts = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            Assert.IsTrue(beamDicts.Count == 1);

            foreach (KeyValuePair<uint, P21Instance> iter in beamDicts)
            {
                IfcProduct ifcProduct = iter.Value as IfcBeam;
                
                IfcDirection rcvAxis    = (ifcProduct.ObjectPlacement as IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D.Axis;
                IfcDirection rcvRefAxis = (ifcProduct.ObjectPlacement as IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D.RefDirection;
                IfcCartesianPoint rcvLocation = (ifcProduct.ObjectPlacement as IfcLocalPlacement).RelativePlacement.AIfcAxis2Placement3D.Location;

                //compare axisX
                Assert.IsTrue(rcvAxis.DirectionRatios.Count == 3);
                Assert.IsTrue(axis.DirectionRatios.Count == 3);
                Assert.AreEqual(axis.DirectionRatios[0], rcvAxis.DirectionRatios[0], _dTol);
                Assert.AreEqual(axis.DirectionRatios[1], rcvAxis.DirectionRatios[1], _dTol);
                Assert.AreEqual(axis.DirectionRatios[2], rcvAxis.DirectionRatios[2], _dTol);

                //compare axisZ
                Assert.IsTrue(refAxis.DirectionRatios.Count == 3);
                Assert.IsTrue(rcvRefAxis.DirectionRatios.Count == 3);
                Assert.AreEqual(refAxis.DirectionRatios[0], rcvRefAxis.DirectionRatios[0], _dTol);
                Assert.AreEqual(refAxis.DirectionRatios[1], rcvRefAxis.DirectionRatios[1], _dTol);
                Assert.AreEqual(refAxis.DirectionRatios[2], rcvRefAxis.DirectionRatios[2], _dTol);

                //compare location
                Assert.IsTrue(location.Coordinates.Count == 3);
                Assert.IsTrue(rcvLocation.Coordinates.Count == 3);
                Assert.AreEqual(location.Coordinates[0], rcvLocation.Coordinates[0], _dTol);
                Assert.AreEqual(location.Coordinates[1], rcvLocation.Coordinates[1], _dTol);
                Assert.AreEqual(location.Coordinates[2], rcvLocation.Coordinates[2], _dTol);
            }
        }

        /// <summary>
        /// Expects ten each of IfcMember, IfcBeam and IfcColumn, matching the three index ranges
        /// set in CreateElementsWithVariousProfiles, then validates every entity of each kind.
        /// </summary>
        private void TestImportBeamsWithVariousProfiles()
        {
            IDictionary<uint, P21Instance> memberDicts = EarlyBindingInstanceModel.GetDataByType("IfcMember");
            IDictionary<uint, P21Instance> beamDicts = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> columnDicts = EarlyBindingInstanceModel.GetDataByType("IfcColumn");

            Assert.IsTrue(memberDicts.Count == 10);
            Assert.IsTrue(beamDicts.Count   == 10);
            Assert.IsTrue(columnDicts.Count == 10);

            TestEntitiesValidityProfileAndProperties(beamDicts);
            TestEntitiesValidityProfileAndProperties(memberDicts);
            TestEntitiesValidityProfileAndProperties(columnDicts);
        }

        /// <summary>
        /// Finds the creation record for an imported element by pairing its entity kind with the
        /// profile name of its single extruded solid. It scans all 30 records and returns the first
        /// match, or -1. The pair is unique because each profile occurs once per group: an
        /// IfcMember with profile MT 2X3 maps to index 11, and the same profile on an IfcColumn
        /// maps to 21.
        /// </summary>
        int GetCreationValueIndex(IfcBuildingElement input)
        {
            Assert.IsTrue(input.Representation.Representations.Count == 1);
            Assert.IsTrue(input.Representation.Representations[0].Items.Count == 1);
            string strProfName = (input.Representation.Representations[0].Items[0] as IfcExtrudedAreaSolid).SweptArea.ProfileName;

            int nIndex = -1;
            eCrationDefaultType itemType = eCrationDefaultType.kUnknown;
            // An entity of any other type leaves itemType at kUnknown. No record holds that value
            // after creation, so such an entity gets -1.
            if (input is IfcMember)
                itemType = eCrationDefaultType.kMember;
            else if (input is IfcBeam)
                itemType = eCrationDefaultType.kBeam;
            else if (input is IfcColumn)
                itemType = eCrationDefaultType.kColumn;

            for (int i = 0; i < 30; i++)
            {
                if (itemType == _creationValues[i].itemType &&
                    _creationValues[i].strProfName == strProfName)
                {
                    nIndex = i;
                    break;
                }
            }
            return nIndex;
        }

        /// <summary>
        /// For each entity, locates its creation record and then checks one extruded solid. Its
        /// depth must equal the distance between the recorded start and end, its extrusion must run
        /// along (0,0,-1) from the local origin, its profile dimensions are checked by profile
        /// type, and the property values are fixed. An entity with no record fails the assert in
        /// the else branch.
        /// </summary>
        private void TestEntitiesValidityProfileAndProperties(IDictionary<uint, P21Instance> ifcEnts)
        {
            foreach (KeyValuePair<uint, P21Instance> iter in ifcEnts)
            {
                //find corresponding profileName in _creationValues
                Point3d ptStart = new Point3d();
                Point3d ptEnd = new Point3d();
                IfcRepresentation rep = new IfcRepresentation();
                IfcObjectPlacement op = new IfcObjectPlacement() ;
                int nItemIndex = -1;
                if (iter.Value is IfcBuildingElement)
                {
                    IfcBuildingElement ibe = iter.Value as IfcBuildingElement;
                    nItemIndex = GetCreationValueIndex(ibe);
                    if (nItemIndex > -1 && nItemIndex < 30)
                    {
                        ptStart = _creationValues[nItemIndex].ptStart;
                        ptEnd = _creationValues[nItemIndex].ptEnd;
                    }
                    else
                        Assert.IsTrue(false);

                    rep = ibe.Representation.Representations[0];
                    op = ibe.ObjectPlacement;
                }
                
                Assert.IsTrue(rep.Items.Count == 1);
                Assert.IsTrue(rep.Items[0] is IfcExtrudedAreaSolid);

                IfcExtrudedAreaSolid ifcExtrudedAreaSolid = rep.Items[0] as IfcExtrudedAreaSolid;
                // Gives 1000 for the beams, about 1640.12 for the members and 1000 for the
                // columns.
                double dLength = (ptEnd - ptStart).GetLength();
                Assert.AreEqual(ifcExtrudedAreaSolid.Depth, dLength, _dTol);
                IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                IFCUtilities.TestIFCDirection(new Vector3d(0, 0, -1), ifcExtrudedAreaSolid.ExtrudedDirection);

                TestProfile(ifcExtrudedAreaSolid.SweptArea);
                
                // No part detection runs in IFCExpImpMultipleBeamsProfiles, so both marks are
                // expected as Not defined.
                Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PieceMark", "Not defined", ""));
                Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "PrelimMark", "Not defined", ""));
                Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "MaterialID", "ASTMA992", ""));
                Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "LayoutTolerance", _dTol, ""));
                Assert.IsTrue(IFCUtilities.TestProperties(iter.Key, "Status", "Default", ""));
            }
        }

        /// <summary>
        /// C3X3.5 defaults, reached through TestProfile for the AISC C channel elements.
        /// </summary>
        private void TestIFCUShapeProfile(IfcUShapeProfileDef profile)
        {
            TestIFCUShapeProfile(profile, "C3X3.5", 11.252, 76.2, 3.467, 6.934, 9.462, 6.934, 34.798, 3.352);
        }

        /// <summary>
        /// Compares the name exactly, then every U-shape dimension within _dTol.
        /// </summary>
        private void TestIFCUShapeProfile(IfcUShapeProfileDef profile, string strProfileName, double dGravityX, double dDepth, 
            double dEdgeRad, double dFilletRad, double dFlangeSlope, double dFlangeThick, double dFlangeWidth, double dWebThickness)
        {
            Assert.IsTrue(strProfileName == profile.ProfileName);
            Assert.AreEqual(profile.CentreOfGravityInX, dGravityX, _dTol);
            Assert.AreEqual(profile.Depth, dDepth, _dTol);
            Assert.AreEqual(profile.EdgeRadius, dEdgeRad, _dTol);
            Assert.AreEqual(profile.FilletRadius, dFilletRad, _dTol);
            Assert.AreEqual(profile.FlangeSlope, dFlangeSlope, _dTol);
            Assert.AreEqual(profile.FlangeThickness, dFlangeThick, _dTol);
            Assert.AreEqual(profile.FlangeWidth, dFlangeWidth, _dTol);
            Assert.AreEqual(profile.WebThickness, dWebThickness, _dTol);
        }

        /// <summary>
        /// Fixed values for MT 2X3, the only T profile in the multi-profile model. Both edge radii
        /// and the flange slope must be 0.
        /// </summary>
        private void TestIFCTShapeProfile(IfcTShapeProfileDef profile)
        {
            Assert.IsTrue("MT 2X3" == profile.ProfileName);
            Assert.AreEqual(profile.Depth, 48.26, _dTol);
            Assert.AreEqual(profile.FilletRadius, 8.636, _dTol);
            Assert.AreEqual(profile.FlangeEdgeRadius, 0.0, _dTol);
            Assert.AreEqual(profile.FlangeSlope, 0, _dTol);
            Assert.AreEqual(profile.FlangeThickness, 4.064, _dTol);
            Assert.AreEqual(profile.FlangeWidth, 96.519, _dTol);
            Assert.AreEqual(profile.WebEdgeRadius, 0.0, _dTol);
            Assert.AreEqual(profile.WebThickness, 3.302, _dTol);
        }

        private void TestIfcCircleHollowProfileDef(IfcCircleHollowProfileDef profile)
        {
            Assert.IsTrue("HSSRound 1.660x0.140" == profile.ProfileName);
            Assert.AreEqual(profile.Radius, 21.082, _dTol);
            Assert.AreEqual(profile.WallThickness, 1.778, _dTol);
        }

        /// <summary>
        /// LegSlope is compared to null with AreEqual, so the export must leave it unset. The other
        /// dimensions use _dTol.
        /// </summary>
        private void TestIFCLShapeProfileDef(IfcLShapeProfileDef profile)
        {
            Assert.IsTrue("L2X2X1/8" == profile.ProfileName);
            Assert.AreEqual(profile.CentreOfGravityInX, 13.563, _dTol);
            Assert.AreEqual(profile.CentreOfGravityInY, 13.563, _dTol);
            Assert.AreEqual(profile.Depth, 50.8, _dTol);
            Assert.AreEqual(profile.EdgeRadius, 1.587, _dTol);
            Assert.AreEqual(profile.FilletRadius, 3.175, _dTol);
            Assert.AreEqual(profile.LegSlope, null);
            Assert.AreEqual(profile.Thickness, 3.175, _dTol);
            Assert.AreEqual(profile.Width, 50.8, _dTol);
        }

        /// <summary>
        /// The KS1000 box profile must come back as an arbitrary closed profile whose outer curve
        /// is a composite curve of exactly 210 segments. Any other curve type fails.
        /// </summary>
        private void TestIFCArbitraryClosedProfileDef(IfcArbitraryClosedProfileDef profile)
        {
            Assert.IsTrue("KS1000 FC Box Profile - 34" == profile.ProfileName);
            if (profile.OuterCurve is IfcCompositeCurve)
            {
                Assert.AreEqual((profile.OuterCurve as IfcCompositeCurve).Segments.Count, 210);
            }
            else
                Assert.IsTrue(false);
        }

        private void TestIFCRectangleHollowProfileDef(IfcRectangleHollowProfileDef profile)
        {
            Assert.IsTrue("HSS 2X1X1/8" == profile.ProfileName);
            Assert.AreEqual(profile.XDim, 25.4, _dTol);
            Assert.AreEqual(profile.YDim, 50.8, _dTol);
            Assert.AreEqual(profile.InnerFilletRadius, 4.445, _dTol);
            Assert.AreEqual(profile.OuterFilletRadius, 1.27, _dTol);
            Assert.AreEqual(profile.WallThickness, 3.175, _dTol);
        }

        /// <summary>
        /// The flat is expected as a plain rectangle profile under the name FL 1/8X1/2, not under
        /// the Flat name used at creation.
        /// </summary>
        private void TestIFCRectangleProfileDef(IfcRectangleProfileDef profile)
        {
            Assert.IsTrue("FL 1/8X1/2" == profile.ProfileName);
            Assert.AreEqual(profile.XDim, 3.175, _dTol);
            Assert.AreEqual(profile.YDim, 12.7, _dTol);
        }

        /// <summary>
        /// The DIN C80X2 is checked as an IfcCShapeProfileDef, a different type from the AISC
        /// channel, which comes back as IfcUShapeProfileDef.
        /// </summary>
        private void TestIFCCShapeProfileDef(IfcCShapeProfileDef profile)
        {
            Assert.IsTrue("C80X2" == profile.ProfileName);
            Assert.AreEqual(profile.CentreOfGravityInX, 14.6, _dTol);
            Assert.AreEqual(profile.Depth, 80.0, _dTol);
            Assert.AreEqual(profile.Girth, 2.0, _dTol);
            Assert.AreEqual(profile.InternalFilletRadius, 2.0, _dTol);
            Assert.AreEqual(profile.WallThickness, 2.0, _dTol);
            Assert.AreEqual(profile.Width, 40.0, _dTol);
        }

        private void TestIFCCircleProfileDef(IfcCircleProfileDef profile)
        {
            Assert.IsTrue("RB 2 9/16" == profile.ProfileName);
            Assert.AreEqual(profile.Radius, 32.543, _dTol);
        }

        /// <summary>
        /// Dispatches on the runtime profile type, and the order matters. In IFC2X3,
        /// IfcRectangleHollowProfileDef derives from IfcRectangleProfileDef and
        /// IfcCircleHollowProfileDef from IfcCircleProfileDef. The hollow checks therefore come
        /// first; if tested later, a hollow profile would be taken by the solid check. A type not
        /// listed fails the final assert.
        /// </summary>
        private void TestProfile(IfcProfileDef profile)
        {
            if (profile is IfcRectangleHollowProfileDef)
            {
                TestIFCRectangleHollowProfileDef(profile as IfcRectangleHollowProfileDef);
                return;
            }
            if (profile is IfcUShapeProfileDef)
            {
                TestIFCUShapeProfile(profile as IfcUShapeProfileDef);
                return;
            }
            if (profile is IfcTShapeProfileDef)
            {
                TestIFCTShapeProfile(profile as IfcTShapeProfileDef);
                return;
            }
            if (profile is IfcIShapeProfileDef)
            {
                TestIFCIShapeProfile(profile);
                return;
            }
            if (profile is IfcCircleHollowProfileDef)
            {
                TestIfcCircleHollowProfileDef(profile as IfcCircleHollowProfileDef);
                return;
            }
            if (profile is IfcLShapeProfileDef)
            {
                TestIFCLShapeProfileDef(profile as IfcLShapeProfileDef);
                return;
            }
            if (profile is IfcArbitraryClosedProfileDef)
            {
                TestIFCArbitraryClosedProfileDef(profile as IfcArbitraryClosedProfileDef);
                return;
            }
            if (profile is IfcRectangleProfileDef)
            {
                TestIFCRectangleProfileDef(profile as IfcRectangleProfileDef);
                return;
            }
            if (profile is IfcCShapeProfileDef)
            {
                TestIFCCShapeProfileDef(profile as IfcCShapeProfileDef);
                return;
            }
            if (profile is IfcCircleProfileDef)
            {
                TestIFCCircleProfileDef(profile as IfcCircleProfileDef);
                return;
            }

            Assert.IsTrue(false);
        }

        /// <summary>
        /// Loads the file itself, even when called right after ImportModel. It then requires one
        /// beam and one plate and ends with Utilities.Cleanup.
        /// </summary>
        private void TestIFCBasicImportFunc()
        {
            EarlyBindingInstanceModel.Read(m_strPath + ".ifc");

            IDictionary<uint, P21Instance> beamDicts = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> plateDicts = EarlyBindingInstanceModel.GetDataByType("IfcPlate");

            Assert.IsTrue(beamDicts.Count == 1);
            Assert.IsTrue(plateDicts.Count == 1);

            Utilities.Cleanup();
        }
        #endregion // #region MultipleBeamsProfiles

        #region Assembly
        /// <summary>
        /// Builds the model used by IFCTestAssembly: a HEA100 beam from
        /// Utilities.CreateBeamWitProps, a plate in the plane z = 248 bolted to it, and a plate in
        /// the plane x = 1100 welded to it.
        /// </summary>
        private void CreateAssemblyModel()
        {
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd   = new Point3d(1100, 150, 200);
                string  profName = "HEA  DIN18800-1#@§@#HEA100";

                Beam beam = null;
                // The out parameter returns the beam object. If it is null, the assert stops the
                // test before any connection is made.
                Utilities.CreateBeamWitProps(ptStart, ptEnd, Vector3d.kZAxis, profName, out beam);

                Assert.IsTrue(beam != null);

                Point3d plateOrigin = new Point3d(0, 0, 248);
                Point3d plateDB = new Point3d(set_x: 200, set_y: 150, set_z: 0); 
                Plate plate = Utilities.CreatePlate(new Plane(plateOrigin, new Vector3d(0, 0, 1)), plateDB);
                
                plateDB				= new Point3d(set_x: 150, set_y: 0, set_z: 0);
                Plate platewall		= Utilities.CreatePlate(new Plane(new Point3d(1100, 0, 248), new Vector3d(1, 0, 0)), plateDB);
                HashSet<FilerObject> setObjects = new HashSet<FilerObject>();

                setObjects.Add(beam);
                setObjects.Add(plate);

                // The bolt rectangle spans 160 in X (120 to 280) and 100 in Y (100 to 200) on the
                // plane z = 248. Nx = 2 and Ny = 1 are set before connecting.
                Point3d ptOrig = new Point3d(120.0, 100.0, 248.0);
                Point3d ptOpp = new Point3d(280.0, 200.0, 248.0);

                BoltPattern bp = Utilities.CreateFinitRectScrewBoltPattern(ptOrig, ptOpp, Vector3d.kXAxis, Vector3d.kYAxis);
                FinitRectScrewBoltPattern frsbp = bp as FinitRectScrewBoltPattern;
                ObjectId frsbpObjectId = frsbp.GetObjectId();
                frsbp.Nx = 2;
                frsbp.Ny = 1;
                bp.Connect(setObjects.ToArray(), AtomicElement.eAssemblyLocation.kCenterBetweenConnected);
                frsbp.Standard = "14399-4";
                frsbp.Material = "10.9";
                frsbp.BoltAssembly = "Mu2S";
                frsbp.ScrewDiameter = 16;

                HashSet<FilerObject> setObjects1 = new HashSet<FilerObject>();
                setObjects1.Add(beam);
                setObjects1.Add(platewall);

                // The weld origin (1100, 150, 248) lies on the wall plate's plane x = 1100. The
                // weld joins only the beam and the wall plate here.
                WeldPattern wp = Utilities.CreateWeldPattern(new Point3d(1100, 150, 248), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0)) as WeldPattern;
                wp.Connect(setObjects1.ToArray(), AtomicElement.eAssemblyLocation.kCenterBetweenConnected);
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Create two beams and two plates, the first plate connected with the first beam by a bolt pattern,
        /// the second plate and the second beam connected with the first beam by a weld pattern
        /// </summary>
        private void CreateAssemblyModelForMVDTests()
        {
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                Point3d ptStart = new Point3d(100, 150, 200);
                Point3d ptEnd = new Point3d(1100, 150, 200);
                string profName = "HEA  DIN18800-1#@§@#HEA100";

                Beam beam = DatabaseManager.Open(
                                Utilities.CreateBeam(ptStart, ptEnd, Vector3d.kZAxis, profName, "ASTMA992")
                                ) as Beam;

                // The second beam runs along -Y from (600,400,296) to (600,-180,296), 580 long. It
                // crosses the first beam's span, x from 100 to 1100, at x = 600.
                ptStart.Set(600, 400, 296);
                ptEnd.Set(600, -180, 296);
                
                Beam otherBeam = DatabaseManager.Open(
                                    Utilities.CreateBeam(ptStart, ptEnd, Vector3d.kZAxis, profName, "ASTMA992")
                                    ) as Beam;

                Point3d plateOrigin = new Point3d(0, 0, 248);
                Point3d plateDB = new Point3d(set_x: 200, set_y: 150, set_z: 0);
                Plate plate = Utilities.CreatePlate(new Plane(plateOrigin, new Vector3d(0, 0, 1)), plateDB);

                plateDB				= new Point3d(set_x: 150, set_y: 0, set_z: 0);
                Plate platewall		= Utilities.CreatePlate(new Plane(new Point3d(1100, 0, 248), new Vector3d(1, 0, 0)), plateDB);
                HashSet<FilerObject> setObjects = new HashSet<FilerObject>();
                setObjects.Add(beam);
                setObjects.Add(plate);

                Point3d ptOrig = new Point3d(120.0, 100.0, 248.0);
                Point3d ptOpp = new Point3d(280.0, 200.0, 248.0);

                BoltPattern bp = Utilities.CreateFinitRectScrewBoltPattern(ptOrig, ptOpp, Vector3d.kXAxis, Vector3d.kYAxis);
                FinitRectScrewBoltPattern frsbp = bp as FinitRectScrewBoltPattern;
                ObjectId frsbpObjectId = frsbp.GetObjectId();
                frsbp.Nx = 2;
                frsbp.Ny = 1;
                bp.Connect(setObjects.ToArray(), AtomicElement.eAssemblyLocation.kCenterBetweenConnected);
                frsbp.Standard = "14399-4";
                frsbp.Material = "10.9";
                frsbp.BoltAssembly = "Mu2S";
                frsbp.ScrewDiameter = 16;

                // Unlike CreateAssemblyModel, the weld set holds three parts: the first beam, the
                // wall plate and the second beam.
                HashSet<FilerObject> setObjects1 = new HashSet<FilerObject>();
                setObjects1.Add(beam);
                setObjects1.Add(platewall);
                setObjects1.Add(otherBeam);

                WeldPattern wp = Utilities.CreateWeldPattern(new Point3d(1100, 150, 248), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0)) as WeldPattern;
                wp.Connect(setObjects1.ToArray(), AtomicElement.eAssemblyLocation.kCenterBetweenConnected);
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Checks the fabrication-view result of CreateAssemblyModel after part detection: one
        /// beam, no plates, two discrete accessories, one fastener, four mechanical fasteners and
        /// one element assembly. The beam and each assembly are then checked in detail.
        /// </summary>
        private void TestAssemblyImport()
        {
            IDictionary<uint, P21Instance> beamDicts	= EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> plateDicts	= EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> weldDicts	= EarlyBindingInstanceModel.GetDataByType("IfcDiscreteAccessory");
            IDictionary<uint, P21Instance> fastDicts	= EarlyBindingInstanceModel.GetDataByType("IfcFastener");
            IDictionary<uint, P21Instance> bpAllDicts	= EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener");
            IDictionary<uint, P21Instance> wpDicts		= EarlyBindingInstanceModel.GetDataByType("IfcElementAssembly");

            Assert.IsTrue(beamDicts.Count	== 1);
            Assert.IsTrue(plateDicts.Count	== 0);
            Assert.IsTrue(weldDicts.Count	== 2);
            Assert.IsTrue(fastDicts.Count	== 1);
            Assert.IsTrue(bpAllDicts.Count	== 4);
            Assert.IsTrue(wpDicts.Count		== 1);

            // The beam is expected at the origin with axis (0,0,1) and reference (1,0,0). The
            // assembly carries the (100,150,200) placement with axes (-1,0,0) and (0,-1,0) that
            // the single-beam test expects on the beam itself. Numbering is checked here.
            TestSingleBeamProfileAndProperties(false, new Point3d(0, 0, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));

            foreach (KeyValuePair<uint, P21Instance> iter in wpDicts)
            {
                TestAssemblyItemsAndProps(iter.Key, iter.Value);
            }
        }

        /// <summary>
        /// Counts the objects of every IfcRelAggregates among the entities referenced by the
        /// assembly key, bucketed by exact runtime type because GetType is compared with ==. A
        /// subclass instance would not land in its parent's bucket. Expects one mechanical
        /// fastener, one beam, one fastener, two discrete accessories and no plates.
        /// </summary>
        private void TestAssemblyItemsAndProps(uint key, P21Instance assembly)
        {
            //referenced entities
            IDictionary<uint, P21Instance> setRefs = EarlyBindingInstanceModel.GetReferencedEntities(key);
            int nPlateCount = 0;
            int nBeamCount = 0;
            int nBoltCount = 0;
            int nFastenerCount = 0;
            int nReferenceMemberCount = 0;
            //count the objects aggregated by the assembly
            foreach (KeyValuePair<uint, P21Instance> iter in setRefs)
            {
                if (iter.Value is IfcRelAggregates)
                {
                    IfcObjectDefinition[] objs = (iter.Value as IfcRelAggregates).RelatedObjects.ToArray();
                    foreach (IfcObjectDefinition obj in objs)
                    {
                        Type type = obj.GetType();
                        if (type == typeof(IfcPlate))
                            nPlateCount++;
                        else if (type == typeof(IfcBeam))
                            nBeamCount++;
                        else if (type == typeof(IfcMechanicalFastener))
                            nBoltCount++;
                        else if (type == typeof(IfcFastener))
                            nFastenerCount++;
                        else if (type == typeof(IfcDiscreteAccessory))
                            nReferenceMemberCount++;
                    }
                }
            }
            Assert.IsTrue(((nBoltCount == 1) &&
                           (nPlateCount == 0) &&
                           (nBeamCount == 1) &&
                           (nFastenerCount == 1) &&
                           (nReferenceMemberCount == 2)));

            IfcElementAssembly ifcAssembly = assembly as IfcElementAssembly;
            Assert.IsTrue(ifcAssembly.ObjectPlacement is IfcLocalPlacement);
            IFCUtilities.TestIFCLocalPlacement3D(new Point3d(100.0, 150.0, 200.0), new Vector3d(-1, 0, 0), new Vector3d(0, -1, 0), ifcAssembly.ObjectPlacement);
            IFCUtilities.TestProperties(key, "StatusInformation", "Not defined", "");
            IFCUtilities.TestProperties(key, "PieceMark", "TestPrefixTestSinglePartNo", "");
            IFCUtilities.TestProperties(key, "MaterialID", "ASTMA992", "");
            IFCUtilities.TestProperties(key, "LayoutTolerance", _dTol, "");
            IFCUtilities.TestProperties(key, "OnSiteBy", "", "");
            IFCUtilities.TestProperties(key, "VersionNumber", "", "");
            IFCUtilities.TestProperties(key, "DrawingNumber", "", "");
            IFCUtilities.TestProperties(key, "MaterialType", "Steel", "");
        }
        #endregion

        #region Plate
        /// <summary>
        /// LockDocumentForScope in a using block takes the place of the explicit
        /// LockCurrentDocument and UnlockCurrentDocument pair. The thickness of 50 set after
        /// creation is what the check expects as the extrusion depth.
        /// </summary>
        private void CreatePlate()
        {
            using (new LockDocumentForScope())
            {
                Point3d ptOrigin = new Point3d(100, 100, 100);

                Plate p = Utilities.CreatePlate(new Plane(ptOrigin, Vector3d.kXAxis, Vector3d.kYAxis), ptOrigin);
                p.Thickness = 50;
            }
        }

        /// <summary>
        /// Reads the file itself and expects two opening elements, one per fillet added in
        /// CreateFilletedPlate. Each must be placed at (0,0,-0.01) with axis Z and reference X and
        /// extruded 20 along Z.
        /// </summary>
        private void TestPlateFillets()
        {
            EarlyBindingInstanceModel.Read(m_strPath + ".ifc");

            IDictionary<uint, P21Instance> features = EarlyBindingInstanceModel.GetDataByType("IfcOpeningElement");

            Assert.IsTrue(features.Count == 2);
            foreach (KeyValuePair<uint, P21Instance> iter in features)
            {
                if (iter.Value is IfcOpeningElement)
                {
                    IfcOpeningElement opening = iter.Value as IfcOpeningElement;
                    IFCUtilities.TestIFCLocalPlacement3D(new Point3d(0.0, 0.0, -0.01), Vector3d.kZAxis, Vector3d.kXAxis, opening.ObjectPlacement);

                    Assert.IsTrue(opening.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = opening.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    // Uses a tolerance of 0.1, looser than _dTol, so a depth of 20.02 passes here.
                    Assert.AreEqual(20, ifcExtrudedAreaSolid.Depth, 1e-1);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                    IFCUtilities.TestIFCDirection(Vector3d.kZAxis, ifcExtrudedAreaSolid.ExtrudedDirection);
                }
            }
        }
        /// <summary>
        /// Builds a plate 1000 by 1000 and 20 thick, with contour corners from (1000,1000,100) to
        /// (2000,2000,100), and adds one contour notch. Step 0 uses a 200 by 400 rectangular notch
        /// at z 0. Any other step uses a three-corner notch whose middle vertex is raised to z 300.
        /// </summary>
        private void CreateNotchedPlate(int nStep)
        {
            Point3d ptOrigin = new Point3d(100, 100, 100);
            Vector3d vect_XAxis = new Vector3d(1, 0, 0);
            Vector3d vect_YAxis = new Vector3d(0, 1, 0);

            Point3d[] arrPoints = new Point3d[5] { new Point3d(1000, 1000, 100), new Point3d(2000, 1000, 100),
                    new Point3d(2000, 2000, 100), new Point3d(1000, 2000, 100), new Point3d(1000, 1000, 100) };

            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                Polyline3d notch = new Polyline3d(true);
                if (nStep == 0)
                {
                    notch.Append(new Point3d(500, 500, 0));
                    notch.Append(new Point3d(700, 500, 0));
                    notch.Append(new Point3d(700, 900, 0));
                    notch.Append(new Point3d(500, 900, 0));
                    notch.Append(new Point3d(500, 500, 0));
                }
                else
                {
                    notch.Append(new Point3d(500, 500, 0));
                    notch.Append(new Point3d(700, 500, 0));
                    notch.Append(new Point3d(700, 900, 300));
                    notch.Append(new Point3d(500, 500, 0));
                }

                Plate plate = new Plate(new Plane(ptOrigin, vect_XAxis, vect_YAxis), arrPoints, 20);
                // The notch is attached only after Utilities.CreatePlate(plate) has been called
                // with the plate built in memory.
                PlateContourNotch plateNotch = new PlateContourNotch(notch, 0, true);

                Utilities.CreatePlate(plate);
                plate.AddFeature(plateNotch);
            }
            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// For nStep 1, expects the rectangular notch as a five-point opening outline grown by
        /// 0.001 on each side, placed at (500,500,-0.1) and 20.2 deep, which is the plate's 20 plus
        /// 0.1 below and above. Any other step expects a six-point outline at the origin, 20 deep.
        /// In both cases the plate must sit at its first contour point (1000,1000,100) with a
        /// five-point outline 20 deep.
        /// </summary>
        private void TestIfcNotchedPlateImport(int nStep)
        {
            IDictionary<uint, P21Instance> mapPlates = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> mapOpenings = EarlyBindingInstanceModel.GetDataByType("IfcOpeningElement");

            Assert.IsTrue(mapPlates.Count == 1);
            Assert.IsTrue(mapOpenings.Count == 1);

            Polyline3d expectedPoly = new Polyline3d();
            if (nStep == 1)
            {
                // The notch spans x 500 to 700 and y 500 to 900, so relative to its placement at
                // (500,500) the outline runs 0 to 200 by 0 to 400, each side pushed out by 0.001.
                expectedPoly.Append(new Point3d(-1e-3, -1e-3, 0));
                expectedPoly.Append(new Point3d(200 + 1e-3, -1e-3, 0));
                expectedPoly.Append(new Point3d(200 + 1e-3, 400 + 1e-3, 0));
                expectedPoly.Append(new Point3d(-1e-3, 400 + 1e-3, 0));
                expectedPoly.Append(new Point3d(-1e-3, -1e-3, 0));
            }
            else
            {
                // These coordinates are compared as given. CheckContour checks only x and y,
                // through IsEqual.
                expectedPoly.Append(new Point3d(499.998522967, 507.49875000000003, 0));
                expectedPoly.Append(new Point3d(499.998522967, 492.49875000000003, 0));
                expectedPoly.Append(new Point3d(700 + 1e-3, 492.49875000000003, 0));
                expectedPoly.Append(new Point3d(700 + 1e-3, 1000, 0));
                expectedPoly.Append(new Point3d(657.59892296700103, 1000, 0));
                expectedPoly.Append(new Point3d(499.998522967, 507.49875000000003, 0));
            }

            foreach (KeyValuePair<uint, P21Instance> iter in mapOpenings)
            {
                if (iter.Value is IfcOpeningElement)
                {
                    IfcOpeningElement opening = iter.Value as IfcOpeningElement;
                    Point3d ptExpected = null;
                    if (nStep == 1)
                        ptExpected = new Point3d(500, 500, -0.1);
                    else
                        ptExpected = new Point3d(0, 0, 0);
                    Vector3d vecZRef = new Vector3d(0, 0, 1);
                    Vector3d vectXRef = new Vector3d(1, 0, 0);
                    IFCUtilities.TestIFCLocalPlacement3D(ptExpected, vecZRef, vectXRef, opening.ObjectPlacement);

                    Assert.IsTrue(opening.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = opening.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    // Depth is compared with ==, without tolerance, so the exported value must be
                    // exactly 20.2 or 20.0.
                    if (nStep == 1)
                        Assert.IsTrue(20.2 == ifcExtrudedAreaSolid.Depth);
                    else
                        Assert.IsTrue(20.0 == ifcExtrudedAreaSolid.Depth);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                    Assert.IsTrue((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve is IfcPolyline);

                    IfcPolyline plateOutline = (ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline;
                    if (nStep == 1)
                        Assert.IsTrue(plateOutline.Points.Count == 5);
                    else
                        Assert.IsTrue(plateOutline.Points.Count == 6);

                    // The return value is not needed here, since CheckContour asserts on any
                    // mismatch itself.
                    CheckContour(plateOutline, expectedPoly);

                    IFCUtilities.TestIFCDirection(Vector3d.kZAxis, ifcExtrudedAreaSolid.ExtrudedDirection);
                }
            }

            foreach (KeyValuePair<uint, P21Instance> iter in mapPlates)
            {
                if (iter.Value is IfcPlate)
                {
                    IfcPlate plate = iter.Value as IfcPlate;
                    Point3d ptExpected = new Point3d(1000, 1000, 100);
                    Vector3d vecZRef = new Vector3d(0, 0, 1);
                    Vector3d vectXRef = new Vector3d(1, 0, 0);
                    IFCUtilities.TestIFCLocalPlacement3D(ptExpected, vecZRef, vectXRef, plate.ObjectPlacement);

                    Assert.IsTrue(plate.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = plate.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    Assert.IsTrue(20.0 == ifcExtrudedAreaSolid.Depth);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);
                    Assert.IsTrue((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve is IfcPolyline);
                    Assert.IsTrue(((ifcExtrudedAreaSolid.SweptArea as IfcArbitraryClosedProfileDef).OuterCurve as IfcPolyline).Points.Count == 5);

                    IFCUtilities.TestIFCDirection(Vector3d.kZAxis, ifcExtrudedAreaSolid.ExtrudedDirection);
                }
            }
        }

        /// <summary>
        /// A 100 by 100 square plate, 20 thick. Two vertex fillets are added after the plate is
        /// created: the first circular with 100.0 / 4.0 = 25 as its third argument, the second
        /// tapered with 15.
        /// </summary>
        private void CreateFilletedPlate()
        {
            using (new LockDocumentForScope())
            {
                Point3d ptOrigin = new Point3d(100, 100, 100); ;
                Vector3d vect_XAxis = new Vector3d(1, 0, 0);
                Vector3d vect_YAxis = new Vector3d(0, 1, 0);
                Plane plane = new Plane(ptOrigin, vect_XAxis, vect_YAxis);
                Point3d[] arrPoints = new Point3d[5] { new Point3d(100, 100, 100), new Point3d(200, 100, 100),
                    new Point3d(200, 200, 100),  new Point3d(100, 200, 100), new Point3d(100, 100, 100) };
                Plate plateToAssembly = new Plate(plane, arrPoints, 20);

                PlateFeatVertFillet filletProp0 = new PlateFeatVertFillet(0, 2, 100.0 / 4.0, FilerObject.eFilletTypes.kCircular);
                PlateFeatVertFillet filletProp1 = new PlateFeatVertFillet(0, 3, 15.0, FilerObject.eFilletTypes.kTapered);

                Utilities.CreatePlate(plateToAssembly);
                plateToAssembly.AddFeature(filletProp0);
                plateToAssembly.AddFeature(filletProp1);
            }
        }

        /// <summary>
        /// Rotates the plate 45 degrees about Y and then 45 degrees about X, and the order matters.
        /// Local Z (0,0,1) becomes (0.707,0,0.707) after the Y turn and then (0.707,-0.5,0.5) after
        /// the X turn. Local X (1,0,0) becomes (0.707,0,-0.707) and then (0.707,0.5,-0.5). These
        /// are the two directions TestIFCSlopedPlateImport expects.
        /// </summary>
        private void CreatePlate2()
        {
            using (new LockDocumentForScope())
            {
                Point3d ptOrigin = new Point3d(100, 100, 100);

                Plate p = new Plate(new Plane(ptOrigin, Vector3d.kXAxis, Vector3d.kYAxis), ptOrigin);
                Matrix3d mat = new Matrix3d();
                mat.SetToRotation(Constants.kPio4, Vector3d.kYAxis);
                p.Thickness = 50;
                p.TransformBy(mat);
                mat.SetToRotation(Constants.kPio4, Vector3d.kXAxis);
                p.TransformBy(mat);
                p.Portioning = 0.0;

                // Portioning and both rotations are applied to the plate before
                // Utilities.CreatePlate(p) is called.
                Utilities.CreatePlate(p);
            }
        }

        /// <summary>
        /// Reads the file itself. The expected axis (0.707,-0.5,0.5) and reference (0.707,0.5,-0.5)
        /// are the rotated Z and X traced in CreatePlate2, and the depth of 50 is the plate
        /// thickness, compared exactly.
        /// </summary>
        private void TestIFCSlopedPlateImport()
        {
            EarlyBindingInstanceModel.Read(m_strPath + ".ifc");
            IDictionary<uint, P21Instance> plateDicts = EarlyBindingInstanceModel.GetDataByType("IfcPlate");

            Assert.IsTrue(plateDicts.Count == 1);
            foreach (KeyValuePair<uint, P21Instance> iter in plateDicts)
            {
                if (iter.Value is IfcPlate)
                {
                    IfcPlate plate = iter.Value as IfcPlate;
                    Vector3d vect_YAxis = new Vector3d(0.707, -0.5, 0.5);
                    Vector3d vect_ZAxis = new Vector3d(0.707, 0.5, -0.5);
                    IFCUtilities.TestIFCLocalPlacement3D(new Point3d(176.776, 216.421, 66.421), vect_YAxis, vect_ZAxis, plate.ObjectPlacement);

                    Assert.IsTrue(plate.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = plate.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    Assert.IsTrue(50 == ifcExtrudedAreaSolid.Depth);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);

                    IFCUtilities.TestIFCDirection(Vector3d.kZAxis, ifcExtrudedAreaSolid.ExtrudedDirection);
                }
            }
        }

        /// <summary>
        /// Reads the file itself and ends with Utilities.Cleanup. The plate must sit at
        /// (200,200,100), with the local named vect_ZAxis (holding Z) as axis and vect_YAxis
        /// (holding X) as reference, and extrude 50.
        /// </summary>
        private void TestIFCSinglePlateImport()
        {
            EarlyBindingInstanceModel.Read(m_strPath + ".ifc");
            IDictionary<uint, P21Instance> plateDicts = EarlyBindingInstanceModel.GetDataByType("IfcPlate");

            Assert.IsTrue(plateDicts.Count == 1);
            foreach (KeyValuePair<uint, P21Instance> iter in plateDicts)
            {
                if (iter.Value is IfcPlate)
                {
                    IfcPlate plate = iter.Value as IfcPlate;
                    Vector3d vect_YAxis = Vector3d.kXAxis;
                    Vector3d vect_ZAxis = Vector3d.kZAxis;
                    IFCUtilities.TestIFCLocalPlacement3D(new Point3d(200, 200, 100), vect_ZAxis, vect_YAxis, plate.ObjectPlacement);

                    Assert.IsTrue(plate.Representation.Representations.Count == 1);
                    IfcRepresentation ifcRep = plate.Representation.Representations[0];
                    Assert.IsTrue(ifcRep.Items.Count == 1);
                    Assert.IsTrue(ifcRep.Items[0] is IfcExtrudedAreaSolid);

                    IfcExtrudedAreaSolid ifcExtrudedAreaSolid = ifcRep.Items[0] as IfcExtrudedAreaSolid;
                    Assert.IsTrue(50 == ifcExtrudedAreaSolid.Depth);
                    IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), ifcExtrudedAreaSolid.Position.Location);

                    IFCUtilities.TestIFCDirection(Vector3d.kZAxis, ifcExtrudedAreaSolid.ExtrudedDirection);
                }
            }

            Utilities.Cleanup();
        }
        #endregion

        #region several tests

        /// <summary>
        /// Sets EPD mode 1 and queues AstM5equalpartsDetect on the active document.
        /// SendStringToExecute runs the string when AutoCAD next takes queued input, not inside
        /// this transaction. The trailing space ends the command as Enter would.
        /// </summary>
        private void RunSPEqualPartDetection()
        {
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                DatabaseUtils.setDwgDataDefault("C0_EPDMode", 1);

                AcadApp.DocumentManager.MdiActiveDocument.SendStringToExecute("AstM5equalpartsDetect ", false, false, true);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// Same as RunSPEqualPartDetection, but with EPD mode 0.
        /// </summary>
        private void RunMPEqualPartDetection()
        {
            DocumentManager.LockCurrentDocument();

            using (TransactionManager.StartTransaction())
            {
                DatabaseUtils.setDwgDataDefault("C0_EPDMode", 0);

                AcadApp.DocumentManager.MdiActiveDocument.SendStringToExecute("AstM5equalpartsDetect ", false, false, true);
            }

            DocumentManager.UnlockCurrentDocument();
        }

        /// <summary>
        /// The first FILE_DESCRIPTION header entry must read ViewDefinition[CoordinationView_V2.0].
        /// In this view both beams and both plates are expected as separate entities, with no
        /// element assembly and no discrete accessory.
        /// </summary>
        private void TestImport_IFC_CV_BeamAndPlates()
        {
            HeaderInstance fileDesc = HeaderSection.HeaderInstances.First(x => x is FILE_DESCRIPTION);
            if (fileDesc != null)
            {
                Assert.IsTrue((fileDesc as FILE_DESCRIPTION).DESCRIPTION.First() == "ViewDefinition[CoordinationView_V2.0]");
            }

            IDictionary<uint, P21Instance> beamDicts        = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> plateDicts       = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> bpDicts          = EarlyBindingInstanceModel.GetDataByType("IfcFastener");
            IDictionary<uint, P21Instance> bpAllDicts       = EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener");
            IDictionary<uint, P21Instance> wpDicts          = EarlyBindingInstanceModel.GetDataByType("IfcElementAssembly");
            IDictionary<uint, P21Instance> weldDicts        = EarlyBindingInstanceModel.GetDataByType("IfcDiscreteAccessory");

            Assert.IsTrue(beamDicts.Count   == 2);
            Assert.IsTrue(plateDicts.Count  == 2);
            Assert.IsTrue(bpDicts.Count     == 1);
            Assert.IsTrue(bpAllDicts.Count  == 4);
            Assert.IsTrue(wpDicts.Count     == 0);
            Assert.IsTrue(weldDicts.Count   == 0);
        }

        /// <summary>
        /// The same model in the fabrication view must read ViewDefinition[SteelFabricationView].
        /// It is expected as one beam, no plate and one element assembly, with three discrete
        /// accessories where TestAssemblyImport, whose weld joins two parts, expects two.
        /// </summary>
        private void TestImport_IFC_FV_BeamAndPlates()
        {
            HeaderInstance fileDesc = HeaderSection.HeaderInstances.First(x => x is FILE_DESCRIPTION);
            if (fileDesc != null)
            {
                Assert.IsTrue((fileDesc as FILE_DESCRIPTION).DESCRIPTION.First() == "ViewDefinition[SteelFabricationView]");
            }

            IDictionary<uint, P21Instance> beamDicts    = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> plateDicts   = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> bpDicts      = EarlyBindingInstanceModel.GetDataByType("IfcFastener");
            IDictionary<uint, P21Instance> bpAllDicts   = EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener");
            IDictionary<uint, P21Instance> wpDicts      = EarlyBindingInstanceModel.GetDataByType("IfcElementAssembly");
            IDictionary<uint, P21Instance> weldDicts    = EarlyBindingInstanceModel.GetDataByType("IfcDiscreteAccessory");

            Assert.IsTrue(beamDicts.Count   == 1);
            Assert.IsTrue(plateDicts.Count  == 0);
            Assert.IsTrue(bpDicts.Count     == 1);
            Assert.IsTrue(bpAllDicts.Count  == 4);
            Assert.IsTrue(wpDicts.Count     == 1);
            Assert.IsTrue(weldDicts.Count   == 3);
        }
        
        /// <summary>
        /// Scans every IfcRelDefinesByProperties. The first property set whose name starts with
        /// AISC_EM11_Pset fails the test. An export without such a set passes, including one with
        /// no property relations at all.
        /// </summary>
        private void TestImport_IFC_CV_TestAISCPSetMissing()
        {
            IDictionary<uint, P21Instance> relsDefinesByPropDicts = EarlyBindingInstanceModel.GetDataByType("IfcRelDefinesByProperties");

            foreach (var iter in relsDefinesByPropDicts)
            {
                IfcRelDefinesByProperties ifcRelDefine = iter.Value as IfcRelDefinesByProperties;
                if (ifcRelDefine != null)
                {
                    IfcPropertySet ifcPropSet = ifcRelDefine.RelatingPropertyDefinition as IfcPropertySet;
                    if (ifcPropSet.Name.Value.ToString().StartsWith("AISC_EM11_Pset"))
                    {
                        Assert.IsTrue(false);
                        return;
                    }
                }
            }
        }

        
        /// <summary>
        /// bRes ends true only if a Pset_SlabCommon exists and the last one scanned has exactly 10
        /// properties. When there are several, dictionary order decides which one is last.
        /// </summary>
        private void TestImport_IFC_CV_TestSlab()
        {
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcSlab").Count == 1);

            bool bRes = false;
            IDictionary<uint, P21Instance> relsDefinesByPropDicts = EarlyBindingInstanceModel.GetDataByType("IfcRelDefinesByProperties");
            foreach (var iter in relsDefinesByPropDicts)
            {
                IfcRelDefinesByProperties ifcRelDefine = iter.Value as IfcRelDefinesByProperties;
                if (ifcRelDefine != null)
                {
                    IfcPropertySet ifcPropSet = ifcRelDefine.RelatingPropertyDefinition as IfcPropertySet;
                    if (ifcPropSet.Name.Value.ToString() == "Pset_SlabCommon")
                    {
                        bRes = true;
                        if (ifcPropSet.HasProperties.Count != 10)
                            bRes = false;
                    }
                }
            }

            Assert.IsTrue(bRes);
        }

        
        /// <summary>
        /// Same rule as the slab check, applied to one IfcWall and Pset_WallCommon.
        /// </summary>
        private void TestImport_IFC_CV_TestWall()
        {
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcWall").Count == 1);

            bool bRes = false;
            IDictionary<uint, P21Instance> relsDefinesByPropDicts = EarlyBindingInstanceModel.GetDataByType("IfcRelDefinesByProperties");
            foreach (var iter in relsDefinesByPropDicts)
            {
                IfcRelDefinesByProperties ifcRelDefine = iter.Value as IfcRelDefinesByProperties;
                if (ifcRelDefine != null)
                {
                    IfcPropertySet ifcPropSet = ifcRelDefine.RelatingPropertyDefinition as IfcPropertySet;
                    if (ifcPropSet.Name.Value.ToString() == "Pset_WallCommon")
                    {
                        bRes = true;
                        if (ifcPropSet.HasProperties.Count != 10)
                            bRes = false;
                    }
                }
            }

            Assert.IsTrue(bRes);
        }

        
        private void TestImport_IFC_CV_TestIsolatedFooting()
        {
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcFooting").Count == 1);            
        }

        
        /// <summary>
        /// Shared by the concrete-beam and continuous-footing tests, so both must export as exactly
        /// one IfcBeam.
        /// </summary>
        private void TestImport_IFC_CV_TestBeam()
        {
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcBeam").Count == 1);
        }

        
        /// <summary>
        /// In the fabrication view none of the five concrete elements may appear as a slab, wall,
        /// beam or footing.
        /// </summary>
        private void TestImport_IFC_FV_TestConcrete()
        {
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcSlab").Count == 0);
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcWall").Count == 0);
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcBeam").Count == 0);
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcFooting").Count == 0);
        }

        /// <summary>
        /// Requires one beam, one plate, at least one mechanical fastener and an
        /// AISC_EM11_Pset_SurfaceTreatment property set. It then checks SequentialOrder: Black on
        /// the beam, None on the uncoated plate, and Galvanized on every mechanical fastener.
        /// </summary>
        private void TestImport_IFC_FV_TestCoating()
        {
            IDictionary<uint, P21Instance> beamDicts        = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
            IDictionary<uint, P21Instance> plateDicts       = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
            IDictionary<uint, P21Instance> mechFastDicts    = EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener");

            Assert.IsTrue(beamDicts.Count == 1);
            Assert.IsTrue(plateDicts.Count == 1);
            Assert.IsTrue(mechFastDicts.Count > 0);

            bool bRes = false;
            IDictionary<uint, P21Instance> relsDefinesByPropDicts = EarlyBindingInstanceModel.GetDataByType("IfcRelDefinesByProperties");
            foreach (var iter in relsDefinesByPropDicts)
            {
                IfcRelDefinesByProperties ifcRelDefine = iter.Value as IfcRelDefinesByProperties;
                if (ifcRelDefine != null)
                {
                    IfcPropertySet ifcPropSet = ifcRelDefine.RelatingPropertyDefinition as IfcPropertySet;
                    if (ifcPropSet.Name.Value.ToString() == "AISC_EM11_Pset_SurfaceTreatment")
                    {
                        bRes = true;
                    }
                }
            }

            Assert.IsTrue(bRes);

            // First finds an entry here because the count was asserted as 1 above; the plate
            // lookup below relies on the same assert.
            var itemBeam = beamDicts.First();
            Assert.IsTrue(IFCUtilities.TestProperties(itemBeam.Key, "SequentialOrder", "Black", ""));

            var itemPlate = plateDicts.First();
            Assert.IsTrue(IFCUtilities.TestProperties(itemPlate.Key, "SequentialOrder", "None", ""));

            foreach (var item in mechFastDicts)
            {
                Assert.IsTrue(IFCUtilities.TestProperties(item.Key, "SequentialOrder", "Galvanized", ""));             
            }

        }
        #endregion // #region several tests    
    }
}

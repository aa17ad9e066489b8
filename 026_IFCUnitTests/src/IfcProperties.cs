/*
 * Checks that beam section, section family and material, and plate material, reach the IFC output
 * of two export commands, ifcexportCV and ifcexport. Each test method runs as numbered steps: it
 * builds the element, queues both exports to separate temp files, then reads each file and asserts
 * on it. "model_mm" is opened once in ClassInit and closed in ClassCleanup, so both tests build
 * into the same open model, and per-test setup and cleanup only reset the instance model.
 */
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

namespace IFCUnitTests
{
    [TestClass]
    public class IfcProperties
    {
        /// <summary>
        /// Two file names keep the two exports apart; GetIFCFileName picks one by its flag.
        /// </summary>
        private const string _ifFileNameCV = "test_props_cv.ifc";
        private const string _ifFileNameFV = "test_props_fv.ifc";
        private static string        _tempPath = "";

        [ClassInitialize()]
        public static void ClassInit(TestContext tc)
        {
            _tempPath = System.IO.Path.GetTempPath();

            // Opened once for the class and closed only in ClassCleanup. Nothing here clears
            // elements between tests, so the assertions count elements by IFC type.
            Utilities.OpenTestModel("model_mm");
        }

        // InitCleanup is run after all of the tests in the class have run
        [ClassCleanup()]
        public static void ClassCleanup()
        {
            EarlyBindingInstanceModel.Reset();

            Utilities.Cleanup();
            Utilities.CloseCurrentModel();
        }

        // Use TestInitialize to run code before running each test
        [TestInitialize()]
        public void TestInitialize() {
            EarlyBindingInstanceModel.Reset();
        }

        [TestCleanup()]
        	public void TestCleanup() {
            EarlyBindingInstanceModel.Reset();
        }

        [TestMethod]
        public int BeamMaterialAndSection(int nCurrStep)
        {
            // Step 2 sets nCurrStep to -1 so the method returns 0; steps 0 and 1 return 1 and 2.
            switch (nCurrStep)
            {
                case 0:
                    {
                        DocumentManager.LockCurrentDocument();
                        using (TransactionManager.StartTransaction())
                        {
                            Point3d ptStart = new Point3d(0, 0, 0);
                            Point3d ptEnd = new Point3d(500, 0, 0);

                            // The profile string joins family "AISC 14.1 ST" and section "ST
                            // 12X45" with a "#@§@#" separator, and step 2 expects the two parts as
                            // separate properties. Material "ASTMA992" is expected back as "A992".
                            Utilities.CreateBeam(ptStart, ptEnd, Vector3d.kZAxis, "AISC 14.1 ST#@§@#ST 12X45", "ASTMA992");
                        }
                        DocumentManager.UnlockCurrentDocument();
                    }
                    break;

                case 1:
                    {
						string strCmdCV = "ifcexportCV " + GetIFCFileName(true) + " " + "metric ";
						string strCmdFV = "ifcexport " + GetIFCFileName(false) + " " + "metric ";
                        // Both commands are queued in this order and run from the command line
                        // after this call, which is why the files are read only in the next step.
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmdCV, false, false, true);
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmdFV, false, false, true);
                    }
                    break;

                case 2:
                    {
                        // Reset before each read, so the assertions see only the instances of the
                        // file just read.
                        EarlyBindingInstanceModel.Reset();

						string strFileCV = GetIFCFileName(true);
						EarlyBindingInstanceModel.Read(strFileCV);
						IDictionary<uint, P21Instance> beams = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
						// Exactly one IfcBeam is expected. First then takes it, and the as-cast
						// check fails the test if it is not an IfcBuildingElement.
						Assert.IsTrue(beams.Count == 1);
						Assert.IsTrue(beams.Values.First() as IfcBuildingElement != null);
						P21Instance Mod = (P21Instance)(beams.Values.First() as IfcBuildingElement);
						// In the ifcexportCV file, the section and family must be found when
						// looked up with the "profile" and "ProfileProperties" arguments.
						Assert.IsTrue(IFCUtilities.TestProperties(Mod.EIN, "Section", "ST 12X45", "profile", "ProfileProperties"));
						Assert.IsTrue(IFCUtilities.TestProperties(Mod.EIN, "SectionFamily", "AISC 14.1 ST", "profile", "ProfileProperties"));
						Assert.IsTrue(IFCUtilities.TestMaterial(Mod.EIN, "A992"));    

						EarlyBindingInstanceModel.Reset();

						string strFileFV = GetIFCFileName(false);
						EarlyBindingInstanceModel.Read(strFileFV);
						IDictionary<uint, P21Instance> beamsFV = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
						Assert.IsTrue(beamsFV.Count == 1);
						Assert.IsTrue(beamsFV.Values.First() as IfcBuildingElement != null);
						P21Instance ModFV = (P21Instance)(beamsFV.Values.First() as IfcBuildingElement);
						// In the ifcexport file the same section and family lookups must fail,
						// while the material must still read A992.
						Assert.IsFalse(IFCUtilities.TestProperties(ModFV.EIN, "Section", "ST 12X45"));
						Assert.IsFalse(IFCUtilities.TestProperties(ModFV.EIN, "SectionFamily", "AISC 14.1 ST"));
						Assert.IsTrue(IFCUtilities.TestMaterial(ModFV.EIN, "A992"));    
                    }
                    nCurrStep = -1; // go to termination step
                    break;
            }
            return ++nCurrStep;
        }

        [TestMethod]
        public int PlateMaterial(int nCurrStep)
        {
            switch (nCurrStep)
            {
                case 0:
                    {
                        DocumentManager.LockCurrentDocument();
                        using (TransactionManager.StartTransaction())
                        {
                            Point3d ptInPlane = new Point3d(0, 0, 0);
                            // Places a plate in the XY plane through the origin and sets material
                            // "ASTMA992" on it through its AtomicElement base; step 2 expects both
                            // exports to carry it as "A992".
                            Plate Mod = Utilities.CreatePlate(Plane.kXYPlane, ptInPlane);
                            ((AtomicElement)Mod).Material = "ASTMA992";
                        }
                        DocumentManager.UnlockCurrentDocument();
                    }
                    break;

                case 1:
                    {
						// Runs the same two export commands as BeamMaterialAndSection, writing to
						// the same two file paths.
						string strCmdCV = "ifcexportCV " + GetIFCFileName(true) + " " + "metric ";
						string strCmdFV = "ifcexport " + GetIFCFileName(false) + " " + "metric ";
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmdCV, false, false, true);
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmdFV, false, false, true);
                    }
                    break;

                case 2:
                    {
                        EarlyBindingInstanceModel.Reset();

						string strFileCV = GetIFCFileName(true);
						EarlyBindingInstanceModel.Read(strFileCV);
						// The count is by type, so elements of other types left in the shared
						// model do not change it.
						IDictionary<uint, P21Instance> plates = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
						Assert.IsTrue(plates.Count == 1);
						Assert.IsTrue(plates.Values.First() as IfcBuildingElement != null);
						P21Instance Mod = (P21Instance)(plates.Values.First() as IfcBuildingElement);
						Assert.IsTrue(IFCUtilities.TestMaterial(Mod.EIN, "A992"));    

						EarlyBindingInstanceModel.Reset();

						string strFileFV = GetIFCFileName(false);
						EarlyBindingInstanceModel.Read(strFileFV);
						// The plain export is checked for the one plate built by this test.
						IDictionary<uint, P21Instance> beams = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
						Assert.IsTrue(beams.Count == 1);
						Assert.IsTrue(beams.Values.First() as IfcBuildingElement != null);
						P21Instance ModFV = (P21Instance)(beams.Values.First() as IfcBuildingElement);
						Assert.IsTrue(IFCUtilities.TestMaterial(ModFV.EIN, "A992"));   
                    }
                    nCurrStep = -1; // go to termination step
                    break;
            }
            return ++nCurrStep;
        }

        /// <summary>
        /// true selects the ifcexportCV file name and false the ifcexport one; both files sit in
        /// the temp folder set in ClassInit.
        /// </summary>
        string GetIFCFileName(bool bCV)
        {
            return _tempPath + (bCV ? _ifFileNameCV : _ifFileNameFV);
        }
    }
}

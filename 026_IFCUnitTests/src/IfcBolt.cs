/*
 * Builds a plate with one bolt in the open test model, exports the model to an IFC file in the
 * temp folder, then reads that file back and checks each exported fastener's properties. The test
 * method runs one step per call: it receives a step number and returns the next one, so step 0
 * builds and queues the export and step 1 reads the result. Per-test setup resets the shared
 * EarlyBindingInstanceModel and opens "model_mm", and per-test cleanup resets it again and closes
 * the model.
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

using AcadDb = Autodesk.AutoCAD.DatabaseServices;

namespace IFCUnitTests
{
    [TestClass]
    public class IfcBolt
    {
        /// <summary>
        /// Name of the IFC file written by the export in step 0 and read back in step 1.
        /// </summary>
        private const string _ifFileName = "test_Bolts.ifc";
        /// <summary>
        /// Set once in ClassInit; GetTempPath ends with a directory separator, so GetIFCFileName
        /// can append the file name directly.
        /// </summary>
        private static string        _tempPath = "";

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
            // Reset before the model opens, so instances read by an earlier test cannot be counted
            // by this one.
            EarlyBindingInstanceModel.Reset();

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
        public int Ifc_Bolt_Nut_Washer_Properties(int nStep)
        {
            // Step 0 returns 1, step 1 sets nStep to -1 so the method returns 0, and any other
            // value skips the switch and returns that value plus one.
            switch (nStep)
            {
                case 0:
                    {
                        #region Create a plate with a single bolt
                        // The document is locked before the transaction starts and is unlocked
                        // only after the transaction's using block has ended.
                        DocumentManager.LockCurrentDocument();
                        using (TransactionManager.StartTransaction())
                        {
                            Point3d ptInPlane = new Point3d(0, 0, 0);

                            Plate Mod = Utilities.CreatePlate(new Plane(ptInPlane, new Vector3d(0, 0, 1)), ptInPlane);
                            Mod.SetLength(1000, true);
                            Mod.Thickness = 10;

                            HashSet<FilerObject> hsFilerObjSecond = new HashSet<FilerObject>();
                            hsFilerObjSecond.Add(Mod);

                            // The pattern is given points (-100,-100,0) and (100,100,0) and
                            // direction vectors along X and Y; with Nx and Ny set to 1 just below,
                            // it holds a single bolt.
                            FinitRectScrewBoltPattern CSA = Utilities.CreateFinitRectScrewBoltPattern(
                                new Point3d(-100, -100, 0), 
                                new Point3d(100, 100, 0), 
                                new Vector3d(1.0, 0, 0), 
                                new Vector3d(0, 1.0, 0));

                            CSA.Nx = CSA.Ny = 1;

                            CSA.Connect(hsFilerObjSecond.ToArray(), AtomicElement.eAssemblyLocation.kInShop);
                            // Standard, grade and diameter set here are the values step 1 expects
                            // back: "14399-4", "10.9" and 16.
                            CSA.Standard = "14399-4";
                            CSA.Material = "10.9";
                            CSA.BoltAssembly = "Mu2S";
                            CSA.ScrewDiameter = 16;
                        }
                        DocumentManager.UnlockCurrentDocument();

                        // SendStringToExecute queues the text for the command line rather than
                        // running it at once, which is why the exported file is read only in the
                        // next step.
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("_zoom e ", false, false, true);
                        #endregion

						// The trailing spaces act as Enter on the command line, ending the file
						// name and the final argument.
						string strCmd = "IFCExport " + GetIFCFileName() + " " + "metric ";
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute(strCmd, false, false, true);
                    }
                    break;

                case 1:
                    {
                        EarlyBindingInstanceModel.Reset();

						string strFile = GetIFCFileName();
						EarlyBindingInstanceModel.Read(strFile);

						#region Test the exported fasteners
						// Check the bolt, nut and washers
						IDictionary<uint, P21Instance> mechFasteners = EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener");

						// Four fastener instances are expected, and each must be a washer, nut or
						// bolt, told apart by its ObjectType.
						Assert.AreEqual(4, mechFasteners.Count);
						foreach (P21Instance part in mechFasteners.Values)
						{
							Assert.IsTrue(part is IfcMechanicalFastener);   
							IfcMechanicalFastener bolts = part as IfcMechanicalFastener;
							uint EIN = bolts.EIN;

							#region Check properties
							if (bolts.ObjectType.Value == "Washer")
							{
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "WasherStandard", "14399-6", "NA", "")); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "WasherSize", 16.0));
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "WasherThickness", 4.0));
							} 
							else if (bolts.ObjectType.Value == "Nut")
							{
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "NutStandard", "14399-4", "NA", "")); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "NutType", "", "NA", ""));
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "NutSize", 16.0));
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltAssemblySequentialOrder", -2.0));
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "HeadSideNut", false));
							}
							else if (bolts.ObjectType.Value == "Bolt")
							{
								// The bolt standard is expected as "DIN EN 14399-4", a prefixed
								// form of the "14399-4" set in step 0, and a length of 40 is
								// expected although step 0 never sets a length.
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltStandard", "DIN EN 14399-4", "NA", "")); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltType", "14399-4", "NA", ""));
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltGrade", "10.9", "NA", "")); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltDiameter", 16.0)); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltLength", 40.0)); 
								Assert.IsTrue(IFCUtilities.TestProperties(EIN, "BoltFieldAssembled", true));
							}
							else
							{
								// Any ObjectType other than the three handled above fails the
								// test.
								Assert.IsTrue(false); // wrong values
							}
							#endregion
						}
						#endregion
                    }
                    nStep = -1; // go to termination step
                    break;
            }
            return ++nStep;
        }


        #region Misc

        string GetIFCFileName()
        {
            return _tempPath + _ifFileName;
        }

        #endregion
        #endregion
    }
}

/*
 * Runs a two-step IFC round-trip test. Step 0 creates a beam in the open Advance Steel model,
 * saves the drawing to a temp path and exports it with the coordination-view command. Step 1 reads
 * the resulting .ifc file back into the early binding instance model and checks the beam's profile
 * geometry. The caller passes the current step and receives the next one, and after step 1 the
 * counter wraps back to 0. The _strPath field ties the steps together: Init sets it, the export
 * writes to it, and the import reads it with ".ifc" appended.
 */
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AutoCAD.ApplicationServices;
using Microsoft.VisualStudio.TestTools.UnitTesting;


namespace IFCUnitTests
{
    [TestClass]
    class IFCUserSectionBeam
    {
        #region Private Members
        /// <summary>
        /// Base file path without an extension, set by Init before each test and shared by the
        /// save, export and read steps.
        /// </summary>
        private string _strPath = "";
        #endregion
        #region Public methods

        [TestMethod]
        public int IFC_CV_ExpImp_UserSectionBeam(int nCurrStep)
        {
            // Step tracing: 0 returns 1, 1 sets -1 so it returns 0 to mark the cycle as finished,
            // and any other value returns that value plus one.
            switch (nCurrStep)
            {
                case 0:
                {
                    // The document is locked only while the transaction creates the beam, and is
                    // unlocked before the drawing is saved and the export command runs.
                    Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.LockCurrentDocument();
                    using (Autodesk.AdvanceSteel.CADAccess.TransactionManager.StartTransaction())
                    {
                        Utilities.CreateUnfoldedStraightBeam();

                    }
                    Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.UnlockCurrentDocument();
                    ExportCurrModel(IFCPlugin.ViewType.kCoordination);
                }
                break;
                case 1:
                {
                    ImportModel();
                    TestIFCImportFunc();
                    // Clearing the instance model after the checks makes the next run read into an
                    // empty model.
                    EbInstanceModel.EarlyBindingInstanceModel.Reset();
                    nCurrStep = -1;
                    break;
                }
                default:
                {
                    break;
                }
            }
            return ++nCurrStep;
        }

        [TestInitialize]
        public void Init()
        {
            // GetTempPath ends with a directory separator, so appending DWGNAME gives a file path
            // inside the temp folder.
            _strPath = Path.GetTempPath();
            _strPath += (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGNAME");
            // Reset Early Binding Instance Model
            EbInstanceModel.EarlyBindingInstanceModel.Reset();
        }

        [ClassInitialize]
        public static void ClassInit(TestContext tc)
        {
            // The "model_mm" test model is opened once for the whole class, before any test runs.
            Utilities.OpenTestModel("model_mm");
        }

        [ClassCleanup]
        public static void Cleanup()
        {
            Utilities.Cleanup();
            // Reset Early Binding Instance Model
            EbInstanceModel.EarlyBindingInstanceModel.Reset();
            // The early binding model is reset before the model is closed, so no IFC data from
            // this class remains afterwards.
            Utilities.CloseCurrentModel();
        }

        #endregion
        #region Private Methods
        private void ExportCurrModel(IFCPlugin.ViewType viewType = IFCPlugin.ViewType.kFabrication)
        {
            // The drawing is saved to _strPath first so that the file name matches the path given
            // to the export command.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.SaveAs(_strPath, Autodesk.AutoCAD.DatabaseServices.DwgVersion.Current);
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
            // For example, a coordination export produces "IFCExportCV " followed by the path and
            // " metric", with the parts separated by spaces.
            strCmd += _strPath + " metric";
            Autodesk.AdvanceSteel.Application.CastorCommand.RunCommand(strCmd);
        }

        private void ImportModel()
        {
            Utilities.Cleanup();
            // The export wrote to _strPath plus ".ifc", so the same suffix is used here.
            EbInstanceModel.EarlyBindingInstanceModel.Read(_strPath + ".ifc");
        }

    private void TestIFCImportFunc()
    {
        // Let's read output model and look for the data we exported
        EbInstanceModel.EarlyBindingInstanceModel.Read(_strPath + ".ifc");
        // The expected result is exactly one IfcBeam with one representation that holds one
        // extruded solid, whose profile is an arbitrary profile with voids.
        var beamData = EbInstanceModel.EarlyBindingInstanceModel.GetDataByType("IfcBeam");
        Assert.IsTrue(beamData.Count == 1);
        if (beamData.Count == 1)
        {
            var beamD = beamData.Values.First() as IFC2X3.IfcBeam;
            if (beamD != null)
            {
                Assert.IsTrue(beamD.Representation.Representations.Count == 1);
                var repr = beamD.Representation.Representations[0];
                if (repr != null)
                {
                    Assert.IsTrue(repr.Items.Count == 1);
                    // If the first item is not an IfcExtrudedAreaSolid, the cast gives null and
                    // the profile checks below are skipped.
                    var item = repr.Items[0] as IFC2X3.IfcExtrudedAreaSolid;
                    if (item != null)
                    {
                        var sweptArea = (item.SweptArea as IFC2X3.IfcArbitraryProfileDefWithVoids);
                        Assert.IsTrue(sweptArea != null);
                        if (sweptArea != null)
                        {
                            Assert.IsTrue(sweptArea.InnerCurves.Count == 1);
                            if (sweptArea.InnerCurves.Count == 1)
                            {
                                var innercurve = sweptArea.InnerCurves[0] as IFC2X3.IfcCompositeCurve;
                                Assert.IsTrue(innercurve != null);
                                if (innercurve != null)
                                {
                                    Assert.IsTrue(innercurve.Segments.Count == 3);
                                    if (innercurve.Segments.Count == 3)
                                    {
                                        // Segments[2] is the third segment, and its parent curve
                                        // must be a curve trimmed from a circle, which is an arc.
                                        var innerTrimmed = innercurve.Segments[2].ParentCurve as IFC2X3.IfcTrimmedCurve;
                                        Assert.IsTrue(innerTrimmed != null);
                                        if (innerTrimmed != null)
                                        {
                                            Assert.IsTrue(innerTrimmed.BasisCurve is IFC2X3.IfcCircle);
                                        }
                                    }
                                }
                            }
                            // The outer boundary is checked whatever the result of the inner curve
                            // count, and it must have the same shape: three segments, the last
                            // trimmed from a circle.
                            var outercurve = sweptArea.OuterCurve as IFC2X3.IfcCompositeCurve;
                            Assert.IsTrue(outercurve != null);
                            if (outercurve != null)
                            {
                                Assert.IsTrue(outercurve.Segments.Count == 3);
                                if (outercurve.Segments.Count == 3)
                                {
                                    var outerTrimmed = outercurve.Segments[2].ParentCurve as IFC2X3.IfcTrimmedCurve;
                                    Assert.IsTrue(outerTrimmed != null);
                                    if (outerTrimmed != null)
                                    {
                                        Assert.IsTrue(outerTrimmed.BasisCurve is IFC2X3.IfcCircle);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Cleanup runs after all the checks have passed.
        Utilities.Cleanup();
    }
        #endregion
    }
}

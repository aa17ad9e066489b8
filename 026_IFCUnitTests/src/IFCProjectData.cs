/*
 * Exports the open drawing to IFC after setting project and building names in its project data,
 * then reads the IFC file back and checks the site and building names. IFC_CV_ExpImpOfProjectData
 * runs one step per call. Steps 0 and 2 create a beam and a plate, store the names and export in
 * the coordination view; steps 1 and 3 read the file and assert. The names stored by
 * InitializeProjectData stay in fields so the later import step can compare against them.
 * _strPath, set before each test, ties the saved drawing, the export command and the read file
 * together.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Application;
using Autodesk.AdvanceSteel.Modelling;

using IFC2X3;
using EbInstanceModel;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.IO;
using System.Collections.Generic;


namespace IFCUnitTests
{
  [TestClass]
  public class IFCProjectData
  {

    /// <summary>
    /// Temp folder joined with the drawing name; the export command gets this path, and the reader
    /// opens it with ".ifc" appended.
    /// </summary>
    string _strPath = "";
    string _strProjectName = "MyTestProjectName";
    string _strBuildingName = "MyTestBuildingName";

    [TestInitialize]
    public void Init()
    {
      _strPath = Path.GetTempPath();
      _strPath += (string)Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("DWGNAME");

      EarlyBindingInstanceModel.Reset();
    }

    [ClassInitialize]
    public static void ClassInit(TestContext tc)
    {
      Utilities.OpenTestModel("model_mm");
    }

    [ClassCleanup]
    public static void Cleanup()
    {
      Utilities.Cleanup();

      EarlyBindingInstanceModel.Reset();

      Utilities.CloseCurrentModel();
    }

    [TestMethod]
    public int IFC_CV_ExpImpOfProjectData(int nCurrStep)
    {
      // Each call runs one step and returns the next number. Steps 0 and 1 cover named project
      // data, steps 2 and 3 blank names. Step 3 sets -3, so it returns -2. Any step outside 0 to 3
      // only increments.
      switch (nCurrStep)
      {
        case 0:
          {
            Utilities.TestCreateBeamAndPlate(300, 200, 1000);

            InitializeProjectData("MyTestProjectName", "MyTestBuildingName");

            ExportCurrModel(IFCPlugin.ViewType.kCoordination);
          }
          break;

        case 1:
          {
            ImportModel();
            TestIFCBasicImportFunc();
            EarlyBindingInstanceModel.Reset();
          }
          break;

        case 2:
          {
            Utilities.TestCreateBeamAndPlate(300, 200, 1000);

            // Blank names check that the exported site and building do not end up with an empty
            // name.
            InitializeProjectData("", "");

            ExportCurrModel(IFCPlugin.ViewType.kCoordination);
          }
          break;

        case 3:
          {
            ImportModel();
            TestIFCBasicImportFunc();
            EarlyBindingInstanceModel.Reset();

            nCurrStep = -3;
          }
          break;
      }
      return ++nCurrStep;
    }
 
    /// <summary>
    /// Stores the names in fields for the later assertions, then writes them into the current
    /// project data under a document lock; the transaction is closed before the unlock.
    /// </summary>
    private void InitializeProjectData(string strProjectName, string strBuildingName)
    {
      _strProjectName = strProjectName;
      _strBuildingName = strBuildingName;

      DocumentManager.LockCurrentDocument();
      using (var tr = Autodesk.AdvanceSteel.CADAccess.TransactionManager.StartTransaction())
      {
        var projData = ProjectDataManager.GetProjectData();

        projData.SetData(ProjectData.eID.PROJECT_NAME, _strProjectName);
        projData.SetData(ProjectData.eID.BUILDING_NAME, _strBuildingName);
      }

      DocumentManager.UnlockCurrentDocument();
    }

    private void ExportCurrModel(IFCPlugin.ViewType viewType = IFCPlugin.ViewType.kFabrication)
    {
      // The drawing is saved first at _strPath, the same path then passed to the export command.
      Application.DocumentManager.MdiActiveDocument.Database.SaveAs(_strPath, DwgVersion.Newest);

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

      // For example, a coordination export gives "IFCExportCV " + path + " metric".
      strCmd += _strPath + " metric";

      CastorCommand.RunCommand(strCmd);
    }

    private void ImportModel()
    {
      Utilities.Cleanup();

      EarlyBindingInstanceModel.Read(_strPath + ".ifc");
    }

    private void TestIFCBasicImportFunc()
    {
      // Reads the file again even after ImportModel, so the assertions work on this read.
      EarlyBindingInstanceModel.Read(_strPath + ".ifc");

      IDictionary<uint, P21Instance> beams = EarlyBindingInstanceModel.GetDataByType("IfcBeam");
      IDictionary<uint, P21Instance> plates = EarlyBindingInstanceModel.GetDataByType("IfcPlate");
      Assert.IsTrue(beams.Count == 1);
      Assert.IsTrue(plates.Count == 1);

      IDictionary<uint, P21Instance> sites = EarlyBindingInstanceModel.GetDataByType("IfcSite");
      IDictionary<uint, P21Instance> buildings = EarlyBindingInstanceModel.GetDataByType("IfcBuilding");

      Assert.IsTrue(sites.Count == 1);
      Assert.IsTrue(buildings.Count == 1);

      foreach (P21Instance inst in sites.Values)
      {
        IfcSite site = (IfcSite)inst;
        // The site is compared with the project name; for a blank name only a different value is
        // required.
        if (string.IsNullOrWhiteSpace(_strProjectName))
          Assert.IsTrue(site.Name != _strProjectName);
        else
          Assert.IsTrue(site.Name == _strProjectName);
      }

      foreach (P21Instance inst in buildings.Values)
      {
        IfcBuilding building = (IfcBuilding)inst;

        if (string.IsNullOrWhiteSpace(_strBuildingName))
          Assert.IsTrue(building.Name != _strBuildingName);
        else
          Assert.IsTrue(building.Name == _strBuildingName);
      }

      Utilities.Cleanup();
    }
  }
}

/*
 * Builds a plate with holes in the open drawing, exports it to IFC through a typed command, and
 * reads the IFC file back to check how the holes came out as opening elements. Each test method is
 * a three-step sequence. Step 1 creates the plate and its hole feature under a document lock, step
 * 2 sends the export command, and step 3 resets and reads the instance model and asserts on
 * plates, openings, placements and profile. All three tests write and read the same file under the
 * temp folder. The instance model is reset before and after each test, so one read does not leak
 * into the next.
 */
using EbInstanceModel;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AutoCAD.ApplicationServices;
using IFC2X3;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.IO;
using System.Linq;


namespace IFCUnitTests
{
  [TestClass]
  public class IfcPlateFeaturesTest
  {
    /// <summary>
    /// Filled once in ClassInit; GetIFCFileName joins it with _ifFileName.
    /// </summary>
    static string _tempPath = "";
    const string _ifFileName = "test_plate_features.ifc";
    /// <summary>
    /// Plate origin, reassigned in every step 1.
    /// </summary>
    static Point3d _ptStart = null;

    static Tol _tol = new Tol(0.01, 0.01);
    /// <summary>
    /// Diameter 5 also sets the grid spacing in IfcHolesExport and the radius 2.5 expected in the
    /// profile checks.
    /// </summary>
    static double _holeDiam = 5;
    /// <summary>
    /// Offset that places the single hole in the positioning tests, and the profile center they
    /// expect, (25, 25).
    /// </summary>
    static Vector2d _holePos = new Vector2d(25, 25);
    static Vector2d _holePosIncX = new Vector2d(25, 0);
    static Vector2d _holePosIncY = new Vector2d(0, 25);

    /// <summary>
    /// Last step number; when a test method gets this step it returns 0 instead of the next step.
    /// </summary>
    static int nrSteps = 3;

    [ClassInitialize]
    public static void ClassInit(TestContext tc)
    {
      _tempPath = Path.GetTempPath();

      Utilities.OpenTestModel("model_mm");
    }

    [ClassCleanup]
    public static void ClassCleanup()
    {
      EarlyBindingInstanceModel.Reset();
      Utilities.Cleanup();
      Utilities.CloseCurrentModel();
    }

    [TestInitialize]
    public void TestInitialize()
    {
      EarlyBindingInstanceModel.Reset();
    }

    [TestCleanup]
    public void TestCleanup()
    {
      EarlyBindingInstanceModel.Reset();
    }

    /// <summary>
    /// Step 1 makes a 2 by 2 grid of holes on a 100 by 100 plate; step 3 expects one plate and four
    /// openings. Any step other than 1 to 3 runs nothing and returns the step plus one, so 0 leads
    /// to 1.
    /// </summary>
    [TestMethod]
    public int IfcHolesExport(int nCurrStep)
    {
      switch (nCurrStep)
      {
        case 1:
          {
            _ptStart = new Point3d(100, 100, 50);
            using (new LockDocumentForScope())
            {
              // Closed outline: the last point repeats the first, giving a 100 by 100 square at z
              // 100; the plate thickness is 20.
              Point3d[] pts = new Point3d[]{ new Point3d(100,100,100),
                                             new Point3d(200,100,100),
                                             new Point3d(200,200,100),
                                             new Point3d(100,200,100),
                                             new Point3d(100,100,100) };
              Plate pl = new Plate(new Plane(_ptStart, Vector3d.kXAxis, Vector3d.kYAxis), pts, 20);
              Utilities.CreatePlate(pl);

              Vector2d holePos = _holePos;

              Plane coordSys, dummy;
              // Only the first plane returned is used to build the hole coordinate system; the
              // second is discarded.
              pl.GetUpperAndLowerPlane(out coordSys, out dummy);

              Point3d origin;
              Vector3d xAxis, yAxis, zAxis;
              coordSys.GetCoordSystem(out origin, out xAxis, out yAxis, out zAxis);
              Matrix3d matCoord = new Matrix3d();
              matCoord.SetCoordSystem(origin, xAxis, yAxis, zAxis);

              ConnectionHolePlate connHole = new ConnectionHolePlate(pl, matCoord);

              Matrix2d matDistr = Matrix2d.kIdentity;

              // Spacing is 5 * 5 = 25 in both directions with 2 rows and 2 columns, so 4 holes,
              // matching the 4 openings asserted in step 3.
              connHole.Arranger = new RectangularArranger(matDistr, _holeDiam * 5, _holeDiam * 5, 2, 2);

              connHole.Hole = new Hole(_holeDiam);

              connHole.Hole.Diameter = _holeDiam;

              pl.AddFeature(connHole);
            }
          }

          break;

        case 2:
          {
            // The path follows the command name, and " metric " with its trailing space ends the
            // input. The file is read only in step 3, on a later call.
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("ifcexport " + GetIFCFileName() + " metric ",
                                                                      false, false, true);
          }

          break;

        case 3:
          {
            EarlyBindingInstanceModel.Reset();
            EarlyBindingInstanceModel.Read(GetIFCFileName());

            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcPlate").Count == 1);
            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcOpeningElement").Count == 4);
            Utilities.Cleanup();
          }
          break;
      }
      if (nrSteps == nCurrStep)
        return 0;

      return ++nCurrStep;
    }

    /// <summary>
    /// Same plate as IfcHolesExport, but a single hole is moved by a translation, so step 3 can
    /// check where it ends up in the IFC placement and circle profile.
    /// </summary>
    [TestMethod]
    public int IfcHolePositioning(int nCurrStep)
    {
      switch (nCurrStep)
      {
        case 1:
          {
            _ptStart = new Point3d(100, 100, 50);
            using (new LockDocumentForScope())
            {
              Point3d[] pts = new Point3d[]{ new Point3d(100,100,100),
                                             new Point3d(200,100,100),
                                             new Point3d(200,200,100),
                                             new Point3d(100,200,100),
                                             new Point3d(100,100,100) };
              Plate pl = new Plate(new Plane(_ptStart, Vector3d.kXAxis, Vector3d.kYAxis), pts, 20);
              Utilities.CreatePlate(pl);

              Vector2d holePos = _holePos;

              Plane coordSys, dummy;
              pl.GetUpperAndLowerPlane(out coordSys, out dummy);

              Point3d origin;
              Vector3d xAxis, yAxis, zAxis;
              coordSys.GetCoordSystem(out origin, out xAxis, out yAxis, out zAxis);
              Matrix3d matCoord = new Matrix3d();
              matCoord.SetCoordSystem(origin, xAxis, yAxis, zAxis);

              ConnectionHolePlate connHole = new ConnectionHolePlate(pl, matCoord);

              Matrix2d matDistr = Matrix2d.kIdentity;
              // The translation by (25, 25) sets the hole position; with zero spacing and a 1 by 1
              // grid the arranger gives a single hole.
              matDistr.SetToTranslation(holePos);

              connHole.Arranger = new RectangularArranger(matDistr, 0, 0, 1, 1);

              connHole.Hole = new Hole(_holeDiam);

              pl.AddFeature(connHole);
            }
          }

          break;

        case 2:
          {
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("ifcexport " + GetIFCFileName() + " metric ",
                                                                      false, false, true);
          }

          break;

        case 3:
          {
            EarlyBindingInstanceModel.Reset();
            EarlyBindingInstanceModel.Read(GetIFCFileName());

            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcPlate").Count == 1);
            var dicOpenings = EarlyBindingInstanceModel.GetDataByType("IfcOpeningElement");
            Assert.IsTrue(dicOpenings.Count == 1);
            Assert.IsTrue(dicOpenings.First().Value is IfcOpeningElement);
            var hole = dicOpenings.First().Value as IfcOpeningElement;

            // Expected placement of the opening: its origin and the two axis directions as they
            // appear in the exported file.
            IFCUtilities.TestIFCLocalPlacement3D(new Point3d(0, 0, -30.5), Vector3d.kZAxis, Vector3d.kXAxis, hole.ObjectPlacement);

            Assert.IsTrue(hole.Representation.Representations.Count == 1);
            var shapeRep = hole.Representation.Representations[0];
            Assert.IsTrue(shapeRep.Items.Count == 1);
            Assert.IsTrue(shapeRep.Items[0] is IfcExtrudedAreaSolid);
            var holeShape = shapeRep.Items[0] as IfcExtrudedAreaSolid;

            // Extrusion depth of the opening, compared within 0.1.
            Assert.AreEqual(51.0, holeShape.Depth, 0.1);

            IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), holeShape.Position.Location);
            IFCUtilities.TestIFCDirection(Vector3d.kZAxis, holeShape.ExtrudedDirection);

            Assert.IsTrue(holeShape.SweptArea is IfcCircleProfileDef);
            // The hole offset shows up as the center of the circle profile, (25, 25), and the
            // radius is half the diameter, 2.5.
            this.CheckHoleCircleProfile(holeShape.SweptArea as IfcCircleProfileDef, new Point2d(_holePos.x, _holePos.y), _holeDiam / 2);

            Utilities.Cleanup();
          }
          break;
      }
      if (nrSteps == nCurrStep)
        return 0;

      return ++nCurrStep;
    }

    /// <summary>
    /// Like IfcHolePositioning, but the plate is tilted and the hole axis is tilted against the
    /// plate, so the opening placement has directions not aligned with the world axes.
    /// </summary>
    [TestMethod]
    public int IfcSlopedHolePositioning(int nCurrStep)
    {
      switch (nCurrStep)
      {
        case 1:
          {
            _ptStart = new Point3d(100, 100, 50);
            using (new LockDocumentForScope())
            {
              Point3d[] pts = new Point3d[]{ new Point3d(100,100,100),
                                             new Point3d(200,100,100),
                                             new Point3d(200,200,100),
                                             new Point3d(100,200,100),
                                             new Point3d(100,100,100) };
              Plate pl = new Plate(new Plane(_ptStart, Vector3d.kXAxis, Vector3d.kYAxis), pts, 20);
              Matrix3d rot = new Matrix3d();
              // The plate is rotated by pi / 4, 45 degrees, about the X axis before it is added to
              // the drawing.
              rot.SetToRotation(System.Math.PI / 4, Vector3d.kXAxis);
              pl.TransformBy(rot);
              Utilities.CreatePlate(pl);

              Vector2d holePos = _holePos;

              Plane coordSys, dummy;
              pl.GetUpperAndLowerPlane(out coordSys, out dummy);

              Point3d origin;
              Vector3d xAxis, yAxis, zAxis;
              coordSys.GetCoordSystem(out origin, out xAxis, out yAxis, out zAxis);
              // Moves the hole origin half the thickness, 20 / 2 = 10, along the plane normal.
              origin = origin + zAxis * pl.Thickness / 2;
              Matrix3d matCoord = new Matrix3d();
              matCoord.SetCoordSystem(origin, xAxis, yAxis, zAxis);
              // The same matrix is reused for a rotation of pi / 6, 30 degrees, about the plane's
              // y axis. PostMultBy combines it with the coordinate system, so the hole axis leans
              // against the plate.
              rot.SetToRotation(System.Math.PI / 6, yAxis);
              matCoord.PostMultBy(rot);

              ConnectionHolePlate connHole = new ConnectionHolePlate(pl, matCoord);

              Matrix2d matDistr = Matrix2d.kIdentity;
              matDistr.SetToTranslation(holePos);

              connHole.Arranger = new RectangularArranger(matDistr, 0, 0, 1, 1);

              connHole.Hole = new Hole(_holeDiam);

              pl.AddFeature(connHole);
            }
          }

          break;

        case 2:
          {
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("ifcexport " + GetIFCFileName() + " metric ",
                                                                      false, false, true);
          }

          break;

        case 3:
          {
            EarlyBindingInstanceModel.Reset();

            EarlyBindingInstanceModel.Read(GetIFCFileName());

            Assert.IsTrue(EarlyBindingInstanceModel.GetDataByType("IfcPlate").Count == 1);
            var dicOpenings = EarlyBindingInstanceModel.GetDataByType("IfcOpeningElement");
            Assert.IsTrue(dicOpenings.Count == 1);
            Assert.IsTrue(dicOpenings.First().Value is IfcOpeningElement);
            var hole = dicOpenings.First().Value as IfcOpeningElement;

            // Expected origin and axis directions of the tilted opening, compared by the helper.
            IFCUtilities.TestIFCLocalPlacement3D(new Point3d(-17.854, -3.382, -17.117), 
                        new Vector3d(0.3535, 0.0669, 0.9330), new Vector3d(0.866, 0.3535, -0.3535), hole.ObjectPlacement);

            Assert.IsTrue(hole.Representation.Representations.Count == 1);
            var shapeRep = hole.Representation.Representations[0];
            Assert.IsTrue(shapeRep.Items.Count == 1);
            Assert.IsTrue(shapeRep.Items[0] is IfcExtrudedAreaSolid);
            var holeShape = shapeRep.Items[0] as IfcExtrudedAreaSolid;

            Assert.AreEqual(51.0, holeShape.Depth, 0.1);

            IFCUtilities.TestIFCLocation(new Point3d(0, 0, 0), holeShape.Position.Location);
            IFCUtilities.TestIFCDirection(Vector3d.kZAxis, holeShape.ExtrudedDirection);

            Assert.IsTrue(holeShape.SweptArea is IfcCircleProfileDef);
            // Despite the tilt, the profile center and radius are expected to match the untilted
            // case.
            this.CheckHoleCircleProfile(holeShape.SweptArea as IfcCircleProfileDef, new Point2d(_holePos.x, _holePos.y), _holeDiam / 2);

            Utilities.Cleanup();
          }
          break;
      }
      if (nrSteps == nCurrStep)
        return 0;

      return ++nCurrStep;
    }

    /// <summary>
    /// Asserts that the profile position has exactly two coordinates equal to the expected point
    /// and a radius within 0.01. It returns true only when no assertion throws.
    /// </summary>
    private bool CheckHoleCircleProfile(IfcCircleProfileDef circProf, Point2d expectedPos, double expectedRad)
    {
      Assert.AreEqual(((IfcPlacement)circProf.Position).Location.Coordinates.Count, 2);

      var coord = ((IfcPlacement)circProf.Position).Location.Coordinates;

      // Coordinates are compared exactly, without a tolerance.
      Assert.AreEqual(coord[0].Value, expectedPos.x);
      Assert.AreEqual(coord[1].Value, expectedPos.y);

      Assert.AreEqual(circProf.Radius.Value, expectedRad, 0.01);

      return true;
    }

    /// <summary>
    /// Each test writes and reads this same file, so a later export overwrites the earlier one.
    /// </summary>
    private string GetIFCFileName()
    {
      return _tempPath + _ifFileName;
    }

  }
}

/*
 * Tests the reinforcement geometry readers and the stored opening data against a fresh
 * PrecastModel. LBars places one L-shaped bar set in the wall; the iron, extent and normal tests
 * read its geometry, and the steel-quality test gives its bar type a material. Door loads a family
 * from a temporary file and places an instance of it in the wall. The door and window tests save
 * opening data on that instance and load it back under ItBase.guid.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.ProjectData;
using Jalranix.ZALRERIO.Reinforcement;
using Xunit;

namespace Jalranix.Tests
{
    public class RebarAndOpeningTests
    {
        /// <summary>An L-shaped bar (4 ft along x, 2 ft up) in the wall, laid out as 5 bars over 2 ft along y.</summary>
        static Rebar LBars(PrecastModel model, out RebarBarType barType)
        {
            // The lambda passed to Change cannot assign the out parameter barType, so it fills
            // these locals, which are copied out once Change returns.
            Rebar rebar = null;
            RebarBarType type = null;
            model.Change(() =>
            {
                type = RebarBarType.Create(model.Doc);
                type.BarModelDiameter = 0.05;
                // Both legs lie in the plane y = 0: 4 ft along x from x = 1 to 5 at z = 0.5, then
                // 2 ft up from z = 0.5 to 2.5.
                var curves = new List<Curve>
                {
                    Line.CreateBound(new XYZ(1, 0, 0.5), new XYZ(5, 0, 0.5)),
                    Line.CreateBound(new XYZ(5, 0, 0.5), new XYZ(5, 0, 2.5)),
                };
                // XYZ.BasisY is the normal of the bar's plane, so copies of the bar are spread
                // along y.
                rebar = Rebar.CreateFromCurves(model.Doc, RebarStyle.Standard, type, null, null, model.Wall, XYZ.BasisY, curves,
                    RebarHookOrientation.Left, RebarHookOrientation.Left, true, false);
                // The arguments are 5 bars over 2 ft, on the normal side, with the first bar kept
                // and the last left out. That gives a 0.5 ft spacing and bars at y = 0, 0.5, 1.0
                // and 1.5, none at y = 2.
                rebar.GetShapeDrivenAccessor().SetLayoutAsFixedNumber(5, 2.0, true, true, false);
            });
            barType = type;
            return rebar;
        }

        [Fact]
        public void Irons_AreTheStraightLegsOfEveryBar()
        {
            var model = new PrecastModel();
            Rebar rebar = LBars(model, out _);

            // Each straight leg of each bar that is kept becomes a separate segment.
            List<ItGeLineSeg3d> irons = rebar.getIrons();

            // The last bar is left out: four bars of two legs each.
            Assert.Equal(8, irons.Count);
            // irons[6] is the first leg of the fourth bar, at y = 3 × 0.5 = 1.5.
            Assert.Equal(new ItGePoint3d(1, 1.5, 0.5), irons[6].startPoint);
            // irons[7] is the fourth bar's upright leg, 2.5 − 0.5 = 2 ft long.
            Assert.Equal(2.0, irons[7].length, 9);
        }

        [Fact]
        public void LocalExtents_CoverTheFirstAndLastBar()
        {
            var model = new PrecastModel();
            Rebar rebar = LBars(model, out _);

            // The bars' x range of 1 to 5 comes out as 0 to 4, so points are measured in the frame
            // that the matrix places, through its inverse.
            ItGeBoundBlock3d box = rebar.getLocalExtents(ItGeMatrix3d.translation(new ItGeVector3d(1, 0, 0)));

            Assert.Equal(new ItGePoint3d(0, 0, 0.5), box.minPoint);
            // The maximum y of 1.5 is the fourth bar, since the bar at y = 2 is left out; z
            // reaches 2.5 at the top of the upright leg.
            Assert.Equal(new ItGePoint3d(4, 1.5, 2.5), box.maxPoint);
        }

        [Fact]
        public void Normal_IsAcrossTheDistributionAndTheFirstLeg()
        {
            var model = new PrecastModel();
            Rebar rebar = LBars(model, out _);

            // The expected normal is the cross product of the spread direction y and the first
            // leg's direction x, which gives y × x = −z.
            Assert.Equal(new ItGeVector3d(0, 0, -1), rebar.GetNormal());
        }

        [Fact]
        public void SteelQuality_ComesFromTheBarMaterial_OrTheDefault()
        {
            var model = new PrecastModel();
            Rebar rebar = LBars(model, out RebarBarType type);
            // The bar type has no material yet, so the default passed in, 42, is returned.
            Assert.Equal(42.0, rebar.GetSteelQuality(42.0));

            model.Change(() =>
            {
                var material = model.Doc.GetElement(Material.Create(model.Doc, "B500"));
                material.AddParameter("Minimum Yield Stress", StorageType.Double).Set(500.0);
                // Once the bar type refers to this material, the steel quality is read from its
                // Minimum Yield Stress of 500.
                type.MaterialId = material.Id;
            });

            Assert.Equal(500.0, rebar.GetSteelQuality(42.0));
        }

        [Fact]
        public void AreaBars_AreCopiedToEveryPosition()
        {
            var model = new PrecastModel();
            RebarInSystem bars = null;
            model.Change(() =>
            {
                var type = RebarBarType.Create(model.Doc);
                // The outline is two of the floor's edges: along y = 2 from x = 0 to 8, then along
                // x = 8 from y = 2 to 8.
                var outline = new List<Curve> { Line.CreateBound(new XYZ(0, 2, 3), new XYZ(8, 2, 3)), Line.CreateBound(new XYZ(8, 2, 3), new XYZ(8, 8, 3)) };
                var area = AreaReinforcement.Create(model.Doc, model.Floor, outline, XYZ.BasisX, ElementId.InvalidElementId, type.Id, ElementId.InvalidElementId);
                bars = (RebarInSystem)model.Doc.GetElement(area.GetRebarInSystemIds()[0]);
            });

            var sets = bars.getIronSets();

            Assert.Equal(7, sets.Count);
            // The last set, index 6, starts at (0, 8, 3), on the floor's far edge at y = 8.
            Assert.Equal(new ItGePoint3d(0, 8, 3), sets[6][0].startPoint);
        }

        /// <summary>
        /// Loads a family whose file names its category and its single type, gives that type the
        /// requested width and a 2.2 ft height, and places one non-structural instance in the wall
        /// at x = 4.
        /// </summary>
        static FamilyInstance Door(PrecastModel model, double width)
        {
            FamilyInstance door = null;
            model.Change(() =>
            {
                string file = System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllLines(file, new[] { "Category=Doors", "Door 1" });
                model.Doc.LoadFamily(file);
                // The type is found by name; First throws if the family load produced no type
                // named "Door 1".
                var symbol = new FilteredElementCollector(model.Doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().First(s => s.Name == "Door 1");
                symbol.AddParameter("Width", StorageType.Double).Set(width);
                symbol.AddParameter("Height", StorageType.Double).Set(2.2);
                door = model.Doc.Create.NewFamilyInstance(new XYZ(4, 0, 0), symbol, model.Wall, StructuralType.NonStructural);
            });
            return door;
        }

        [Fact]
        public void DoorData_TakesTheReinforcementForTheWallAndTheLintelForItsWidth()
        {
            var model = new PrecastModel();
            FamilyInstance door = Door(model, 3.0);
            var projectData = ItProjectData.Instance(model.Doc);
            var wallData = (ItProjDataWallSD)projectData.getProjData(ProductType.SDW);
            // The wall is 0.25 ft thick, so "thin" (up to 0.2 ft) does not apply and "thick" (from
            // 0.2 ft) does.
            wallData.doorReinfTypes.Add(new ItReinfTypeDoor { nameReinfType = "thin", maxThickness = 0.2 });
            wallData.doorReinfTypes.Add(new ItReinfTypeDoor { nameReinfType = "thick", minThickness = 0.2 });
            // The door's width of 3.0 ft lies between 2.5 and 3.5, so this lintel applies.
            wallData.lintelTypes.Add(new ItReinfTypeLintel { nameReinfType = "L3", minWidth = 2.5, maxWidth = 3.5 });
            // The ProductType value "SDW" ties the wall to the SDW project data that was filled in
            // above.
            model.Change(() => model.Wall.AddParameter("ProductType", StorageType.String).Set("SDW"));

            model.Change(() => new ItDoor(ProductType.SDW).saveData(model.Wall, projectData, door));
            // Clearing the cache makes the load below read what was stored in the document rather
            // than a cached object.
            DataStoreExtensions.resetCache(model.Doc);
            var stored = door.load<ItDoor>(ItBase.guid);

            Assert.Equal(3.0, stored.getWidth(door), 9);
            Assert.Equal("thick", stored.reinfTypeOpening.nameReinfType);
            // An exact-type check: the stored opening type keeps its concrete class
            // ItReinfTypeDoor through save and load.
            Assert.IsType<ItReinfTypeDoor>(stored.reinfTypeOpening);
            Assert.Equal("L3", stored.lintel.nameReinfType);
        }

        [Fact]
        public void WindowData_InAWallOfNoProductType_KeepsItsOwnReinforcement()
        {
            var model = new PrecastModel();
            FamilyInstance window = Door(model, 1.2);
            var own = new ItWindow(ProductType.DBW);
            // The wall has no ProductType parameter in this test, so this name is the one expected
            // back after saving.
            own.reinfTypeOpening.nameReinfType = "own";

            model.Change(() => own.saveData(model.Wall, ItProjectData.Instance(model.Doc), window));

            Assert.Equal("own", window.load<ItWindow>(ItBase.guid).reinfTypeOpening.nameReinfType);
            // getWidth answers −1.0 when it is given the wall instead of the opening instance.
            Assert.Equal(-1.0, own.getWidth(model.Wall));
        }
    }
}

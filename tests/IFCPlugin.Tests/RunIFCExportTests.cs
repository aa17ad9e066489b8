/*
 * Calls IFC.RunIFCExport with a given list of object ids and checks the map it returns from each
 * host object to its IFC instance. Each test writes its objects to the host database, then in
 * finally deletes them and resets the static instance model so later tests start clean.
 */
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using EbInstanceModel;
using IFC2X3;
using Xunit;

namespace IFCPlugin.Tests
{
    /// <summary>IFC.RunIFCExport called with a selection: no prompts, no file, the instance map back.</summary>
    public class RunIFCExportTests
    {
        [Fact]
        public void A_given_selection_returns_the_converted_instances()
        {
            // A beam running along Z from 0 to 3000 is exported as an IfcColumn.
            var beam = new StraightBeam("HEA200", new Point3d(0, 0, 0), new Point3d(0, 0, 3000), Vector3d.kXAxis);
            var plate = new Plate(new Plane(new Point3d(0, 0, 3000), Vector3d.kXAxis, Vector3d.kYAxis), new Point3d(0, 0, 3000), 300, 300);
            beam.WriteToDb();
            plate.WriteToDb();
            try
            {
                var map = new IFC().RunIFCExport(ViewType.kCoordination, "", ExportUnitType.Metric, new[] { beam.GetObjectId(), plate.GetObjectId() });

                Assert.IsType<IfcColumn>(map[beam]);
                Assert.IsType<IfcPlate>(map[plate]);
            }
            finally
            {
                beam.DelFromDb();
                plate.DelFromDb();
                EarlyBindingInstanceModel.Reset();
            }
        }

        [Fact]
        public void A_curved_beam_shortened_at_its_start_starts_further_along_its_arc()
        {
            // A quarter arc of radius 1000 about the origin, from (1000,0,0) to (0,1000,0). A
            // StartGap of -100 moves the start 100 along the arc, which is 100 / 1000 = 0.1
            // radians, to (1000 cos 0.1, 1000 sin 0.1).
            var beam = new BentBeam("HEA200", Vector3d.kZAxis, new Point3d(1000, 0, 0), new Point3d(707.1068, 707.1068, 0), new Point3d(0, 1000, 0)) { StartGap = -100 };
            beam.WriteToDb();
            try
            {
                var map = new IFC().RunIFCExport(ViewType.kCoordination, "", ExportUnitType.Metric, new[] { beam.GetObjectId() });

                var at = ((IfcLocalPlacement)((IfcProduct)map[beam]).ObjectPlacement).RelativePlacement.AIfcAxis2Placement3D.Location.Coordinates;
                Assert.Equal(1000 * System.Math.Cos(0.1), at[0].Value, 3);
                Assert.Equal(1000 * System.Math.Sin(0.1), at[1].Value, 3);
            }
            finally
            {
                beam.DelFromDb();
                EarlyBindingInstanceModel.Reset();
            }
        }

        [Fact]
        public void An_empty_selection_gives_null()
        {
            // With nothing selected, no map is built.
            Assert.Null(new IFC().RunIFCExport(ViewType.kFabrication, "", ExportUnitType.Metric, Enumerable.Empty<Autodesk.AdvanceSteel.CADLink.Database.ObjectId>()));
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EbInstanceModel;
using IFC2X3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IFCPlugin.Tests
{
    /// <summary>The two export commands typed into the steel-modelling host program, and their
    /// files read back with the IFC2X3 reader.</summary>
    public class HostExportTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "steelhost-" + Guid.NewGuid().ToString("N"));

        public HostExportTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            EarlyBindingInstanceModel.Reset();
            Directory.Delete(dir, true);
        }

        static string HostExe()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (d != null && !File.Exists(Path.Combine(d.FullName, "out", "SteelHost.exe"))) d = d.Parent;
            return Path.Combine(d.FullName, "out", "SteelHost.exe");
        }

        /// <summary>Runs the host with a drawing of two beams (one vertical), a plate, bolts, a weld,
        /// a grid and a level, then the given command.</summary>
        string RunHost(string command)
        {
            string script = Path.Combine(dir, "session.txt");
            File.WriteAllLines(script, new[]
            {
                "material Steel 1",
                "beam HEA200 0,0,0 6000,0,0",
                "beam HEA200 0,0,0 0,0,3000",
                "plate 3000,0,100 300 200 10",
                "bolts 2950,-50,105 3050,50,105 100 102",
                "weld 0,0,3000 100 101",
                "main 100",
                "grid A 0,0,0 0,10000,0 B 6000,0,0 6000,10000,0",
                "level L1 0 100 101",
                command,
                "quit",
            });
            var psi = new ProcessStartInfo("mono", "\"" + HostExe() + "\" \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        static int Count(string type) => EarlyBindingInstanceModel.GetDataByType(type).Count;

        [Fact]
        public void IFCExport_writes_the_fabrication_view()
        {
            string output = RunHost("IFCExport " + Path.Combine(dir, "fab") + " metric");

            Assert.Contains("Loaded IFCPlugin: 2 command(s)", output);
            Assert.Contains("Beams: 2" + Environment.NewLine + "Plates: 1", output);
            EarlyBindingInstanceModel.Read(Path.Combine(dir, "fab.ifc"));
            Assert.Equal(1, Count("IfcBeam"));
            Assert.Equal(1, Count("IfcColumn"));
            Assert.Equal(1, Count("IfcPlate"));
            Assert.Equal(1, Count("IfcMechanicalFastener"));
            Assert.Equal(1, Count("IfcFastener"));
            Assert.Equal(1, Count("IfcGrid"));
            Assert.Equal(1, Count("IfcBuildingStorey"));
            Assert.Equal(1, Count("IfcElementAssembly"));
            Assert.Equal(1, Count("IfcIShapeProfileDef"));
            // The bolt's property sets are linked by relations given no name, which read "NA".
            var bolt = EarlyBindingInstanceModel.GetDataByType("IfcMechanicalFastener").Values.Single();
            Assert.Contains(EarlyBindingInstanceModel.GetDataByType("IfcRelDefinesByProperties").Values.Cast<IfcRelDefinesByProperties>(),
                r => r.RelatedObjects.Contains(bolt) && (string)r.Name == "NA");
            // The bolts grip the beam's flange and the plate (10 + 10), a nut as high as the bolt is
            // thick (20) and a quarter of it beyond: 45.
            Assert.Equal(45, ((IfcMechanicalFastener)bolt).NominalLength.Value);
            var storeyLink = EarlyBindingInstanceModel.GetDataByType("IfcRelContainedInSpatialStructure").Values.Cast<IfcRelContainedInSpatialStructure>()
                .Single(r => r.RelatingStructure is IfcBuildingStorey);
            // The main beam's assembly took its parts (and the column welded to it) out of the
            // level, so the level holds the assembly.
            Assert.IsType<IfcElementAssembly>(Assert.Single(storeyLink.RelatedElements));
        }

        [Fact]
        public void A_weld_made_in_shop_is_no_field_weld()
        {
            RunHost("IFCExport " + Path.Combine(dir, "weld") + " metric");

            EarlyBindingInstanceModel.Read(Path.Combine(dir, "weld.ifc"));
            var fieldWeld = EarlyBindingInstanceModel.GetDataByType("IfcPropertySingleValue").Values.Cast<IfcPropertySingleValue>().Single(p => (string)p.Name == "FieldWeld");
            Assert.False((bool)fieldWeld.NominalValue.AIfcSimpleValue.AIfcBoolean);
        }

        [Fact]
        public void IFCExportCV_writes_the_coordination_view_in_inches()
        {
            RunHost("IFCExportCV " + Path.Combine(dir, "cv") + " Imperial");

            string file = Path.Combine(dir, "cv.ifc");
            Assert.Contains("CoordinationView", File.ReadAllText(file));
            EarlyBindingInstanceModel.Read(file);
            Assert.Equal(1, Count("IfcBeam"));
            Assert.Equal(1, Count("IfcColumn"));
            Assert.Equal(0, Count("IfcElementAssembly"));
            var units = EarlyBindingInstanceModel.GetDataByType("IfcConversionBasedUnit").Values.Cast<IfcConversionBasedUnit>();
            Assert.Contains(units, u => (string)u.Name == "INCH");
            // Lengths are in inches: the 6000 beam, the plate (10 thick) at its typed height of 100.
            var depths = EarlyBindingInstanceModel.GetDataByType("IfcExtrudedAreaSolid").Values.Cast<IfcExtrudedAreaSolid>().Select(e => e.Depth.Value);
            Assert.Contains(depths, d => Math.Abs(d - 6000 / 25.4) < 1e-9);
            Assert.Contains(depths, d => Math.Abs(d - 10 / 25.4) < 1e-9);
            var plate = (IfcPlate)EarlyBindingInstanceModel.GetDataByType("IfcPlate").Values.Single();
            var at = ((IfcLocalPlacement)plate.ObjectPlacement).RelativePlacement.AIfcAxis2Placement3D.Location;
            Assert.Equal(100 / 25.4, at.Coordinates[2].Value, 9);
        }

        [Fact]
        public void A_units_answer_that_is_no_keyword_exports_nothing()
        {
            RunHost("IFCExport " + Path.Combine(dir, "none") + " furlongs");

            Assert.False(File.Exists(Path.Combine(dir, "none.ifc")));
        }
    }
}

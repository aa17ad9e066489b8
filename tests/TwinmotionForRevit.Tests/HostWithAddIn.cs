using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using TwinmotionForRevit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TwinmotionForRevit.Tests
{
    /// <summary>
    /// The host started with the add-in, as Host.exe starts it, on a model with two 3D views, a plan
    /// and two elements; the engine is installed in a folder of its own and the GPU has 4 GB.
    /// </summary>
    public sealed class HostWithAddIn : IDisposable
    {
        /// <summary>The add-in starts once a process, as in the host: every test class shares this one.</summary>
        internal const string Collection = "Host with the add-in";

        internal const string EngineKey = @"Software\Wow6432Node\EpicGames\Unreal Engine";
        internal const string ViewerKey = @"Software\Wow6432Node\EpicGames\Twinmotion";

        public HostWithAddIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            EngineDir = Path.Combine(Folder, "engine");
            foreach (string dir in new[] { "Binaries", "Content", "Shaders" })
                Directory.CreateDirectory(Path.Combine(EngineDir, dir));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EngineKey))
                key.SetValue("RevitEngineDir", EngineDir);
            Environment.SetEnvironmentVariable("EXPORTER_GPU_MEMORY_MB", "4096");

            Session = new HostSession();
            UIApp = Session.CreateUIControlledApplication();
            Assert.Equal(Result.Succeeded, App.OnStartup(UIApp));
            Document = Open("project.model");
        }

        internal string Folder { get; }
        internal string EngineDir { get; }
        internal HostSession Session { get; }
        internal UIControlledApplication UIApp { get; }
        internal TwinmotionApplication App { get; } = new TwinmotionApplication();
        internal Document Document { get; }

        internal Document Open(string name)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllLines(path, new[]
            {
                "View3D\t1\t{3D}\tViews\tViewType:Integer=4\t",
                "View3D\t2\tSection Box\tViews\tViewType:Integer=4\t",
                "View\t3\tLevel 1\tViews\tViewType:Integer=1\t",
                "Element\t4\tWall A\tWalls\t\tL 0 0 0 10 0 0",
                "Element\t5\tBox\tGenericModel\t\tP 1 2 3",
            });
            return Session.UIApplication.OpenAndActivateDocument(path).Document;
        }

        /// <summary>Posts a host command and runs it, as Host.exe's `post` does; returns what it did.</summary>
        internal string Post(string commandId)
        {
            Session.UIApplication.PostCommand(RevitCommandId.LookupCommandId(commandId));
            return Session.RunPostedCommands().Single();
        }

        internal void Activate(Document document, string viewName) =>
            new UIDocument(document).ActiveView = (View)new FilteredElementCollector(document).OfClass(typeof(View)).ToElements().Single(v => v.Name == viewName);

        public void Dispose()
        {
            App.OnShutdown(UIApp);
            Registry.LocalMachine.DeleteSubKeyTree(EngineKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(ViewerKey, false);
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition(HostWithAddIn.Collection)]
    public class HostWithAddInCollection : ICollectionFixture<HostWithAddIn> { }
}

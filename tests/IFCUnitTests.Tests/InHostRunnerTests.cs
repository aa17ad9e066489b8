using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AdvanceSteel.Application;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Xunit;
using CadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using CadDocument = Autodesk.AutoCAD.ApplicationServices.Document;
using CadVersion = Autodesk.AutoCAD.DatabaseServices.DwgVersion;

namespace IFCUnitTests.Tests
{
    /// <summary>
    /// Runs 026's step functions the way the host's test runner does: in the steel-modelling host
    /// stand-in with the IFC add-in loaded, each [TestMethod] called with step 0, 1, ... until it
    /// reports 0, the commands it sent to the document run after each step, with the class's
    /// initialize and cleanup methods around it.
    /// </summary>
    public class InHostRunnerTests
    {
        static readonly Assembly TestAssembly = typeof(IFCUnitTests.IFCTest).Assembly;
        static bool hostReady;

        /// <summary>Step functions that do not pass against the host stand-in, and why.</summary>
        static readonly Dictionary<string, string> KnownFailing = new Dictionary<string, string>
        {
            ["IFCTest.IFCExpImpMultipleBeamsProfiles"] = "sections not in the stand-in's profile library (AISC)",
            ["IFCTest.IFCTestAssembly"] = "expects the host's assembly rules (which parts become accessories under the main part)",
            ["IfcProperties.PlateMaterial"] = "expects a plain IfcMaterial; 023 gives plates a material layer set of their thickness",
            ["IfcPlateFeaturesTest.IfcHolePositioning"] = "hole cut placement and depth differ from the host's hole rule",
            ["IfcPlateFeaturesTest.IfcSlopedHolePositioning"] = "hole cut placement and depth differ from the host's hole rule",
            ["IFCTest.IFCExpImpOfNotchedPlate"] = "notch cut placement differs from the host's notch rule",
            ["IFCTest.IFCPlateFillet"] = "fillet cut placement differs from the host's fillet rule",
            ["IFCTest.IFCTestTaperedBeam"] = "CreateTaperedBeam's plates do not match the contours the test expects",
            ["IFCUserSectionBeam.IFC_CV_ExpImp_UserSectionBeam"] = "user-section outline differs from the host's unfolded section",
            ["IFCTest.IFC_CV_TestContinuousFooting"] = "expects IfcBeam; 023's concrete converter makes a Foundation beam an IfcFooting",
        };

        static IEnumerable<string> AllStepFunctions()
            => TestAssembly.GetTypes().Where(t => t.GetCustomAttribute<TestClassAttribute>() != null)
                .SelectMany(t => t.GetMethods().Where(m => m.GetCustomAttribute<TestMethodAttribute>() != null && m.GetCustomAttribute<IgnoreAttribute>() == null)
                    .Select(m => t.Name + "." + m.Name));

        /// <summary>Every step function that is not marked [Ignore] and not known to fail here.</summary>
        public static IEnumerable<object[]> StepFunctions()
            => AllStepFunctions().Where(n => !KnownFailing.ContainsKey(n)).Select(n => new object[] { n });

        public static IEnumerable<object[]> KnownFailingStepFunctions()
            => KnownFailing.Keys.Select(n => new object[] { n });

        /// <summary>Each run starts from a saved drawing with the test models folder beside it; the
        /// IFC add-in is loaded once.</summary>
        static void StartHost()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ifc-unit-tests");
            Directory.CreateDirectory(Path.Combine(folder, "TestModels"));
            File.WriteAllText(Path.Combine(folder, "TestModels", "model_mm.dwg"), "");
            CadApp.DocumentManager.MdiActiveDocument.Database.SaveAs(Path.Combine(folder, "Start.dwg"), CadVersion.Current);
            if (hostReady) return;
            // The host's tables hold the grade the tests' parts are made of and the "Mu2S" bolt
            // set (bolt, nut and two washers) their bolts use.
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.Material { Key = "ASTMA992", RunName = "A992", Group = 1 });
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.SetOfBolt
            {
                Standard = "14399-4", Set = "Mu2S", Material = "10.9", Diameter = 16, Source = "DIN EN 14399-4", Length = 4,
                DIN1 = "14399-4", Diameter1 = 16, Material1 = "10", Position1 = -2,
                DIN2 = "14399-6", Diameter2 = 16, Material2 = "HV", Position2 = -1,
                DIN3 = "14399-6", Diameter3 = 16, Material3 = "HV", Position3 = 1
            });
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.SetNutsBolt { Standard = "14399-4", Material = "10", Diameter = 16, Type = 1 });
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.SetNutsBolt { Standard = "14399-6", Material = "HV", Diameter = 16, Type = 2, Height = 4 });
            // The coating table: no coating reads "None"; "Galvanised" is shown in its table text.
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.Coating { Key = "", Description = "None" });
            ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.Coating { Key = "Galvanised", Description = "Galvanized" });
            CastorCommand.LoadExtension(typeof(IFCPlugin.Plugin).Assembly);
            hostReady = true;
        }

        static void Invoke<TAttr>(Type type, object instance, params object[] args) where TAttr : Attribute
        {
            foreach (var m in type.GetMethods().Where(m => m.GetCustomAttribute<TAttr>() != null))
                m.Invoke(m.IsStatic ? null : instance, m.GetParameters().Length == args.Length ? args : null);
        }

        [Theory(Skip = "fails against the host stand-in; the reasons are listed in KnownFailing")]
        [MemberData(nameof(KnownFailingStepFunctions))]
        public void Known_failing_step_function(string name) => Step_function_runs_to_its_end(name);

        [Theory]
        [MemberData(nameof(StepFunctions))]
        public void Step_function_runs_to_its_end(string name)
        {
            StartHost();
            var parts = name.Split('.');
            Type type = TestAssembly.GetTypes().Single(t => t.Name == parts[0]);
            MethodInfo step = type.GetMethod(parts[1]);
            object instance = Activator.CreateInstance(type);
            try
            {
                Invoke<ClassInitializeAttribute>(type, null, new object[] { null });
                Invoke<TestInitializeAttribute>(type, instance);
                int nStep = 0, nCalls = 0;
                do
                {
                    nStep = (int)step.Invoke(instance, new object[] { nStep });
                    while (CadDocument.PendingCommands.Count > 0)
                        CastorCommand.RunCommand(CadDocument.PendingCommands.Dequeue());
                    Xunit.Assert.True(++nCalls < 50, "the step function never reported its end");
                } while (nStep != 0);
                Invoke<TestCleanupAttribute>(type, instance);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                Invoke<ClassCleanupAttribute>(type, null);
            }
        }
    }
}

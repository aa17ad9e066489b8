/*
 * Revit add-in entry point. On startup it stores the UIControlledApplication for the other
 * classes, binds the Twinmotion commands and optionally initializes Datasmith; on shutdown it
 * tears that setup down. It also provides journal logging helpers, each adding a fixed prefix.
 */
using Autodesk.Revit.UI;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using System.IO;

namespace TwinmotionForRevit
{
    public class TwinmotionApplication : IExternalApplication
    {
        /// <summary>
        /// The path is looked up again on each access.
        /// </summary>
        public static string AssemblyPath => Assembly.GetExecutingAssembly().Location;
        public static string AssemblyDir => Path.GetDirectoryName(AssemblyPath);
        public static UIControlledApplication RevitApp { get; private set; }
        /// <summary>
        /// Valid only after OnStartup has set RevitApp; before that, reading it throws a
        /// NullReferenceException.
        /// </summary>
        public static Autodesk.Revit.ApplicationServices.ControlledApplication ControlledRevitApp => RevitApp.ControlledApplication;

        public Result OnStartup(UIControlledApplication application)
        {
            // This must come first, because startup initialization logs through
            // ControlledRevitApp, which depends on RevitApp.
            RevitApp = application;
            TwinmotionCommands.OverrideCommands(application);
            DatasmithSetup.Startup();
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            DatasmithSetup.Shutdown(application);
            return Result.Succeeded;
        }

        static public void WriteComment(string prefix, string comment, bool timeStamp)
        {
            // Writes one journal line in the form "prefix: comment", for example
            // "DatasmithRevitExporterWarning: Not in active 3d View?".
            TwinmotionApplication.ControlledRevitApp.WriteJournalComment(prefix + ": " + comment, timeStamp);
        }

        static public void WriteInitializationComment(string comment)
        {
            WriteComment("DatasmithRevitExporterInitialization", comment, true);
        }

        static public void WriteWarningComment(string comment)
        {
            WriteComment("DatasmithRevitExporterWarning", comment, true);
        }

        static public void WriteVerboseComment(string comment)
        {
            // The verbose option is checked on each call, so nothing is written unless it is set.
            if ( !DatasmithExporterInitialization.EnableDatasmithRevitExporterVerboseLogging )
                return;

            WriteComment("DatasmithRevitExporterVerbose", comment, true);
        }
    }
}

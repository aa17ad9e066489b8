// Stand-in for the host's record of an add-in it started: its class, its instance, the
// application object handed to OnStartup, and what OnStartup answered.
using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace Host
{
    internal class AddIn
    {
        internal Type Type;
        internal object Instance;
        internal UIControlledApplication UIApplication;
        internal ControlledApplication Application;
        internal string Result;

        internal bool Started => Instance != null && Result == "Succeeded";
    }
}

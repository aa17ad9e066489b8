// Stand-in for the visual-programming host's add-in in the CAD host (DynamoRevitApp): started by the
// host, it keeps the UI-controlled application that other add-ins reach through it.
using Autodesk.Revit.UI;

namespace Dynamo.Applications
{
    public class DynamoRevitApp : IExternalApplication
    {
        public static UIControlledApplication UIControlledApplication { get; private set; }

        public Result OnStartup(UIControlledApplication application)
        {
            UIControlledApplication = application;
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            DynamoRevit.RevitDynamoModel?.ShutDown();
            return Result.Succeeded;
        }
    }
}

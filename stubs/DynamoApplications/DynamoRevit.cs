// Stand-in for the visual-programming host's start in the CAD host (DynamoRevit): starts its model
// with or without UI ("dynShowUI"), or shuts a running model down and starts it anew
// ("dynModelShutDown"); the running model and view model are kept for the host's other add-ins.
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Dynamo.Core;
using Dynamo.Models;
using Dynamo.ViewModels;

namespace Dynamo.Applications
{
    public class DynamoRevit
    {
        public static DynamoModel RevitDynamoModel { get; private set; }

        public static DynamoViewModel RevitDynamoViewModel { get; private set; }

        /// <summary>The host's UI application the model was last started from.</summary>
        internal static UIApplication UIApplication { get; private set; }

        public Result ExecuteCommand(DynamoRevitCommandData commandData)
        {
            if (commandData == null)
                return Result.Failed;
            IDictionary<string, string> journal = commandData.JournalData ?? new Dictionary<string, string>();
            bool showUI = !(journal.TryGetValue("dynShowUI", out string show) && show == "false");
            bool restart = journal.TryGetValue("dynModelShutDown", out string shutDown) && shutDown == "true";
            UIApplication = commandData.Application;

            DynamoModel running = RevitDynamoModel;
            if (running != null && running.State != DynamoModel.DynamoModelState.NotStarted)
            {
                if (!restart)
                {
                    if (showUI && RevitDynamoViewModel == null)
                    {
                        RevitDynamoViewModel = new DynamoViewModel(running);
                        running.State = DynamoModel.DynamoModelState.StartedUI;
                    }
                    return Result.Succeeded;
                }
                running.ShutDown();
                RevitDynamoViewModel = null;
            }
            RevitDynamoModel = new DynamoModel(new PathManager(), showUI);
            if (showUI)
                RevitDynamoViewModel = new DynamoViewModel(RevitDynamoModel);
            Console.WriteLine("visual-programming model " + (restart ? "restarted " : "started ") + (showUI ? "with UI" : "without UI"));
            return Result.Succeeded;
        }
    }
}

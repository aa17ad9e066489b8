// Stand-in for the visual-programming host's start data in the CAD host: the host's UI application and
// the journal keys that steer the start (dynShowUI, dynModelShutDown).
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace Dynamo.Applications
{
    public class DynamoRevitCommandData
    {
        public UIApplication Application { get; set; }

        public IDictionary<string, string> JournalData { get; set; }
    }
}

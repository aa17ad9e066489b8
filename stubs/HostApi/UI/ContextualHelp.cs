// Stand-in for the host's ContextualHelp.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public partial class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpType = helpType; HelpPath = helpPath; }
        public ContextualHelpType HelpType { get; set; }
        public string HelpPath { get; set; }
    }
}

// Stand-in for the host's help launch: the stand-in host has no help browser; the request is journaled.
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public partial class ContextualHelp
    {
        public void Launch() => HostJournal.Write("Help: " + HelpType + " " + HelpPath);
    }
}

// Stand-in for the host's view-activation event proxies: the views before and after.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Proxy.UI.Events
{
    public partial class ViewActivatedEventArgsProxy
    {
        public View PreviousActiveView { get; set; }
        public View CurrentActiveView { get; set; }
    }

    public partial class ViewActivatingEventArgsProxy
    {
        public View CurrentActiveView { get; set; }
        public View NewActiveView { get; set; }
    }

    public partial class IdlingEventArgsProxy
    {
        public bool RaiseWithoutDelay { get; set; }
    }
}

// Stand-in for the host's IExternalDBApplication: an add-in the host starts without UI.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public interface IExternalDBApplication
    {
        ExternalDBApplicationResult OnStartup(ControlledApplication application);
        ExternalDBApplicationResult OnShutdown(ControlledApplication application);
    }
}

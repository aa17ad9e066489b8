// Stand-in for the host's IExternalApplication: an add-in the host starts with its UI.
namespace Autodesk.Revit.UI
{
    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }
}

// Stand-in for the browser utilities' external-event worker: a job a page asks for, run by the host
// when it is idle.
using Autodesk.Revit.UI;

namespace CEFRevitUtils.APIHandlers
{
    public interface IExternalEventWorker
    {
        void Execute(UIApplication revitApp);
        string GetName();
    }
}

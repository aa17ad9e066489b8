// Stand-in for the host's external-data manager (the link manager's host side): it reaches the
// active servers of the external-data-manager service through the host's server proxy, asks them
// for their commands and rows, and runs a command or a cell change in a transaction of its own.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.HostStandIn
{
    public static class ExternalDataManagerHost
    {
        public static IList<IExternalDataManagerServer> GetActiveServers()
        {
            IExternalDataManagerServerInterfaceWrapperCreator.create();
            ExternalService service = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataManagerService);
            return service.GetActiveServerIds().Select(id => (IExternalDataManagerServer)new IExternalDataManagerServerProxy(
                new IExternalDataManagerServerNativeWrapper(MapOfManagedWrapperCreators.Wrap(service.GetServer(id))))).ToList();
        }

        public static void RunCommand(IExternalDataManagerServer server, Document document, string commandName, IList<Entity> rows) =>
            InTransaction(document, commandName, () => server.OnCommand(document, commandName, rows));

        public static void ChangeCell(IExternalDataManagerServer server, Document document, string rowId, string columnId, string newValue) =>
            InTransaction(document, columnId, () => server.OnCellDataChanged(document, rowId, columnId, newValue));

        private static void InTransaction(Document document, string name, System.Action action)
        {
            using (var t = new Transaction(document, name))
            {
                t.Start();
                action();
                t.Commit();
            }
        }
    }
}

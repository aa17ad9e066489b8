using Autodesk.CoordinationModelDB;
using Autodesk.CoordinationModelUI.Properties;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace Autodesk.CoordinationModelUI
{
  /// <summary>
  /// Registers the coordination-model servers at start-up: the data type server with the host's
  /// external data type service, and the link manager's provider with the external data manager.
  /// </summary>
  public class CoordinationModelUIApplication : IExternalApplication
  {
    /// <summary>The servers stay registered for the host's session, so a second start adds none.</summary>
    public Result OnStartup(UIControlledApplication application)
    {
      Register(ExternalServices.BuiltInExternalServices.ExternalDataTypeService, BIM360ExternalDataTypeServer.GetBIM360ExternalDataTypeServer());
      Register(ExternalServices.BuiltInExternalServices.ExternalDataManagerService, new CoordinationModelDataProvider());
      return Result.Succeeded;
    }

    private static void Register(ExternalServiceId serviceId, IExternalServer server)
    {
      ExternalService service = ExternalServiceRegistry.GetService(serviceId);
      if (!service.IsRegisteredServerId(server.GetServerId(), null))
        service.AddServer(server);
    }

    public Result OnShutdown(UIControlledApplication application)
    {
      return Result.Succeeded;
    }

    internal static void UpdateAllViews(Document document)
    {
      new UIDocument(document).RefreshActiveView();
    }

    internal static void ShowAuthenticationErrorDialog()
    {
      TaskDialog.Show(Resources.String_ErrorDialogTitle, Resources.String_SignInRequiredMessage);
    }
  }
}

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
    private readonly CoordinationModelDataProvider m_provider = new CoordinationModelDataProvider();

    public Result OnStartup(UIControlledApplication application)
    {
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataTypeService)
        .AddServer(BIM360ExternalDataTypeServer.GetBIM360ExternalDataTypeServer());
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataManagerService).AddServer(m_provider);
      return Result.Succeeded;
    }

    public Result OnShutdown(UIControlledApplication application)
    {
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataManagerService).RemoveServer(m_provider.GetServerId());
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataTypeService).RemoveServer(BIM360ExternalDataTypeServer.Id);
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

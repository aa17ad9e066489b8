/*
 * At start-up this registers an updater that runs on any change to Rebar elements. It also adds a
 * geometry augmentation server and a custom schedule field server to the host's built-in external
 * services. Shutdown does nothing.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using System;

namespace BendingDetails
{
  /// <summary>
  /// Registers the bending detail updater (triggered by changes of bars) and the two servers with
  /// the host at start-up.
  /// </summary>
  public class BendingDetailsApplication : IExternalDBApplication
  {
    private static readonly AddInId AddinId = new AddInId(new Guid("3f0a6c52-8d1e-4b7a-9c2d-6e4f1a8b5d73"));

    public ExternalDBApplicationResult OnStartup(ControlledApplication application)
    {
      // The constructor returns the UpdaterId through an out parameter, which the trigger below
      // needs.
      var updater = new BendingDetailUpdater(AddinId, out UpdaterId updaterId);
      // The second argument marks the updater as optional. Registration must come before
      // AddTrigger, which refers to the updater's id.
      UpdaterRegistry.RegisterUpdater(updater, true);
      UpdaterRegistry.AddTrigger(updaterId, new ElementClassFilter(typeof(Rebar)), ChangeType.GetChangeTypeAny());
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.GeometryAugmentationService).AddServer(new BendingDetailGeometryAugmentationServer());
      ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.CustomFieldService).AddServer(new BendDetailScheduleFieldServer());
      return ExternalDBApplicationResult.Succeeded;
    }

    public ExternalDBApplicationResult OnShutdown(ControlledApplication application)
    {
      return ExternalDBApplicationResult.Succeeded;
    }
  }
}

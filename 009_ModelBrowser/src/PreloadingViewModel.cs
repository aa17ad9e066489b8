/*
 * Reads the subscription flag and, when the active cloud server supports collaboration, starts an
 * asynchronous check for BIM 360 accounts.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Collaborate;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.ApplicationServices;

namespace ModelBrowser
{
    public class PreloadingViewModel
    {
        public bool HasSubscription { get; private set; }
        /// <summary>
        /// Stays null when the cloud service is not a SingleServerService or its active server
        /// lacks ICollaborateInterface, so callers must check before subscribing.
        /// </summary>
        public NotifyTaskCompletion<bool> HasBIM360Entitlement { get; private set; }

        public PreloadingViewModel()
        {
            HasSubscription = Application.IsOnSubscription();
            ExternalServiceId serviceId = ExternalServices.BuiltInExternalServices.CloudExternalService;

            SingleServerService service = ExternalServiceRegistry.GetService(serviceId) as SingleServerService;
            if (service != null)
            {
                // Only the currently active server is queried.
                IExternalServer serverInterface = service.GetServer(service.GetActiveServerId());
                ICollaborateInterface collaborateInterface = serverInterface as ICollaborateInterface;
                if (collaborateInterface != null)
                {
                    HasBIM360Entitlement = new NotifyTaskCompletion<bool>(collaborateInterface.HasBIM360AccountsAsync());
                }  
            }
        }
    }
}

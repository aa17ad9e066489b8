// Stand-in for the browser utilities' sign-in workflow for cloud work: a signed-in user goes on; anyone
// else is told to sign in and the workflow stops (the stand-in's sign-in service signs nobody in).
using Autodesk.Revit;
using Autodesk.Revit.UI;

namespace CEFRevitUtils
{
    public static class AuthWorkflows
    {
        public static bool HandleSSOForCloudWorkflow()
        {
            AdWebServicesBase services = AdWebServicesBase.GetInstance();
            if (services != null && services.IsLoggedIn() && !services.IsLoginExpired())
                return true;
            AdWebServicesBaseUI.GetInstance().Login();
            if (services != null && services.IsLoggedIn() && !services.IsLoginExpired())
                return true;
            var dialog = new TaskDialog("Sign In") { TitleAutoPrefix = false, MainInstruction = "You must sign in to work with cloud models." };
            dialog.Show();
            return false;
        }
    }
}

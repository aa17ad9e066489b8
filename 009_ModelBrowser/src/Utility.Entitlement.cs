using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using ModelBrowser.Properties;

namespace ModelBrowser
{
    public partial class Utility
    {
        /// <summary>
        /// The subscription and entitlement check before a save as cloud model: the product must be
        /// on subscription, the user entitled to cloud models (to cloud worksharing for a workshared
        /// model or the collaborate workflow) and have an account of the document service. Otherwise
        /// the user is told what is missing and false is returned.
        /// </summary>
        public static bool HandleSubAndEntilementForSaveasCloudModelCommand(IntPtr ownerWindow, ProductType productType,
            bool isWorkshared, bool hasSubscription, bool hasBim360Account)
        {
            TaskDialog dialog = new TaskDialog(Resources.String_Revit_SaveAsCloudModelDialogTitle);
            dialog.TitleAutoPrefix = false;
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;

            if (!hasSubscription)
            {
                dialog.MainInstruction = Resources.String_Revit_SaveAsCloudModelSwitchToSubscription;
                dialog.MainContent = Resources.String_Revit_SaveAsCloudModelSwitchToSubscriptionInfo;
                dialog.Show();
                return false;
            }

            bool entitled;
            try
            {
                entitled = isWorkshared ? HasWorksharedCloudModelEntitlement(true) : HasCloudModelEntitlement(true);
            }
            catch (Exception ex)
            {
                UIFrameworkServices.JournalService.outputComment("The cloud model entitlement could not be read: " + ex.Message);
                entitled = false;
            }

            if (entitled && hasBim360Account)
            {
                return true;
            }

            if (!entitled)
            {
                dialog.MainInstruction = isWorkshared
                    ? (hasBim360Account ? Resources.String_NoEntitleContent_C4R : Resources.String_NoEntitleContent_C4RAndBIM360)
                    : (hasBim360Account ? Resources.String_NoEntitleContent_CMFR : Resources.String_NoEntitleContent_CMFRAndBIM360);
                dialog.MainContent = Resources.String_NoEntitleMsg_ContactAdmin;
            }
            else
            {
                dialog.MainInstruction = Resources.String_NoEntitleContent_BIM360;
                dialog.MainContent = Resources.String_NoEntitleMsg_ContactBIM360Admin;
            }

            dialog.Show();
            return false;
        }
    }
}

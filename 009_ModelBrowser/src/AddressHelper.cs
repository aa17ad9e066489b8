using Autodesk.RevitApplicationHome.Utilities;
using System.IO;

namespace ModelBrowser
{
    /// <summary>
    /// Add tool methods for redirecting the browser url for the new Revit Home modernized by ExoWeb Stack.
    /// </summary>
    internal static class AddressHelper
    {
        /// <summary>
        /// The result always ends in a separator, so page names can be appended directly. It is the
        /// bundled resource folder beside the assembly, or the local development server when the
        /// debug mode is set.
        /// </summary>
        public static string GetBaseUrl()
        {
            bool useLocalServer = IsLocalServerEnabled();
            if (!useLocalServer)
            {
                return Path.Combine(Utility.GetAssemblyFolder(), "resource\\");
            }
            return "http://localhost:3000/";
        }

        /// <summary>
        /// Get current toggle of old and new Revit Homes.
        /// </summary>
        /// <returns>The local address of the toggle.</returns>
        public static string GetHomePageUrl()
        {
            string baseUrl = GetBaseUrl();
            bool enableUDA = IsUDAEnabled();
            if (!enableUDA)
            {
                return baseUrl + "index.html";
            }
            else
            {
                return baseUrl + "udabrowser.html";
            }
        }

        private static bool IsUDAEnabled()
        {
            // Only the exact value 1 selects the UDA page. A missing entry or any other value
            // gives index.html.
            return Autodesk.Revit.ApplicationServices.Application.ReadRevitIniInteger("Misc", "UseUDAHomeAsDefault", 0) == 1;
        }

        private static bool IsLocalServerEnabled() 
        {
            return Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("EnableHomeLocalServer");
        }

        /// <summary>
        /// Setup the toggle value in ini.
        /// </summary>
        public static void ToggleUDAOption() 
        {
            // Flips the stored value: 1 becomes 0, and anything else, including a missing entry,
            // becomes 1. The change shows on the next GetHomePageUrl call.
            bool enable = IsUDAEnabled();
            string newSetting = enable ? "0" : "1";

            Autodesk.Revit.ApplicationServices.Application.WriteRevitIniString("Misc", "UseUDAHomeAsDefault", newSetting);
        }
    }
}

// The link manager's strings (Resources.resx beside this file).
namespace Autodesk.CoordinationModelUI.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Autodesk.CoordinationModelUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_AbsolutePathTypeText
        {
            get { return ResourceManager.GetString("String_AbsolutePathTypeText", resourceCulture); }
        }

        internal static string String_ErrorDialogTitle
        {
            get { return ResourceManager.GetString("String_ErrorDialogTitle", resourceCulture); }
        }

        internal static string String_FailedToOpenErrorMessagePart1
        {
            get { return ResourceManager.GetString("String_FailedToOpenErrorMessagePart1", resourceCulture); }
        }

        internal static string String_FailedToOpenErrorMessagePart2
        {
            get { return ResourceManager.GetString("String_FailedToOpenErrorMessagePart2", resourceCulture); }
        }

        internal static string String_LinkStatusErrorOpening
        {
            get { return ResourceManager.GetString("String_LinkStatusErrorOpening", resourceCulture); }
        }

        internal static string String_LinkStatusLoaded
        {
            get { return ResourceManager.GetString("String_LinkStatusLoaded", resourceCulture); }
        }

        internal static string String_LinkStatusNotFound
        {
            get { return ResourceManager.GetString("String_LinkStatusNotFound", resourceCulture); }
        }

        internal static string String_LinkStatusUnloaded
        {
            get { return ResourceManager.GetString("String_LinkStatusUnloaded", resourceCulture); }
        }

        internal static string String_LinksManagementWindowTitle
        {
            get { return ResourceManager.GetString("String_LinksManagementWindowTitle", resourceCulture); }
        }

        internal static string String_NavisworksFileFilter
        {
            get { return ResourceManager.GetString("String_NavisworksFileFilter", resourceCulture); }
        }

        internal static string String_OriginToOriginPositioningText
        {
            get { return ResourceManager.GetString("String_OriginToOriginPositioningText", resourceCulture); }
        }

        internal static string String_PlaceInstanceCommand
        {
            get { return ResourceManager.GetString("String_PlaceInstanceCommand", resourceCulture); }
        }

        internal static string String_RelativePathTypeText
        {
            get { return ResourceManager.GetString("String_RelativePathTypeText", resourceCulture); }
        }

        internal static string String_ReloadCommand
        {
            get { return ResourceManager.GetString("String_ReloadCommand", resourceCulture); }
        }

        internal static string String_ReloadFromCommand
        {
            get { return ResourceManager.GetString("String_ReloadFromCommand", resourceCulture); }
        }

        internal static string String_RemoveCommand
        {
            get { return ResourceManager.GetString("String_RemoveCommand", resourceCulture); }
        }

        internal static string String_SharedPositioningText
        {
            get { return ResourceManager.GetString("String_SharedPositioningText", resourceCulture); }
        }

        internal static string String_UnloadCommand
        {
            get { return ResourceManager.GetString("String_UnloadCommand", resourceCulture); }
        }

        internal static string String_SignInRequiredMessage
        {
            get { return ResourceManager.GetString("String_SignInRequiredMessage", resourceCulture); }
        }
    }
}

// Strongly typed access to the part's string resources (Resources.resx).
namespace BendingDetails.Properties {
    using System.Globalization;
    using System.Resources;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BendingDetails.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string string_Bending_Detail_field_name {
            get { return ResourceManager.GetString("string_Bending_Detail_field_name", resourceCulture); }
        }

        internal static string string_Bending_Detail_field_tooltip {
            get { return ResourceManager.GetString("string_Bending_Detail_field_tooltip", resourceCulture); }
        }

        internal static string string_external_server_bend_schedule_description {
            get { return ResourceManager.GetString("string_external_server_bend_schedule_description", resourceCulture); }
        }

        internal static string string_external_server_bend_schedule_name {
            get { return ResourceManager.GetString("string_external_server_bend_schedule_name", resourceCulture); }
        }

        internal static string string_Bending_Detail_name {
            get { return ResourceManager.GetString("string_Bending_Detail_name", resourceCulture); }
        }

        internal static string string_external_server_bend_description {
            get { return ResourceManager.GetString("string_external_server_bend_description", resourceCulture); }
        }

        internal static string string_Bending_Detail_updater_GetAdditionalInformation {
            get { return ResourceManager.GetString("string_Bending_Detail_updater_GetAdditionalInformation", resourceCulture); }
        }

        internal static string string_Bending_Detail_updater_Name {
            get { return ResourceManager.GetString("string_Bending_Detail_updater_Name", resourceCulture); }
        }
    }
}

// Strongly typed access to the part's string resources (Resources.resx).
namespace BendingDetailsUI.Properties {
    using System.Globalization;
    using System.Resources;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BendingDetailsUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string StringAngleMeasurementInside {
            get { return ResourceManager.GetString("StringAngleMeasurementInside", resourceCulture); }
        }

        internal static string StringAngleMeasurementOutside {
            get { return ResourceManager.GetString("StringAngleMeasurementOutside", resourceCulture); }
        }

        internal static string StringRepresentationOffset {
            get { return ResourceManager.GetString("StringRepresentationOffset", resourceCulture); }
        }

        internal static string StringRepresentationStandard {
            get { return ResourceManager.GetString("StringRepresentationStandard", resourceCulture); }
        }

        internal static string StringRepresentationUnfold {
            get { return ResourceManager.GetString("StringRepresentationUnfold", resourceCulture); }
        }

        internal static string String_Dim_Text_Pos_Default {
            get { return ResourceManager.GetString("String_Dim_Text_Pos_Default", resourceCulture); }
        }

        internal static string String_Dim_Text_Pos_Outside {
            get { return ResourceManager.GetString("String_Dim_Text_Pos_Outside", resourceCulture); }
        }

        internal static string string_3dbars_isometric {
            get { return ResourceManager.GetString("string_3dbars_isometric", resourceCulture); }
        }

        internal static string string_3dbars_plan {
            get { return ResourceManager.GetString("string_3dbars_plan", resourceCulture); }
        }

        internal static string string_all_angles {
            get { return ResourceManager.GetString("string_all_angles", resourceCulture); }
        }

        internal static string string_angles_dif90degres {
            get { return ResourceManager.GetString("string_angles_dif90degres", resourceCulture); }
        }

        internal static string string_calculate_min_max {
            get { return ResourceManager.GetString("string_calculate_min_max", resourceCulture); }
        }

        internal static string string_diameter_dimension {
            get { return ResourceManager.GetString("string_diameter_dimension", resourceCulture); }
        }

        internal static string string_dimension {
            get { return ResourceManager.GetString("string_dimension", resourceCulture); }
        }

        internal static string string_multiple_values_indication {
            get { return ResourceManager.GetString("string_multiple_values_indication", resourceCulture); }
        }

        internal static string string_parameters_name {
            get { return ResourceManager.GetString("string_parameters_name", resourceCulture); }
        }

        internal static string string_paramters_values {
            get { return ResourceManager.GetString("string_paramters_values", resourceCulture); }
        }

        internal static string string_radial_dim {
            get { return ResourceManager.GetString("string_radial_dim", resourceCulture); }
        }

        internal static string string_text {
            get { return ResourceManager.GetString("string_text", resourceCulture); }
        }
    }
}

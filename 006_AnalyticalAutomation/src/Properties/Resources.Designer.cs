// The part's string resources (Resources.resx beside this file), in the shape the resource designer writes.
namespace AnalyticalAutomation.Properties {
    using System;

    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AnalyticalAutomation.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AnalyticalMemberAssociatedToAnotherType_NoUpdate {
            get {
                return ResourceManager.GetString("AnalyticalMemberAssociatedToAnotherType_NoUpdate", resourceCulture);
            }
        }

        internal static string AnalyticalMemberDoesntHaveSectionType {
            get {
                return ResourceManager.GetString("AnalyticalMemberDoesntHaveSectionType", resourceCulture);
            }
        }

        internal static string AnalyticalMemberOfStructuralColumnWithInvalidGeometry {
            get {
                return ResourceManager.GetString("AnalyticalMemberOfStructuralColumnWithInvalidGeometry", resourceCulture);
            }
        }

        internal static string AnalyticalMemberOfStructuralFramingWithInvalidGeometry {
            get {
                return ResourceManager.GetString("AnalyticalMemberOfStructuralFramingWithInvalidGeometry", resourceCulture);
            }
        }

        internal static string AnalyticalMemberPropertiesNotFullyGenerated {
            get {
                return ResourceManager.GetString("AnalyticalMemberPropertiesNotFullyGenerated", resourceCulture);
            }
        }

        internal static string AnalyticalPanelAssociatedToAnotherType_NoUpdate {
            get {
                return ResourceManager.GetString("AnalyticalPanelAssociatedToAnotherType_NoUpdate", resourceCulture);
            }
        }

        internal static string AnalyticalPanelGeometryNotSupported_EllipseArcsNotSupported {
            get {
                return ResourceManager.GetString("AnalyticalPanelGeometryNotSupported_EllipseArcsNotSupported", resourceCulture);
            }
        }

        internal static string AnalyticalPanelNotMatchingType {
            get {
                return ResourceManager.GetString("AnalyticalPanelNotMatchingType", resourceCulture);
            }
        }

        internal static string AnalyticalPanelOfFloorNotMathingType {
            get {
                return ResourceManager.GetString("AnalyticalPanelOfFloorNotMathingType", resourceCulture);
            }
        }

        internal static string AnalyticalPanelOfFloorWithInvalidGeometry {
            get {
                return ResourceManager.GetString("AnalyticalPanelOfFloorWithInvalidGeometry", resourceCulture);
            }
        }

        internal static string AnalyticalPanelOfWallNotMathingType {
            get {
                return ResourceManager.GetString("AnalyticalPanelOfWallNotMathingType", resourceCulture);
            }
        }

        internal static string AnalyticalPanelOfWallWithInvalidGeometry {
            get {
                return ResourceManager.GetString("AnalyticalPanelOfWallWithInvalidGeometry", resourceCulture);
            }
        }

        internal static string AnalyticalPanelOpeningsGeometryNotSupported_EllipseArcsNotSupported {
            get {
                return ResourceManager.GetString("AnalyticalPanelOpeningsGeometryNotSupported_EllipseArcsNotSupported", resourceCulture);
            }
        }

        internal static string CannotBeUsedInAFamilyProject {
            get {
                return ResourceManager.GetString("CannotBeUsedInAFamilyProject", resourceCulture);
            }
        }

        internal static string ElementActualLocationNotValid {
            get {
                return ResourceManager.GetString("ElementActualLocationNotValid", resourceCulture);
            }
        }

        internal static string ElementCategoryNotValid {
            get {
                return ResourceManager.GetString("ElementCategoryNotValid", resourceCulture);
            }
        }

        internal static string ElementHasNoActualLocation {
            get {
                return ResourceManager.GetString("ElementHasNoActualLocation", resourceCulture);
            }
        }

        internal static string ElementInPlaceModel {
            get {
                return ResourceManager.GetString("ElementInPlaceModel", resourceCulture);
            }
        }

        internal static string ElementMustBeAnalyticalMember {
            get {
                return ResourceManager.GetString("ElementMustBeAnalyticalMember", resourceCulture);
            }
        }

        internal static string ElementMustBeAnalyticalPanel {
            get {
                return ResourceManager.GetString("ElementMustBeAnalyticalPanel", resourceCulture);
            }
        }

        internal static string ElementNotValid {
            get {
                return ResourceManager.GetString("ElementNotValid", resourceCulture);
            }
        }

        internal static string R100 {
            get {
                return ResourceManager.GetString("R100", resourceCulture);
            }
        }

        internal static string R101 {
            get {
                return ResourceManager.GetString("R101", resourceCulture);
            }
        }

        internal static string R102 {
            get {
                return ResourceManager.GetString("R102", resourceCulture);
            }
        }

        internal static string R103 {
            get {
                return ResourceManager.GetString("R103", resourceCulture);
            }
        }

        internal static string R104 {
            get {
                return ResourceManager.GetString("R104", resourceCulture);
            }
        }

        internal static string R105 {
            get {
                return ResourceManager.GetString("R105", resourceCulture);
            }
        }

        internal static string R106 {
            get {
                return ResourceManager.GetString("R106", resourceCulture);
            }
        }

        internal static string R107 {
            get {
                return ResourceManager.GetString("R107", resourceCulture);
            }
        }

        internal static string R108 {
            get {
                return ResourceManager.GetString("R108", resourceCulture);
            }
        }

        internal static string R109 {
            get {
                return ResourceManager.GetString("R109", resourceCulture);
            }
        }

        internal static string R110 {
            get {
                return ResourceManager.GetString("R110", resourceCulture);
            }
        }

        internal static string R111 {
            get {
                return ResourceManager.GetString("R111", resourceCulture);
            }
        }

        internal static string R112 {
            get {
                return ResourceManager.GetString("R112", resourceCulture);
            }
        }

        internal static string R113 {
            get {
                return ResourceManager.GetString("R113", resourceCulture);
            }
        }

        internal static string R114 {
            get {
                return ResourceManager.GetString("R114", resourceCulture);
            }
        }

        internal static string R115 {
            get {
                return ResourceManager.GetString("R115", resourceCulture);
            }
        }

        internal static string R116 {
            get {
                return ResourceManager.GetString("R116", resourceCulture);
            }
        }

        internal static string R117 {
            get {
                return ResourceManager.GetString("R117", resourceCulture);
            }
        }

        internal static string R118 {
            get {
                return ResourceManager.GetString("R118", resourceCulture);
            }
        }

        internal static string R119 {
            get {
                return ResourceManager.GetString("R119", resourceCulture);
            }
        }

        internal static string R120 {
            get {
                return ResourceManager.GetString("R120", resourceCulture);
            }
        }

        internal static string R121 {
            get {
                return ResourceManager.GetString("R121", resourceCulture);
            }
        }

        internal static string R122 {
            get {
                return ResourceManager.GetString("R122", resourceCulture);
            }
        }

        internal static string R123 {
            get {
                return ResourceManager.GetString("R123", resourceCulture);
            }
        }

        internal static string R124 {
            get {
                return ResourceManager.GetString("R124", resourceCulture);
            }
        }

        internal static string R125 {
            get {
                return ResourceManager.GetString("R125", resourceCulture);
            }
        }

        internal static string R126 {
            get {
                return ResourceManager.GetString("R126", resourceCulture);
            }
        }

        internal static string R127 {
            get {
                return ResourceManager.GetString("R127", resourceCulture);
            }
        }

        internal static string R128 {
            get {
                return ResourceManager.GetString("R128", resourceCulture);
            }
        }

        internal static string SurfacesContainingEllipseArcsNotSupported {
            get {
                return ResourceManager.GetString("SurfacesContainingEllipseArcsNotSupported", resourceCulture);
            }
        }
    }
}

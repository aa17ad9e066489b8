/*
 * Gives typed, read-only access to the dialog's localized strings and bitmaps. Every property
 * looks up its key through one shared ResourceManager, which is created on first use from this
 * assembly's embedded resources. Because no culture is passed, the current UI culture chooses the
 * language at each read, falling back to the neutral resources. A key that is absent from every
 * culture searched yields null.
 */
namespace RunEnergySimulationLib {
    
    
    /// <summary>
    /// The dialog's strings and images, read from RunEnergySimulationResource.resx.
    /// </summary>
    internal class RunEnergySimulationResource {
        
        /// <summary>
        /// Holds the cached manager, which stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The base name must equal the embedded resource's full name, namespace plus file
                // name, or lookups throw MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RunEnergySimulationLib.RunEnergySimulationResource", typeof(RunEnergySimulationResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CancelButtonText {
            get {
                // Reads the string again on each access, so a change to the UI culture takes
                // effect at the next read.
                return ResourceManager.GetString("CancelButtonText");
            }
        }
        
        internal static string ContinueButtonText {
            get {
                return ResourceManager.GetString("ContinueButtonText");
            }
        }
        
        /// <summary>
        /// The title and the text of each name tooltip are separate keys, so each can be translated
        /// on its own.
        /// </summary>
        internal static string ExistingNameTooltipTitle {
            get {
                return ResourceManager.GetString("ExistingNameTooltipTitle");
            }
        }
        
        internal static string ExistingProjectRadioButtonText {
            get {
                return ResourceManager.GetString("ExistingProjectRadioButtonText");
            }
        }
        
        internal static string GeneralTabTitle {
            get {
                return ResourceManager.GetString("GeneralTabTitle");
            }
        }
        
        internal static string InvalidNameTooltipText {
            get {
                return ResourceManager.GetString("InvalidNameTooltipText");
            }
        }
        
        internal static string InvalidNameTooltipTitle {
            get {
                return ResourceManager.GetString("InvalidNameTooltipTitle");
            }
        }
        
        internal static string NewProjectRadioButtonText {
            get {
                return ResourceManager.GetString("NewProjectRadioButtonText");
            }
        }
        
        internal static string OptionsTabTitle {
            get {
                return ResourceManager.GetString("OptionsTabTitle");
            }
        }
        
        /// <summary>
        /// Each label, title and tooltip is a separate key, so translators can change any one
        /// without affecting the others.
        /// </summary>
        internal static string ProjectNameLabelText {
            get {
                return ResourceManager.GetString("ProjectNameLabelText");
            }
        }
        
        internal static string ReloadExistingProjectsToolTipText {
            get {
                return ResourceManager.GetString("ReloadExistingProjectsToolTipText");
            }
        }
        
        internal static string ReloadingExistingProjectsToolTipText {
            get {
                return ResourceManager.GetString("ReloadingExistingProjectsToolTipText");
            }
        }
        
        internal static string RunNameGroupBoxLabel {
            get {
                return ResourceManager.GetString("RunNameGroupBoxLabel");
            }
        }
        
        internal static string SelectExistingItemText {
            get {
                return ResourceManager.GetString("SelectExistingItemText");
            }
        }
        
        /// <summary>
        /// Localized text is read the same way as the button captions above.
        /// </summary>
        internal static string SelectProjectDefaultUtilityRatesText {
            get {
                return ResourceManager.GetString("SelectProjectDefaultUtilityRatesText");
            }
        }
        
        internal static string UpdateRevitModelCheckBoxText {
            get {
                return ResourceManager.GetString("UpdateRevitModelCheckBoxText");
            }
        }
        
        internal static string UtilityDataWeatherPeriodGroupBoxTitle {
            get {
                return ResourceManager.GetString("UtilityDataWeatherPeriodGroupBoxTitle");
            }
        }
        
        internal static string WarningToolTipText {
            get {
                return ResourceManager.GetString("WarningToolTipText");
            }
        }
        
        /// <summary>
        /// This is the last string key; the properties after it return images instead of text.
        /// </summary>
        internal static string WronglyIndexedNameToolTipTitle {
            get {
                return ResourceManager.GetString("WronglyIndexedNameToolTipTitle");
            }
        }
        
        internal static global::System.Drawing.Bitmap update_16 {
            get {
                // GetObject returns the stored object, which the cast turns into a Bitmap; a key
                // holding any other type would throw InvalidCastException.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("update_16")));
            }
        }
        
        internal static global::System.Drawing.Bitmap update_animated_16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("update_animated_16")));
            }
        }
        
        /// <summary>
        /// A missing key returns null instead of throwing, because casting null to Bitmap succeeds.
        /// </summary>
        internal static global::System.Drawing.Bitmap warning_16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("warning_16")));
            }
        }
    }
}

namespace Autodesk.Revit.CEA.Properties {
    
    // The address of the analysis web service (this machine unless the .config file sets it); every
    // call in CEAUpdate sets the URL its caller passes.
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/CEAService.svc")]
        public string CEAUpdate_CEAUpdateService1_CEAService {
            get {
                return ((string)(this["CEAUpdate_CEAUpdateService1_CEAService"]));
            }
        }
    }
}

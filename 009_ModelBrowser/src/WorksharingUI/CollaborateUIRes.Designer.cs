namespace ModelBrowser.WorksharingUI {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CollaborateUIRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CollaborateUIRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {

                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ModelBrowser.WorksharingUI.CollaborateUIRes", typeof(CollaborateUIRes).Assembly);

                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
  
        public static string A360ProjectHelpResourceId {
            get {
                return ResourceManager.GetString("A360ProjectHelpResourceId", resourceCulture);
            }
        }

        public static string CollaborateCannotUseA360 {
            get {
                return ResourceManager.GetString("CollaborateCannotUseA360", resourceCulture);
            }
        }
        
        public static string CollaborateEnabledWorksharing {
            get {
                return ResourceManager.GetString("CollaborateEnabledWorksharing", resourceCulture);
            }
        }
        
        public static string CollaborateEnableWorksharingFailed {
            get {
                return ResourceManager.GetString("CollaborateEnableWorksharingFailed", resourceCulture);
            }
        }
        
        public static string CollaborateEntitlementErrorId {
            get {
                return ResourceManager.GetString("CollaborateEntitlementErrorId", resourceCulture);
            }
        }
        
        public static string CollaborateHelpResourceId {
            get {
                return ResourceManager.GetString("CollaborateHelpResourceId", resourceCulture);
            }
        }
        
        public static string CollaborateHowToAccessCloudCollab {
            get {
                return ResourceManager.GetString("CollaborateHowToAccessCloudCollab", resourceCulture);
            }
        }
        
        public static string CollaborateNoRevit360Access {
            get {
                return ResourceManager.GetString("CollaborateNoRevit360Access", resourceCulture);
            }
        }
        
        public static string CollaborateVerifyAutodeskAccount {
            get {
                return ResourceManager.GetString("CollaborateVerifyAutodeskAccount", resourceCulture);
            }
        }
        
        public static string CollaborateWindowTitle {
            get {
                return ResourceManager.GetString("CollaborateWindowTitle", resourceCulture);
            }
        }
        
        public static string CollaborationFailedMessage {
            get {
                return ResourceManager.GetString("CollaborationFailedMessage", resourceCulture);
            }
        }
        
        public static string CollaborationFailedTitle {
            get {
                return ResourceManager.GetString("CollaborationFailedTitle", resourceCulture);
            }
        }
        
        public static string DontSaveModelAndCancel {
            get {
                return ResourceManager.GetString("DontSaveModelAndCancel", resourceCulture);
            }
        }

        public static string InviteUsersHelp
        {
            get
            {
                return ResourceManager.GetString("InviteUsersHelp", resourceCulture);
            }
        }

        public static string ModelFileIsReadonlyMessage {
            get {
                return ResourceManager.GetString("ModelFileIsReadonlyMessage", resourceCulture);
            }
        }
        
        public static string ModelFileIsReadonlyTitle {
            get {
                return ResourceManager.GetString("ModelFileIsReadonlyTitle", resourceCulture);
            }
        }
        
        public static string ModelNotSavedMessage {
            get {
                return ResourceManager.GetString("ModelNotSavedMessage", resourceCulture);
            }
        }
        
        public static string ModelNotSavedTitle {
            get {
                return ResourceManager.GetString("ModelNotSavedTitle", resourceCulture);
            }
        }
        
        public static string OpenWindowTitle {
            get {
                return ResourceManager.GetString("OpenWindowTitle", resourceCulture);
            }
        }
        
        public static string OperationCouldNotBeCompleted {
            get {
                return ResourceManager.GetString("OperationCouldNotBeCompleted", resourceCulture);
            }
        }
        
        public static string SaveModelAndContinue {
            get {
                return ResourceManager.GetString("SaveModelAndContinue", resourceCulture);
            }
        }

        public static string TroubleShootingHelpResourceId {
            get {
                return ResourceManager.GetString("TroubleShootingHelpResourceId", resourceCulture);
            }
        }
        
        public static string worksetName {
            get {
                return ResourceManager.GetString("worksetName", resourceCulture);
            }
        }
        
        public static string worksetNameGridLevel {
            get {
                return ResourceManager.GetString("worksetNameGridLevel", resourceCulture);
            }
        }
    }
}

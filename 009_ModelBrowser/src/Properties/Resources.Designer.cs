namespace ModelBrowser.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {

                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ModelBrowser.Properties.Resources", typeof(Resources).Assembly);

                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string FileSaveDialogAlreadyOpenedDescription {
            get {
                return ResourceManager.GetString("FileSaveDialogAlreadyOpenedDescription", resourceCulture);
            }
        }

        internal static string FileSaveDialogAlreadyOpenedInstruction {
            get {
                return ResourceManager.GetString("FileSaveDialogAlreadyOpenedInstruction", resourceCulture);
            }
        }

        internal static string FileSaveDialogAlreadyOpenedTitle {
            get {
                return ResourceManager.GetString("FileSaveDialogAlreadyOpenedTitle", resourceCulture);
            }
        }

        internal static string FileSaveDialogRevit {
            get {
                return ResourceManager.GetString("FileSaveDialogRevit", resourceCulture);
            }
        }

        internal static string String_CloudModelInitiateFailure {
            get {
                return ResourceManager.GetString("String_CloudModelInitiateFailure", resourceCulture);
            }
        }

        internal static string String_CloudModelInitiateFailureMessage {
            get {
                return ResourceManager.GetString("String_CloudModelInitiateFailureMessage", resourceCulture);
            }
        }

        internal static string String_CloudModelInitiateSuccess {
            get {
                return ResourceManager.GetString("String_CloudModelInitiateSuccess", resourceCulture);
            }
        }

        internal static string String_CloudModelUploaded {
            get {
                return ResourceManager.GetString("String_CloudModelUploaded", resourceCulture);
            }
        }

        internal static string String_EnableWorksets {
            get {
                return ResourceManager.GetString("String_EnableWorksets", resourceCulture);
            }
        }

        internal static string String_EnableWorksharingHelpLinkResourceId {
            get {
                return ResourceManager.GetString("String_EnableWorksharingHelpLinkResourceId", resourceCulture);
            }
        }

        internal static string String_HowDoIAccessBIM360 {
            get {
                return ResourceManager.GetString("String_HowDoIAccessBIM360", resourceCulture);
            }
        }

        internal static string String_HowDoIAccessC4R {
            get {
                return ResourceManager.GetString("String_HowDoIAccessC4R", resourceCulture);
            }
        }

        internal static string String_HowDoIAccessCMforRevit {
            get {
                return ResourceManager.GetString("String_HowDoIAccessCMforRevit", resourceCulture);
            }
        }

        internal static string String_HowDoIAccessRevitCloudWorksharing {
            get {
                return ResourceManager.GetString("String_HowDoIAccessRevitCloudWorksharing", resourceCulture);
            }
        }

        internal static string String_HowDoISubToRevit {
            get {
                return ResourceManager.GetString("String_HowDoISubToRevit", resourceCulture);
            }
        }

        internal static string String_InviteUsersHelp {
            get {
                return ResourceManager.GetString("String_InviteUsersHelp", resourceCulture);
            }
        }

        internal static string String_NoC4REntitleContent {
            get {
                return ResourceManager.GetString("String_NoC4REntitleContent", resourceCulture);
            }
        }

        internal static string String_NoC4REntitleMsg_ContactAdmin {
            get {
                return ResourceManager.GetString("String_NoC4REntitleMsg_ContactAdmin", resourceCulture);
            }
        }

        internal static string String_NoEntitleContent_BIM360 {
            get {
                return ResourceManager.GetString("String_NoEntitleContent_BIM360", resourceCulture);
            }
        }

        internal static string String_NoEntitleContent_C4R {
            get {
                return ResourceManager.GetString("String_NoEntitleContent_C4R", resourceCulture);
            }
        }

        internal static string String_NoEntitleContent_C4RAndBIM360 {
            get {
                return ResourceManager.GetString("String_NoEntitleContent_C4RAndBIM360", resourceCulture);
            }
        }

        internal static string String_NoEntitleContent_CMFR {
            get {
                return ResourceManager.GetString("String_NoEntitleContent_CMFR", resourceCulture);
            }
        }

        internal static string String_NoEntitleContent_CMFRAndBIM360 {
            get {
                return ResourceManager.GetString("String_NoEntitleContent_CMFRAndBIM360", resourceCulture);
            }
        }

        internal static string String_NoEntitleMsg_ContactAccountAdmin {
            get {
                return ResourceManager.GetString("String_NoEntitleMsg_ContactAccountAdmin", resourceCulture);
            }
        }

        internal static string String_NoEntitleMsg_ContactAdmin {
            get {
                return ResourceManager.GetString("String_NoEntitleMsg_ContactAdmin", resourceCulture);
            }
        }

        internal static string String_NoEntitleMsg_ContactBIM360Admin {
            get {
                return ResourceManager.GetString("String_NoEntitleMsg_ContactBIM360Admin", resourceCulture);
            }
        }

        internal static string String_Revit_ANavFileNotFound {
            get {
                return ResourceManager.GetString("String_Revit_ANavFileNotFound", resourceCulture);
            }
        }

        internal static string String_Revit_AuditWarningMessage {
            get {
                return ResourceManager.GetString("String_Revit_AuditWarningMessage", resourceCulture);
            }
        }

        internal static string String_Revit_AuditWarningTitle {
            get {
                return ResourceManager.GetString("String_Revit_AuditWarningTitle", resourceCulture);
            }
        }

        internal static string String_Revit_CalculationInProgressTitle {
            get {
                return ResourceManager.GetString("String_Revit_CalculationInProgressTitle", resourceCulture);
            }
        }

        internal static string String_Revit_CannotOpenSelectedFile {
            get {
                return ResourceManager.GetString("String_Revit_CannotOpenSelectedFile", resourceCulture);
            }
        }

        internal static string String_Revit_CannotSaveAsCloudModelCalcInProgressContent {
            get {
                return ResourceManager.GetString("String_Revit_CannotSaveAsCloudModelCalcInProgressContent", resourceCulture);
            }
        }
        
        internal static string String_Revit_CannotSaveAsCloudModelCalcInProgressInstruction {
            get {
                return ResourceManager.GetString("String_Revit_CannotSaveAsCloudModelCalcInProgressInstruction", resourceCulture);
            }
        }
        
        internal static string String_Revit_CentralModelCorrupted_MainInstruction {
            get {
                return ResourceManager.GetString("String_Revit_CentralModelCorrupted_MainInstruction", resourceCulture);
            }
        }
        
        internal static string String_Revit_CentralModelCorrupted_Title {
            get {
                return ResourceManager.GetString("String_Revit_CentralModelCorrupted_Title", resourceCulture);
            }
        }
        
        internal static string String_Revit_CentralModelNotFound_Title {
            get {
                return ResourceManager.GetString("String_Revit_CentralModelNotFound_Title", resourceCulture);
            }
        }
        
        internal static string String_Revit_CloudModelInitiateFailureHelpMessage {
            get {
                return ResourceManager.GetString("String_Revit_CloudModelInitiateFailureHelpMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_CurrentLicenseStatus_MainContent {
            get {
                return ResourceManager.GetString("String_Revit_CurrentLicenseStatus_MainContent", resourceCulture);
            }
        }
        
        internal static string String_Revit_CurrentLicenseStatus_MainInstruction {
            get {
                return ResourceManager.GetString("String_Revit_CurrentLicenseStatus_MainInstruction", resourceCulture);
            }
        }
        
        internal static string String_Revit_CurrentLicenseStatusTitle {
            get {
                return ResourceManager.GetString("String_Revit_CurrentLicenseStatusTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_FailedToSaveAsCloudModelTitle {
            get {
                return ResourceManager.GetString("String_Revit_FailedToSaveAsCloudModelTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_FailedToSaveAsCloudModelTitlString_Revit_FailedToSaveAsLocalModelTitle {
            get {
                return ResourceManager.GetString("String_Revit_FailedToSaveAsCloudModelTitlString_Revit_FailedToSaveAsLocalModelTitle" +
                        "", resourceCulture);
            }
        }
        
        internal static string String_Revit_FailedToSaveLocalDuringInitiate {
            get {
                return ResourceManager.GetString("String_Revit_FailedToSaveLocalDuringInitiate", resourceCulture);
            }
        }
        
        internal static string String_Revit_FailedToSaveModelTitle {
            get {
                return ResourceManager.GetString("String_Revit_FailedToSaveModelTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_FileCouldNotBeFound {
            get {
                return ResourceManager.GetString("String_Revit_FileCouldNotBeFound", resourceCulture);
            }
        }
        
        internal static string String_Revit_FileNotSaved {
            get {
                return ResourceManager.GetString("String_Revit_FileNotSaved", resourceCulture);
            }
        }
        
        internal static string String_Revit_HowCanTheProblemBeResolved {
            get {
                return ResourceManager.GetString("String_Revit_HowCanTheProblemBeResolved", resourceCulture);
            }
        }
        
        internal static string String_Revit_InvalidFilePath {
            get {
                return ResourceManager.GetString("String_Revit_InvalidFilePath", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelDuplicatedMessage {
            get {
                return ResourceManager.GetString("String_Revit_ModelDuplicatedMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelinUseMainContent {
            get {
                return ResourceManager.GetString("String_Revit_ModelinUseMainContent", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelinUseMainInstruction {
            get {
                return ResourceManager.GetString("String_Revit_ModelinUseMainInstruction", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelinUseTitle {
            get {
                return ResourceManager.GetString("String_Revit_ModelinUseTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelNotSavedCommand1 {
            get {
                return ResourceManager.GetString("String_Revit_ModelNotSavedCommand1", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelNotSavedCommand2 {
            get {
                return ResourceManager.GetString("String_Revit_ModelNotSavedCommand2", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelNotSavedMessage {
            get {
                return ResourceManager.GetString("String_Revit_ModelNotSavedMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_ModelNotSavedTitle {
            get {
                return ResourceManager.GetString("String_Revit_ModelNotSavedTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_NamingConventionFailedMessage {
            get {
                return ResourceManager.GetString("String_Revit_NamingConventionFailedMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_NoAccessToProjectMessage {
            get {
                return ResourceManager.GetString("String_Revit_NoAccessToProjectMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_NoBIM360ConnectionMessage {
            get {
                return ResourceManager.GetString("String_Revit_NoBIM360ConnectionMessage", resourceCulture);
            }
        }
        
        internal static string String_Revit_OperationCouldNotBeCompletedContentText {
            get {
                return ResourceManager.GetString("String_Revit_OperationCouldNotBeCompletedContentText", resourceCulture);
            }
        }
        
        internal static string String_Revit_OperationCouldNotBeCompletedMainInstruction {
            get {
                return ResourceManager.GetString("String_Revit_OperationCouldNotBeCompletedMainInstruction", resourceCulture);
            }
        }
        
        internal static string String_Revit_OperationCouldNotBeCompletedTitle {
            get {
                return ResourceManager.GetString("String_Revit_OperationCouldNotBeCompletedTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_SaveAsCloudModelDialogTitle {
            get {
                return ResourceManager.GetString("String_Revit_SaveAsCloudModelDialogTitle", resourceCulture);
            }
        }
        
        internal static string String_Revit_SaveAsCloudModelSwitchToSubscription {
            get {
                return ResourceManager.GetString("String_Revit_SaveAsCloudModelSwitchToSubscription", resourceCulture);
            }
        }
        
        internal static string String_Revit_SaveAsCloudModelSwitchToSubscriptionHelp {
            get {
                return ResourceManager.GetString("String_Revit_SaveAsCloudModelSwitchToSubscriptionHelp", resourceCulture);
            }
        }
        
        internal static string String_Revit_SaveAsCloudModelSwitchToSubscriptionInfo {
            get {
                return ResourceManager.GetString("String_Revit_SaveAsCloudModelSwitchToSubscriptionInfo", resourceCulture);
            }
        }
        
        internal static string String_Revit_UnknownErrorOccurred {
            get {
                return ResourceManager.GetString("String_Revit_UnknownErrorOccurred", resourceCulture);
            }
        }
        
        internal static string String_Revit_WhatIsCloudModel {
            get {
                return ResourceManager.GetString("String_Revit_WhatIsCloudModel", resourceCulture);
            }
        }
        
        internal static string String_SingleUserCloudModelUploaded {
            get {
                return ResourceManager.GetString("String_SingleUserCloudModelUploaded", resourceCulture);
            }
        }
        
        internal static string String_SingleUserTroubleShootingResourceId {
            get {
                return ResourceManager.GetString("String_SingleUserTroubleShootingResourceId", resourceCulture);
            }
        }
    }
}

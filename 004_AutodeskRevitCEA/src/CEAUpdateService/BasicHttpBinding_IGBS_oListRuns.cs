#pragma warning disable 1591

namespace Autodesk.Revit.CEA.CEAUpdateService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oListRuns", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oListRuns : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oListRunsOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oListRuns() {
            this.Url = global::Autodesk.Revit.CEA.Properties.Settings.Default.CEAUpdate_CEAUpdateService1_CEAService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GBS_oListRunsCompletedEventHandler GBS_oListRunsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oListRuns/GBS_oListRuns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GBS_oListRuns([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, int projectId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool projectIdSpecified) {
            object[] results = this.Invoke("GBS_oListRuns", new object[] {
                        accessToken,
                        projectId,
                        projectIdSpecified});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GBS_oListRunsAsync(string accessToken, int projectId, bool projectIdSpecified) {
            this.GBS_oListRunsAsync(accessToken, projectId, projectIdSpecified, null);
        }
        
        /// <remarks/>
        public void GBS_oListRunsAsync(string accessToken, int projectId, bool projectIdSpecified, object userState) {
            if ((this.GBS_oListRunsOperationCompleted == null)) {
                this.GBS_oListRunsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oListRunsOperationCompleted);
            }
            this.InvokeAsync("GBS_oListRuns", new object[] {
                        accessToken,
                        projectId,
                        projectIdSpecified}, this.GBS_oListRunsOperationCompleted, userState);
        }
        
        private void OnGBS_oListRunsOperationCompleted(object arg) {
            if ((this.GBS_oListRunsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oListRunsCompleted(this, new GBS_oListRunsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591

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
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oNewRun", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oNewRun : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oNewRunOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oNewRun() {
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
        public event GBS_oNewRunCompletedEventHandler GBS_oNewRunCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oNewRun/GBS_oNewRun", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GBS_oNewRun([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string title, int projectId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool projectIdSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string zegbXML, ref int runID, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool runIDSpecified) {
            object[] results = this.Invoke("GBS_oNewRun", new object[] {
                        accessToken,
                        title,
                        projectId,
                        projectIdSpecified,
                        zegbXML,
                        runID,
                        runIDSpecified});
            runID = ((int)(results[1]));
            runIDSpecified = ((bool)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GBS_oNewRunAsync(string accessToken, string title, int projectId, bool projectIdSpecified, string zegbXML, int runID, bool runIDSpecified) {
            this.GBS_oNewRunAsync(accessToken, title, projectId, projectIdSpecified, zegbXML, runID, runIDSpecified, null);
        }
        
        /// <remarks/>
        public void GBS_oNewRunAsync(string accessToken, string title, int projectId, bool projectIdSpecified, string zegbXML, int runID, bool runIDSpecified, object userState) {
            if ((this.GBS_oNewRunOperationCompleted == null)) {
                this.GBS_oNewRunOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oNewRunOperationCompleted);
            }
            this.InvokeAsync("GBS_oNewRun", new object[] {
                        accessToken,
                        title,
                        projectId,
                        projectIdSpecified,
                        zegbXML,
                        runID,
                        runIDSpecified}, this.GBS_oNewRunOperationCompleted, userState);
        }
        
        private void OnGBS_oNewRunOperationCompleted(object arg) {
            if ((this.GBS_oNewRunCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oNewRunCompleted(this, new GBS_oNewRunCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

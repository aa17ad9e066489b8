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
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oCreateProject", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oCreateProject : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oCreateProjectOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oCreateProject() {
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
        public event GBS_oCreateProjectCompletedEventHandler GBS_oCreateProjectCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oCreateProject([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Title, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Demo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string BuildingTypeID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ScheduleID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Latitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Longitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ProjLicense, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string WeatherID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string WeatherYear, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ElecCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string FuelCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string CultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, out int GBS_oCreateProjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GBS_oCreateProjectResultSpecified) {
            object[] results = this.Invoke("GBS_oCreateProject", new object[] {
                        accessToken,
                        Title,
                        Demo,
                        BuildingTypeID,
                        ScheduleID,
                        Latitude,
                        Longitude,
                        ProjLicense,
                        WeatherID,
                        WeatherYear,
                        ElecCost,
                        FuelCost,
                        CultureInfo,
                        errorInfo});
            errorInfo = ((string)(results[0]));
            GBS_oCreateProjectResult = ((int)(results[1]));
            GBS_oCreateProjectResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public void GBS_oCreateProjectAsync(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, string errorInfo) {
            this.GBS_oCreateProjectAsync(accessToken, Title, Demo, BuildingTypeID, ScheduleID, Latitude, Longitude, ProjLicense, WeatherID, WeatherYear, ElecCost, FuelCost, CultureInfo, errorInfo, null);
        }
        
        /// <remarks/>
        public void GBS_oCreateProjectAsync(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, object userState) {
            if ((this.GBS_oCreateProjectOperationCompleted == null)) {
                this.GBS_oCreateProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oCreateProjectOperationCompleted);
            }
            this.InvokeAsync("GBS_oCreateProject", new object[] {
                        accessToken,
                        Title,
                        Demo,
                        BuildingTypeID,
                        ScheduleID,
                        Latitude,
                        Longitude,
                        ProjLicense,
                        WeatherID,
                        WeatherYear,
                        ElecCost,
                        FuelCost,
                        CultureInfo,
                        errorInfo}, this.GBS_oCreateProjectOperationCompleted, userState);
        }
        
        private void OnGBS_oCreateProjectOperationCompleted(object arg) {
            if ((this.GBS_oCreateProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oCreateProjectCompleted(this, new GBS_oCreateProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

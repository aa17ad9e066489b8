/*
 * Warning 1591 (missing XML comment on a public member) is turned off here and restored at the
 * end. This is a SOAP client for one service operation. Its constructor points it at the address
 * in the application settings. GBS_oGetLatestCeaVersion sends the access token, host application
 * ID, locale ID and errorInfo as one wrapped, literal request. It blocks until the reply arrives,
 * then returns the reply's string and overwrites errorInfo with the value the server sent back.
 */
#pragma warning disable 1591

namespace Autodesk.Revit.CEA.CEAUpdateService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oGetLatestCeaVersion", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetLatestCeaVersion : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oGetLatestCeaVersion() {
            // Url is a public property, so a caller can overwrite this settings address before the
            // first call.
            this.Url = global::Autodesk.Revit.CEA.Properties.Settings.Default.CEAUpdate_CEAUpdateService1_CEAService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetLatestCeaVersion/GBS_oGetLatestCeaVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GBS_oGetLatestCeaVersion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string hostAppID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string localeID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo) {
            // Invoke matches this array to the method's parameters by position, so the order must
            // follow the signature.
            object[] results = this.Invoke("GBS_oGetLatestCeaVersion", new object[] {
                        accessToken,
                        hostAppID,
                        localeID,
                        errorInfo});
            // In the reply array the return value comes first, then each ref or out value in
            // order.
            errorInfo = ((string)(results[1]));
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591

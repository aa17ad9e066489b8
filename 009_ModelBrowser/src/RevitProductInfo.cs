/*
 * Holds the running Revit product's version, type, language, sub-version and preview flag as a
 * JSON-serializable object. The second constructor fills every property from a
 * ControlledApplication. The parameterless one leaves them at their defaults, so a JSON
 * deserializer can create the object and set the properties afterwards.
 */
using Autodesk.Revit.ApplicationServices;
using CEFRevitUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ModelBrowser
{ 
    /// <summary>
    /// Revit application product info class represents Revit product information.
    /// </summary>
    public class RevitProductInfo
    {
        [JsonProperty("productVersion")]
        public string ProductVersion { get; set; }

        /// <summary>
        /// StringEnumConverter writes ProductType as the enum member's name rather than its numeric
        /// value, and reads it back the same way.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("productType")]
        public ProductType ProductType { get; set; }

        /// <summary>
        /// like enu, chs, jpn
        /// </summary>
        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// like 1 for 2022.0.21.28
        /// </summary>
        [JsonProperty("productSubVersion")]
        public string ProductSubVersion { get; set; }

        [JsonProperty("isPreviewRelease")]
        public bool IsPreviewRelease {  get; set; }

        public RevitProductInfo()
        {}

        public RevitProductInfo(ControlledApplication application)
        {
            ProductType = application.Product;
            ProductVersion = application.VersionNumber;
            //translate the language here.
            Language = LocaleHelper.convertLanguage(application.Language.ToString());
            ProductSubVersion = application.SubVersionNumber;
            // The preview flag comes from a static Application method, not from the passed-in
            // application instance.
            IsPreviewRelease = Autodesk.Revit.ApplicationServices.Application.IsPreviewRelease();
        }
    }

}

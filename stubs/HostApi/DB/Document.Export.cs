// Stand-in for the host's Document: its property export to the cloud data-exchange service and its
// display unit system and project location.
using System;
using System.Linq;
using System.Net;

namespace Autodesk.Revit.DB
{
    public enum DisplayUnit
    {
        IMPERIAL = 0,
        METRIC = 1,
    }

    public partial class Document
    {
        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.IMPERIAL;

        /// <summary>
        /// The model's project location, when it has one.
        /// </summary>

        /// <summary>
        /// Asks the exchange query url, with the token of the registered access-token callback, whether
        /// the service takes the export, and writes the elements the filter passes to the log file when
        /// one is set. True when the service answered 2xx.
        /// </summary>
        public bool Export(string exchangeQueryUrl, FDXExportOptions options)
        {
            if (string.IsNullOrEmpty(exchangeQueryUrl))
                throw new ArgumentNullException(nameof(exchangeQueryUrl));
            var token = AdWebServicesBase.GetInstance().GetAccessToken();
            if (string.IsNullOrEmpty(token))
                return false;
            var request = WebRequest.CreateHttp(exchangeQueryUrl);
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
            try
            {
                using (request.GetResponse())
                {
                }
            }
            catch (WebException)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(options?.LogOutputPath))
            {
                var collector = new FilteredElementCollector(this);
                var elements = options.GetElementFilter() == null ? collector.ToElements() : collector.WherePasses(options.GetElementFilter()).ToElements();
                System.IO.File.WriteAllLines(options.LogOutputPath, elements.Select(e => $"{{\"id\":{e.Id.Value},\"uniqueId\":\"{e.UniqueId}\",\"incremental\":{options.IsIncrementalExport.ToString().ToLowerInvariant()}}}"));
            }
            return true;
        }
    }
}

/*
 * Opens a web page with the system's default handler for the URL. The URL comes from the
 * Insight360 base in the shared Config instance, for a model id or else a dashboard token. With
 * neither, it is a fixed FAQ page.
 */
using EnergyAnalysis.Helpers;
using System;
using System.Diagnostics;

namespace EnergyAnalysis
{
    public class ShowInsight360 : IDisposable
    {
        const string urlGbsRetirementFaq = "https://support.example/article/analysis-service-retirement-faq.html";

        private Config _config;

        public ShowInsight360()
        {
            _config = Config.instance;
        }
        public void Dispose()
        {
        }

        public void Show(int? modelId, Guid? dashboardToken)
        {
            var url = _GetInsight360Url(modelId, dashboardToken);
            Process.Start(url);
        }

        private string _GetInsight360Url( int? modelId, Guid? dashboardToken )
        {
            var cfg = Config.instance;
            string url;

            // The model id wins when both values are given. Example: id 42 gives
            // "{base}/Model/42".
            if (modelId.HasValue)
            {
                url = string.Format( "{0}/Model/{1}", cfg.Insight360Url, modelId );
            }
            else if (dashboardToken.HasValue)
            {
                // The Guid is written in its default hyphenated form.
                url = string.Format( "{0}/ECR?dashboardToken={1}", cfg.Insight360Url, dashboardToken );
            }
            else
            {
                url = urlGbsRetirementFaq;
            }

            return url;
        }
    }
}

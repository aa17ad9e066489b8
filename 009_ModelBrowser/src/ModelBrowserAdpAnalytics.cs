using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using UIFrameworkServices;

namespace ModelBrowser
{
    /// <summary>
    /// Usage records of the home screen (start, open of cloud models, publishing, page toggles and
    /// what the page itself reports). Each record is journaled as one JSON line.
    /// </summary>
    public sealed class ModelBrowserAdpAnalytics
    {
        private UIControlledApplication m_application;

        private ModelBrowserAdpAnalytics() { }

        public static ModelBrowserAdpAnalytics Instance { get; } = new ModelBrowserAdpAnalytics();

        public void setApplication(UIControlledApplication application)
        {
            m_application = application;
        }

        public void collectInitialData(bool startFromSplashScreen, bool recentFilePageVisible)
        {
            Collect("Initial", new Dictionary<string, object> { { "startFromSplashScreen", startFromSplashScreen }, { "recentFilePageVisible", recentFilePageVisible } });
        }

        public void collectOpenCloudModelData(string action)
        {
            Collect("OpenCloudModel", new Dictionary<string, object> { { "action", action } });
        }

        public void collectPulbishCloudModelData()
        {
            Collect("PublishCloudModel", new Dictionary<string, object>());
        }

        public void collectToggleHomeData(string homeType)
        {
            Collect("ToggleHome", new Dictionary<string, object> { { "home", homeType } });
        }

        /// <summary>A record the page sends as JSON, with the time it took in milliseconds.</summary>
        public void collectData(string jsonString, long duration)
        {
            Collect("Page", new Dictionary<string, object> { { "data", JsonConvert.DeserializeObject(jsonString) }, { "duration", duration } });
        }

        private void Collect(string name, Dictionary<string, object> data)
        {
            data["event"] = name;
            data["version"] = m_application?.ControlledApplication.VersionNumber;
            data["time"] = DateTime.UtcNow.ToString("o");
            JournalService.outputComment("Analytics: " + JsonConvert.SerializeObject(data));
        }
    }
}

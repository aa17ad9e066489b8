using System.Configuration;

namespace EnergyAnalysis.Helpers
{
    // The analysis settings; the dashboard address is the appSettings key "Insight360Url" of the
    // program's .config file.
    public class Config
    {
        public static readonly Config instance = new Config();

        public string Insight360Url { get; private set; }

        private Config()
        {
            Insight360Url = ConfigurationManager.AppSettings["Insight360Url"] ?? "https://insight.example";
        }
    }
}

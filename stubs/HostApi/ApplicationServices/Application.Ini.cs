// Stand-in for the host's ini settings (what the session has not written): the ini file is the setting HOST_INI (an environment variable),
// by default host.ini beside the host-API assembly; "[Section]" lines start a section, "key=value"
// lines set a value.
using System;
using System.IO;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public const string IniSetting = "HOST_INI";

        /// <summary>The value of the key in the section of the host's ini file; empty when there is none.</summary>
        private static string ReadIniFile(string section, string key)
        {
            string path = Environment.GetEnvironmentVariable(IniSetting)
                ?? Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "host.ini");
            if (!File.Exists(path))
                return "";
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                         && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}

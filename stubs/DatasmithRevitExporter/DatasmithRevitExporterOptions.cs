// Stand-in for the exporter library's options: the switches set in the environment variable
// EXPORTER_OPTIONS (names separated by ';').
using System;
using System.Linq;

namespace DatasmithRevitExporter
{
    public static class DatasmithRevitExporterOptions
    {
        public static bool IsOptionSet(string option) =>
            (Environment.GetEnvironmentVariable("EXPORTER_OPTIONS") ?? "").Split(';').Select(o => o.Trim()).Contains(option);
    }
}

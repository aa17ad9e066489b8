// Stand-in for the exporter library's hardware helper: the graphics memory this machine reports
// (environment variable EXPORTER_GPU_MEMORY_MB; none reported means no usable GPU) against the
// 2 GB the engine needs.
using System;

namespace DatasmithRevitExporter
{
    public static class DatasmithRevitExporterHelper
    {
        private const int RequiredMegabytes = 2048;

        public static bool IsGPUMemoryEnough() =>
            int.TryParse(Environment.GetEnvironmentVariable("EXPORTER_GPU_MEMORY_MB"), out int megabytes) && megabytes >= RequiredMegabytes;
    }
}

// Stand-in for the visual-programming host's PathManager: where its sample graphs are. The folder is
// the setting VPHOST_SAMPLES_DIR (an environment variable), by default "samples" beside this assembly.
using System;
using System.IO;

namespace Dynamo.Core
{
    public class PathManager
    {
        public const string SamplesSetting = "VPHOST_SAMPLES_DIR";

        public string SamplesDirectory { get; } = Environment.GetEnvironmentVariable(SamplesSetting)
            ?? Path.Combine(Path.GetDirectoryName(typeof(PathManager).Assembly.Location), "samples");
    }
}

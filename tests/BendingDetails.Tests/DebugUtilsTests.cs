using System.IO;
using Xunit;

namespace BendingDetails.Tests
{
    public class DebugUtilsTests
    {
        // The debug file sits beside the add-in, named with a backslash as the add-in builds its path.
        private static readonly string DebugFile = Path.GetDirectoryName(typeof(DebugUtils).Assembly.Location) + "\\BendingDetailsDBG.txt";

        [Fact]
        public void TheDefaultArcRadiusIsFiveMillimetres()
        {
            File.Delete(DebugFile);
            Assert.Equal("5mm", DebugUtils.GetDefaultArcDimRadius());
        }

        [Fact]
        public void TheDebugFileSetsTheArcRadius()
        {
            File.WriteAllLines(DebugFile, new[] { "unfold 20", "ArcDimRadius 8mm" });
            try { Assert.Equal("8mm", DebugUtils.GetDefaultArcDimRadius()); }
            finally { File.Delete(DebugFile); }
        }
    }
}

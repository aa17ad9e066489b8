/*
 * Tests RunEnergySimulation against a temporary cache folder. Each test instance creates the
 * folder with an "old" subfolder, and Dispose deletes it with all its content.
 */
using System;
using System.IO;
using RunEnergySimulationLib;
using Xunit;

public class RunEnergySimulationTests : IDisposable
{
    readonly string cacheDir = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));

    public RunEnergySimulationTests() { Directory.CreateDirectory(Path.Combine(cacheDir, "old")); }
    public void Dispose() { Directory.Delete(cacheDir, true); }

    RunEnergySimulation Simulation()
    {
        return new RunEnergySimulation(cacheDir, "http://127.0.0.1:1/", "key", "user", "Run (2)", "Project", 1, 2020, 5, 6, 40.0, -105.0);
    }

    [Fact]
    public void DialogStopsAtTheGlyphQueryUnderMono()
    {
        // The layout and strings load; the font's glyph ranges come from gdi32, which Mono lacks.
        Assert.Throws<EntryPointNotFoundException>(() => new RunEnergySimulationDialog("http://127.0.0.1:1/", "key", "Run", "Project", 1, 2020, 5, 6, 40.0, -105.0));
        var simulation = Simulation();
        // With server sync suppressed, ShowDialog returns 0 and leaves no file in the cache
        // folder.
        simulation.SuppressServerSync = true;
        Assert.Equal(0, simulation.ShowDialog());
        Assert.Empty(Directory.GetFiles(cacheDir));
    }

    [Fact]
    public void ClearCacheDeletesOnlyThisUsersCacheFiles()
    {
        File.WriteAllText(Path.Combine(cacheDir, "old", "RunEnergySimulation.user.123.xml"), "");
        File.WriteAllText(Path.Combine(cacheDir, "RunEnergySimulation.other.123.xml"), "");
        // ClearCache looks into subfolders too: it removes the file for "user" under old and keeps
        // the file for "other" in the top folder.
        Simulation().ClearCache();
        Assert.Equal(new[] { Path.Combine(cacheDir, "RunEnergySimulation.other.123.xml") }, Directory.GetFiles(cacheDir, "*", SearchOption.AllDirectories));
    }
}

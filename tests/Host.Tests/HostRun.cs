using System;
using System.Diagnostics;
using System.IO;

namespace Host.Tests
{
    /// <summary>Starts Host.exe (beside the tests, with the add-ins built there) on a script.</summary>
    internal static class HostRun
    {
        internal static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        internal static string Temp(string name) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "-" + name);

        /// <summary>Runs the host with the given arguments; the script lines go to its standard input.</summary>
        internal static string Run(string arguments, params string[] stdin)
        {
            string host = Path.Combine(Folder, "Host.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : host, (mono ? "\"" + host + "\" " : "") + arguments)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Folder,
            };
            using (Process process = Process.Start(info))
            {
                foreach (string line in stdin)
                    process.StandardInput.WriteLine(line);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(60000))
                    throw new TimeoutException("The host did not end.");
                return output;
            }
        }

        /// <summary>Runs the host on a script file, with the start options another program passes.</summary>
        internal static string RunScript(params string[] lines)
        {
            string script = Temp("script.txt");
            File.WriteAllLines(script, lines);
            return Run("-runhidden -novsta -nosplash \"" + script + "\"");
        }
    }
}

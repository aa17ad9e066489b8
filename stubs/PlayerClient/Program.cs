// Stand-in for the player program the player add-in launches: it reads its launch arguments, makes its
// profile folder, connects to the host's player server on 127.0.0.1 at --port, asks the host to fill
// the input nodes of every graph (*.dyn) in the --samples folder and run it, says "ready", and prints
// what the host answers until the host closes the connection.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace PlayerClient
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string Arg(string name) => args.Where(a => a.StartsWith("--" + name + "=")).Select(a => a.Substring(name.Length + 3)).FirstOrDefault();
            Console.WriteLine("player started: " + string.Join(" | ", args));
            if (!int.TryParse(Arg("port"), out int port))
            {
                Console.Error.WriteLine("player: no --port");
                return 2;
            }
            if (Arg("user-data-dir") is string profile)
                Directory.CreateDirectory(profile);
            string samples = Arg("samples");
            using (var client = new TcpClient("127.0.0.1", port))
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                if (Directory.Exists(samples))
                    foreach (string graph in Directory.GetFiles(samples, "*.dyn").OrderBy(f => f, StringComparer.Ordinal))
                    {
                        // The graph's input nodes are filled first (a node a line: id, class, name, "input").
                        foreach (string[] node in File.ReadAllLines(graph).Select(l => l.Split('\t')).Where(f => f.Length > 3 && f[3] == "input"))
                            writer.WriteLine("select " + node[0] + " " + graph);
                        writer.WriteLine("workspace " + graph);
                    }
                writer.WriteLine("ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                    Console.WriteLine("player got: " + line);
            }
            return 0;
        }
    }
}

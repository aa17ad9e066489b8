// Stand-in for the CAD host's program: starts the add-ins beside it and runs typed commands, one a
// line, from the file given as argument or from standard input. Arguments starting with '-' are the
// host's start options (e.g. -nosplash) and are ignored.
using System;
using System.IO;
using System.Linq;

namespace Host
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string file = args.FirstOrDefault(a => !a.StartsWith("-"));
            using (TextReader input = file == null ? Console.In : new StreamReader(file))
                new HostShell(input, Console.Out, file != null || Console.IsInputRedirected).Run();
            return 0;
        }
    }
}

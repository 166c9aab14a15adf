// The host's start: builds the scenes, opens "Main Menu" and plays the input lines from a file
// named on the command line, or from standard input. --dev gives the main menu its
// playtesting buttons; --demo LEVEL makes the build the demo, which ends at that level.
using System;
using System.IO;
using System.Linq;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool dev = args.Contains("--dev");
            int demo = Array.IndexOf(args, "--demo");
            int demoLevel = demo >= 0 ? int.Parse(args[demo + 1]) : -1;
            string file = args.Where((a, i) => !a.StartsWith("--") && (demo < 0 || i != demo + 1)).FirstOrDefault();
            TextReader input = file != null ? new StreamReader(file) : Console.In;
            Host host = new Host(dev, Console.Out, demoLevel);
            host.Start();
            string line;
            while (!host.Quit && (line = input.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                host.Run(line);
            }
            return 0;
        }
    }
}

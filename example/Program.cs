// The host's start: builds the scenes, opens "Main Menu" and plays the input lines from a file
// named on the command line, or from standard input. --dev gives the main menu its
// playtesting buttons.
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
            string file = args.FirstOrDefault(a => !a.StartsWith("--"));
            TextReader input = file != null ? new StreamReader(file) : Console.In;
            Host host = new Host(dev, Console.Out);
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

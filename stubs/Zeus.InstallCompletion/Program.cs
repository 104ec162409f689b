// Stand-in for Zeus.InstallCompletion.exe, another program of the product that is not in this repository.
// It records what the installer handed on: the one argument "<install folder>;<source>".
using System;
using System.IO;

namespace Zeus.InstallCompletion
{
    public static class Program
    {
        public const string RecordFileName = "InstallCompletion.txt";

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: Zeus.InstallCompletion.exe \"<install folder>;<source>\"");
                return 1;
            }
            int separator = args[0].IndexOf(';');
            string folder = separator < 0 ? args[0] : args[0].Substring(0, separator);
            string source = separator < 0 ? "" : args[0].Substring(separator + 1);
            string record = "Folder: " + folder + Environment.NewLine + "Source: " + source + Environment.NewLine;
            Console.Write(record);
            File.WriteAllText(Path.Combine(folder, RecordFileName), record);
            return 0;
        }
    }
}

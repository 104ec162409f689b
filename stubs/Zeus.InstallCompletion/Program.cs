// Stand-in for Zeus.InstallCompletion.exe, another program of the product that is not in this repository.
// It records what the installer handed on: "<install folder>;<source>", unquoted, so a folder or source
// with spaces arrives as several arguments; they are joined again with single spaces.
using System;
using System.IO;

namespace Zeus.InstallCompletion
{
    public static class Program
    {
        public const string RecordFileName = "InstallCompletion.txt";

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: Zeus.InstallCompletion.exe \"<install folder>;<source>\"");
                return 1;
            }
            string argument = String.Join(" ", args);
            int separator = argument.IndexOf(';');
            string folder = separator < 0 ? argument : argument.Substring(0, separator);
            string source = separator < 0 ? "" : argument.Substring(separator + 1);
            string record = "Folder: " + folder + Environment.NewLine + "Source: " + source + Environment.NewLine;
            Console.Write(record);
            File.WriteAllText(Path.Combine(folder, RecordFileName), record);
            return 0;
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Starts the terminal stand-in on a free TCP port of 127.0.0.1 and on one end of a socat pty pair;
    /// the other end is SerialPath. Builds the pty shim that Mono needs to open a pty.
    /// </summary>
    public sealed class PosTerminalFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N"));
        public readonly string Shim, SerialPath;
        public readonly int Port;
        private readonly Process socat, terminal;

        public PosTerminalFixture()
        {
            Directory.CreateDirectory(Folder);
            Shim = Path.Combine(Folder, "ptyshim.so");
            SerialPath = Path.Combine(Folder, "A");
            Run("gcc", "-shared -fPIC -o " + Shim + " " + Path.Combine(Repo.Root, "stubs", "PosTerminal", "ptyshim.c") + " -ldl").WaitForExit();
            socat = Run("socat", "pty,raw,echo=0,link=" + SerialPath + " pty,raw,echo=0,link=" + Path.Combine(Folder, "B"));
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Folder, "B")); i++) Thread.Sleep(50);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            terminal = Run("mono", Repo.Bin("PosTerminal.exe") + " " + Port + " " + Path.Combine(Folder, "B") + " 123456 987");
            terminal.StandardOutput.ReadLine();
        }

        public Process Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["LD_PRELOAD"] = Shim;
            return Process.Start(info);
        }

        public void Dispose()
        {
            terminal.Kill();
            socat.Kill();
            Directory.Delete(Folder, true);
        }
    }

    internal static class Repo
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        private static string FindRoot(string dir)
        {
            return File.Exists(Path.Combine(dir, "Project.sln")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)));
        }

        public static string Bin(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }
    }
}

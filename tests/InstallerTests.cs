using System;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class InstallerTests
    {
        [Fact]
        public void InstallStartsCompletionProgramWithFolderAndSource()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "zeus-install-" + Guid.NewGuid().ToString("N"), "Zeus Apps") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(here, "Zeus.InstallCompletion.exe"), folder + "Zeus.InstallCompletion.exe");
            InstallContext context = new InstallContext();
            context.Parameters["name"] = folder;
            context.Parameters["source"] = @"E:\setup disc\";

            Assert.Equal(1, InstallHost.Program.Install(Path.Combine(here, "Zeus.InstallUtility.dll"), context));

            string record = Path.Combine(folder, "InstallCompletion.txt");
            for (int i = 0; i < 300 && !File.Exists(record); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal("Folder: " + folder + Environment.NewLine + @"Source: E:\setup disc\" + Environment.NewLine, File.ReadAllText(record));
            Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(folder)), true);
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Configuration;
using CydeZo.Forms;
using Xunit;

namespace Tests
{
    public class AboutAndConfigurationTests
    {
        private static string Text(Form form, string name)
        {
            return ((Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text;
        }

        [Fact]
        public void AboutShowsVersionAndLayoutInUseAndCopiesThem()
        {
            using (ReportHostFixture fixture = new ReportHostFixture())
            {
                AboutReport about = new AboutReport();
                about.Show();
                string version = typeof(ReportDesignForm).Assembly.GetName().Version.ToString();
                string layout = Path.Combine(fixture.ReportsFolder, "TheBest.cfg");
                Assert.Equal(version, Text(about, "txtVersionRelease"));
                Assert.Equal(layout, Text(about, "txtReportNameValue"));
                Assert.Equal(fixture.ReportsFolder, Text(about, "txtReportSettingPathValue"));

                about.GetType().GetMethod("btnCopyToClipboard_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(about, new object[] { null, EventArgs.Empty });
                Assert.Equal("Version     : " + version + Environment.NewLine + "Report Name : " + layout, Clipboard.GetText());
                about.Close();
            }
        }

        [Fact]
        public void ConfigurationKeepsValuesAcrossSaveAndClearEmptiesThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N") + ".xml");
            ConfigurationManager configuration = new ConfigurationManager(file);
            configuration["Printer"] = " PDF ";
            configuration["printer"] = "PDF2";
            configuration.Save();

            ConfigurationManager reread = new ConfigurationManager(file);
            Assert.Equal("PDF2", reread["PRINTER"]);
            Assert.Equal(DBNull.Value, reread["Other"]);
            Assert.Throws<Exception>(() => reread[" "]);

            reread.Clear();
            Assert.Equal(DBNull.Value, reread["Printer"]);
            File.Delete(file);
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Configuration;
using CydeZo.Forms;
using Xunit;

namespace Tests
{
    public class AboutAndConfigurationTests
    {
        [Fact]
        public void AboutShowsVersionAndLayoutInUseAndCopiesThem()
        {
            using (ReportHostFixture fixture = new ReportHostFixture())
            {
                AboutReport about = new AboutReport();
                about.Show();
                string version = typeof(ReportDesignForm).Assembly.GetName().Version.ToString();
                string layout = Path.Combine(fixture.ReportsFolder, "TheBest.cfg");
                Assert.Equal(version, Private.Field<Control>(about, "txtVersionRelease").Text);
                Assert.Equal(layout, Private.Field<Control>(about, "txtReportNameValue").Text);
                Assert.Equal(fixture.ReportsFolder, Private.Field<Control>(about, "txtReportSettingPathValue").Text);

                Private.Call(about, "btnCopyToClipboard_Click");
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

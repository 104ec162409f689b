using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Forms;
using Xunit;

namespace Tests
{
    public class ExportFormTests : IDisposable
    {
        private readonly ReportHostFixture fixture = new ReportHostFixture();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = false;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            fixture.Dispose();
        }

        [Fact]
        public void ExportAsPngLeavesOnePngFilePerPageAndClearsTheTempFolder()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = true;
            ExportForm export = new ExportForm(fixture.DesignForm, fixture.DesignForm.Settings, fixture.Host.Adapter);
            export.Show();
            Private.Call(export, "CbxExportFileType_Enter");
            Private.Field<ComboBox>(export, "CbxExportFileType").SelectedItem = CydeZo.Enums.EnmImageFormatType.Png;
            Private.Field<TextBox>(export, "TxtExportFolder").Text = folder;
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "kept");
            // Answers "no" to the question whether to open the folder.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (sender, e) =>
            {
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != export);
                if (question != null) question.DialogResult = DialogResult.No;
            };
            answer.Start();

            Private.Call(export, "BtnStartExport_Click");
            answer.Stop();

            string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "notes.txt" }.Concat(Enumerable.Range(1, 12).Select(i => string.Format("Page{0:D8}.Png", i))), files);
            using (System.Drawing.Image page = System.Drawing.Image.FromFile(Path.Combine(folder, files[1])))
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, page.RawFormat);
            Assert.False(Directory.Exists(GnrlVars.strReportTempFilesFullPath));
            export.Close();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        private static T Member<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ExportAsPngLeavesOnePngFilePerPageAndClearsTheTempFolder()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = true;
            ExportForm export = new ExportForm(fixture.DesignForm, fixture.DesignForm.Settings, fixture.Host.Adapter);
            export.Show();
            Call(export, "CbxExportFileType_Enter");
            Member<ComboBox>(export, "CbxExportFileType").SelectedItem = CydeZo.Enums.EnmImageFormatType.Png;
            Member<TextBox>(export, "TxtExportFolder").Text = folder;
            // Answers "no" to the question whether to open the folder.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (sender, e) =>
            {
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != export);
                if (question != null) question.DialogResult = DialogResult.No;
            };
            answer.Start();

            Call(export, "BtnStartExport_Click");
            answer.Stop();

            string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(Enumerable.Range(1, 12).Select(i => string.Format("Page{0:D8}.Png", i)), files);
            using (System.Drawing.Image page = System.Drawing.Image.FromFile(Path.Combine(folder, files[0])))
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, page.RawFormat);
            Assert.False(Directory.Exists(GnrlVars.strReportTempFilesFullPath));
            export.Close();
        }
    }
}

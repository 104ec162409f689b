using System;
using System.IO;
using System.Windows.Forms;
using CydeZo;
using ReportHost;

namespace Tests
{
    /// <summary>
    /// The example host form, shown, with its own reports folder (a corporation path of its own).
    /// </summary>
    public sealed class ReportHostFixture : IDisposable
    {
        public readonly HostForm Host = new HostForm();
        public readonly ReportDesignForm DesignForm;

        public ReportHostFixture(bool thirdGrid = false)
        {
            // As the example's Main does: a grid painted while the report walks it may throw under Mono.
            Application.ThreadException += WriteError;
            Host.Adapter.CorporationPath = "Test" + Guid.NewGuid().ToString("N");
            if (thirdGrid)
            {
                DataGridView grdNotes = new DataGridView { Name = "grdNotes", DataSource = new[] { new { Note = "Paid" } } };
                Host.Controls.Add(grdNotes);
                Host.Adapter.MyDataGridViewContainers.Add(new CydeZo.Util.DataGridViewContainer { MyDataGridView = grdNotes });
            }
            Host.Show();
            Application.DoEvents();
            DesignForm = Host.Adapter.CreateAndGetReportDesignrForm();
        }

        private static void WriteError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Console.WriteLine(e.Exception);
        }

        public string ReportsFolder
        {
            get { return Host.Adapter.ReportsFolder; }
        }

        public void Dispose()
        {
            string corporation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Report Settings", Host.Adapter.CorporationPath);
            if (Directory.Exists(GnrlVars.strReportTempFilesFullPath)) XBasePrinter.DeleteSubDirectoriesAndFiles(GnrlVars.strReportTempFilesFullPath);
            Application.ThreadException -= WriteError;
            Host.Close();
            Host.Dispose();
            foreach (string file in Directory.GetFiles(corporation, "*", SearchOption.AllDirectories)) File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(corporation, true);
        }
    }

    /// <summary>
    /// Reaches a form's own controls and handlers, as a click would.
    /// </summary>
    internal static class Private
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        public static void Call(object form, string name, object sender = null)
        {
            form.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { sender, EventArgs.Empty });
        }
    }
}

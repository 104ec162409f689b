using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using CydeZo;
using Xunit;

namespace Tests
{
    public class ReportPrintTests : IDisposable
    {
        private readonly ReportHostFixture fixture = new ReportHostFixture();

        public void Dispose()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = false;
            fixture.Dispose();
        }

        /// <summary>
        /// The folder cups-pdf writes to, from its "Out" setting.
        /// </summary>
        private static string PdfFolder()
        {
            string output = File.ReadAllLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out ")).Substring(4).Trim();
            return output.Replace("${HOME}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)).Replace("${USER}", Environment.UserName);
        }

        /// <summary>
        /// Waits for a PDF that was not in the folder before and returns its page count.
        /// </summary>
        internal static int PagesOfNewPdf(string[] before)
        {
            for (int i = 0; i < 1200; i++)
            {
                string pdf = Directory.Exists(PdfFolder()) ? Directory.GetFiles(PdfFolder(), "*.pdf").Except(before).FirstOrDefault() : null;
                if (pdf != null)
                {
                    Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                    Match pages = Regex.Match(info.StandardOutput.ReadToEnd(), @"Pages:\s+(\d+)");
                    info.WaitForExit();
                    if (pages.Success)
                    {
                        File.Delete(pdf);
                        return int.Parse(pages.Groups[1].Value);
                    }
                }
                Thread.Sleep(100);
            }
            return 0;
        }

        internal static string[] PdfsNow()
        {
            return Directory.Exists(PdfFolder()) ? Directory.GetFiles(PdfFolder(), "*.pdf") : new string[0];
        }

        [Fact]
        public void GenerationWithNoPrintableGridStillEnds()
        {
            ReportDesignForm form = fixture.DesignForm;
            foreach (CydeZo.Settings.GridRowSettings grid in form.Settings.MyGridRowSettings) grid.Printable = false;
            XPrinter printer = new XPrinter(fixture.Host.Adapter, form, form.Settings, form.MyHeaderDesigner, form.MyFooterDesigner, form.MyDataGridViews);
            printer.PrintAllGrids();
            Assert.True((bool)typeof(XBasePrinter).GetProperty("IsCreatingFilesFinished", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printer));
        }

        [Fact]
        public void PrintWithoutDialogSendsAsManyPagesAsThePreviewMakes()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = true;
            int previewPages = ReportPreviewTests.GeneratePages(fixture.DesignForm).Length;
            XBasePrinter.DeleteSubDirectoriesAndFiles(GnrlVars.strReportTempFilesFullPath);
            string[] before = PdfsNow();

            fixture.Host.Adapter.Print(false, fixture.Host);

            Assert.Equal(12, previewPages);
            Assert.Equal(previewPages, PagesOfNewPdf(before));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CydeZo;
using CydeZo.Memento;
using CydeZo.Util;
using Xunit;

namespace Tests
{
    public class ReportPreviewTests : IDisposable
    {
        private readonly ReportHostFixture fixture = new ReportHostFixture();

        public void Dispose()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = false;
            fixture.Dispose();
        }

        /// <summary>
        /// Generates the report's pages as PNG files, as ExportForm asks for them, and returns the
        /// files in the temp folder.
        /// </summary>
        internal static string[] GeneratePages(ReportDesignForm designForm)
        {
            GnrlVars.ExportImageFormat = CydeZo.Enums.EnmImageFormatType.Png;
            designForm.PrepareReportToPreview(false, CydeZo.Enums.EnmReasonToCallPreview.Export);
            string[] files = Directory.GetFiles(GnrlVars.strReportTempFilesFullPath);
            Array.Sort(files);
            return files;
        }

        /// <summary>
        /// Counts the dark pixels inside the cells of the first data row of the page's first
        /// table, that is between its second and third horizontal lines, leaving out the vertical
        /// lines.
        /// </summary>
        private static int DarkPixelsInFirstDataRow(string file)
        {
            using (Bitmap page = new Bitmap(file))
            {
                List<int> lines = new List<int>();
                for (int y = 0; y < page.Height / 2 && lines.Count < 3; y++)
                {
                    int dark = 0;
                    for (int x = 0; x < page.Width; x++)
                        if (page.GetPixel(x, y).GetBrightness() < 0.5) dark++;
                    if (dark > 200 && (lines.Count == 0 || lines[lines.Count - 1] != y - 1)) lines.Add(y);
                }
                int top = lines[1] + 2, bottom = lines[2] - 1, count = 0;
                for (int x = 0; x < page.Width; x++)
                {
                    int dark = 0;
                    for (int y = top; y < bottom; y++)
                        if (page.GetPixel(x, y).GetBrightness() < 0.5) dark++;
                    if (dark < bottom - top) count += dark;
                }
                return count;
            }
        }

        [Fact]
        public void PagesDrawTheirTextOnlyBehindTheLicenceCheck()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = GnrlVars.IsLicValid3 = GnrlVars.IsLicValid4 = GnrlVars.IsLicValid5 = true;
            string[] pages = GeneratePages(fixture.DesignForm);
            Assert.Equal(12, pages.Length);
            Assert.True(DarkPixelsInFirstDataRow(pages[0]) > 20);
            XBasePrinter.DeleteSubDirectoriesAndFiles(GnrlVars.strReportTempFilesFullPath);

            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = false;
            pages = GeneratePages(fixture.DesignForm);
            Assert.Equal(12, pages.Length);
            Assert.Equal(0, DarkPixelsInFirstDataRow(pages[0]));
        }

        [Fact]
        public void HostHooksHideCellTextAndReadTheHeaderElements()
        {
            GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = GnrlVars.IsLicValid3 = GnrlVars.IsLicValid4 = GnrlVars.IsLicValid5 = true;
            List<string> elements = new List<string>();
            fixture.Host.Adapter.ReadGridsCellText += (sender, gridIndex, rowIndex, columnIndex, cellData, row, e) => e.DisplayText = false;
            fixture.Host.Adapter.ReadHeaderFooterControlText += (sender, control, e) => elements.Add(control.Name);
            string[] pages = GeneratePages(fixture.DesignForm);
            Assert.Equal(0, DarkPixelsInFirstDataRow(pages[0]));
            Assert.Contains("txtCompany", elements);
            Assert.Contains("txtDate", elements);
        }

        [Fact]
        public void GridWiderThanThePageTakesMoreThanOneSeries()
        {
            CydeZo.Settings.AllSettings settings = fixture.DesignForm.Settings;
            fixture.DesignForm.CalculatePrintSerieBasedOnAllGrids(settings);
            Assert.Equal(1, GnrlVars.intMaxSerieOfPages);

            List<Column> columns = settings.MyGridRowSettings[0].Columns.OrderBy(c => c.PrintIndex).ToList();
            columns[0].Width = 700;
            fixture.DesignForm.CalculatePrintSerieBasedOnAllGrids(settings);
            Assert.Equal(2, GnrlVars.intMaxSerieOfPages);
            Assert.Equal(1, columns[0].PrintSeriesIndex);
            Assert.Equal(2, columns[1].PrintSeriesIndex);
        }

        [Fact]
        public void MoveLastGoesToTheLastRowInTheSameColumn()
        {
            GnrlVars.intMaxSerieOfPages = 3;
            using (CydeZo.Forms.PreviewForm preview = new CydeZo.Forms.PreviewForm(null, CydeZo.Enums.EnmImageFormatType.Png, fixture.DesignForm))
            {
                preview.Path = Path.GetTempPath();
                preview.PageCount = 9;
                foreach (int page in new[] { 1, 2, 3 })
                {
                    preview.CurrentPageIndex = page;
                    Private.Call(preview, "btnMoveLast_Click");
                    Assert.Equal(page + 6, preview.CurrentPageIndex);
                }
            }
        }

        [Fact]
        public void DesignGridSeriesGoOnWithTheSpilledPart()
        {
            CydeZo.Settings.AllSettings settings = fixture.DesignForm.Settings;
            CydeZo.Settings.GridRowSettings orders = settings.MyGridRowSettings[0];
            List<Column> columns = orders.Columns.Where(c => c.IsPrintable).ToList();
            DesignGridUserControl designGrid = new DesignGridUserControl(settings.MyPrinterPageSettings);
            fixture.DesignForm.Controls.Add(designGrid);
            int width = settings.MyPrinterPageSettings.PaperSize.Width - settings.MyPrinterPageSettings.Margins.Left - settings.MyPrinterPageSettings.Margins.Right;

            // The second column crosses the edge by 173: the third starts there, crosses by 6,
            // and the fourth opens series 3.
            int[] crossing = { 500 - orders.Indent, 300, width - 167, 50 };
            for (int i = 0; i < 4; i++) columns[i].Width = crossing[i];
            designGrid.MyGridRowSettings = orders;
            Assert.Equal(new[] { 1, 1, 2, 3 }, columns.Select(c => c.PrintSeriesIndex));
        }

        [Fact]
        public void FirstLayoutKeepsItsHeaderElementsWhenLoaded()
        {
            DesignHeaderFooterMemento designed = fixture.DesignForm.MyHeaderDesigner.CreateMemento();
            Report report = new Report();
            report.Designer = fixture.Host.Adapter;
            report.HeaderDesigner.MyUserPanels = fixture.Host.Adapter.HeaderPanels;
            report.FooterDesigner.MyUserPanels = fixture.Host.Adapter.FooterPanels;
            report.LoadSettingsFromXML(Path.Combine(fixture.ReportsFolder, "TheBest.cfg"));

            DesignHeaderFooterMemento loaded = report.HeaderDesignerMemento;
            Assert.Equal(4, designed.PrintableControlMementos.Count);
            Assert.Equal(designed.PrintableControlMementos.Select(m => m.Name + m.Text + m.Rectangle),
                loaded.PrintableControlMementos.Select(m => m.Name + m.Text + m.Rectangle));
            Assert.Equal("pnlHeader", loaded.PanelContainersMementos.Single().PanelName);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CydeZo.Forms;
using CydeZo.Regional;
using CydeZo.Settings;
using CydeZo.Util;

namespace CydeZo
{
    /// <summary>
    /// The report designer: it holds the header and footer designers and the report settings of
    /// the adapter's grids, and previews, exports and prints them.
    /// </summary>
    public class ReportDesignForm : BaseForm
    {
        private readonly ReportDesignerAdapter _adapter;
        private readonly TabControl _tabs = new TabControl();
        private bool _initialized;

        public List<Panel> MyHeaderPanels = new List<Panel>();
        public List<Panel> MyFooterPanels = new List<Panel>();
        public List<DataGridViewContainer> MyDataGridViews = new List<DataGridViewContainer>();

        public ReportDesignForm(ReportDesignerAdapter adapter)
        {
            _adapter = adapter;
            InitializeCulture();
            Text = DisplayNames.ReportDesignerFormName;
            MyHeaderDesigner = CreateDesigner(Enums.EnmHeaderFooterDesignerType.Header, MyHeaderPanels, DisplayNames.DesignHeaderSettings);
            MyFooterDesigner = CreateDesigner(Enums.EnmHeaderFooterDesignerType.Footer, MyFooterPanels, DisplayNames.DesignFooterSettings);
            _tabs.Dock = DockStyle.Fill;
            _tabs.RightToLeftLayout = true;
            Controls.Add(_tabs);
            ClientSize = new System.Drawing.Size(1000, 700);
        }

        public HeaderFooterDesigner MyHeaderDesigner { get; private set; }

        public HeaderFooterDesigner MyFooterDesigner { get; private set; }

        internal AllSettings Settings
        {
            get { return _adapter.Settings; }
        }

        private HeaderFooterDesigner CreateDesigner(Enums.EnmHeaderFooterDesignerType type, List<Panel> panels, string title)
        {
            HeaderFooterDesigner designer = new HeaderFooterDesigner();
            designer.Designer = _adapter;
            designer.DesignerType = type;
            designer.MyUserPanels = panels;
            designer.Dock = DockStyle.Fill;
            TabPage page = new TabPage(title);
            page.Controls.Add(designer);
            _tabs.TabPages.Add(page);
            return designer;
        }

        /// <summary>
        /// Builds the report settings from the host's grids and, when the reports folder holds no
        /// layout yet, writes the first layout, TheBest. Later calls do nothing.
        /// </summary>
        public override void Initialize()
        {
            if (_initialized) return;
            _initialized = true;
            if (Settings.MyGridRowSettings.Count == 0)
            {
                foreach (DataGridViewContainer container in MyDataGridViews)
                {
                    GridRowSettings gridRowSettings = new GridRowSettings();
                    gridRowSettings.Title = container.Title;
                    foreach (DataGridViewColumn gridColumn in container.MyDataGridView.Columns)
                    {
                        Column column = new Column(gridColumn, gridColumn.DisplayIndex);
                        column.IsPrintable = gridColumn.Visible;
                        gridRowSettings.Columns.Add(column);
                    }
                    Settings.MyGridRowSettings.Add(gridRowSettings);
                }
            }
            MyHeaderDesigner.NotifyPageSettingsChanged(Settings.MyPrinterPageSettings, false);
            MyFooterDesigner.NotifyPageSettingsChanged(Settings.MyPrinterPageSettings, false);
            CalculatePrintSerieBasedOnAllGrids(Settings);

            string folder = _adapter.ReportsFolder;
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, "*" + ReportConst.ReportFileExt).Length == 0)
            {
                Form notice = new Form();
                notice.Text = DisplayNames.ReportDesignerFormName;
                notice.ClientSize = new System.Drawing.Size(420, 60);
                notice.Controls.Add(new Label { Text = DisplayNames.WaitForFirstTimeRepCreation, Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes });
                notice.Show();
                notice.Refresh();
                Directory.CreateDirectory(folder);
                MyHeaderDesigner.ResetHeaderFooterDefinitions();
                MyFooterDesigner.ResetHeaderFooterDefinitions();
                SaveReport(Path.Combine(folder, ReportConst.TheBestSettingFileName));
                notice.Close();
            }
        }

        /// <summary>
        /// Saves the current settings and designs as a layout file.
        /// </summary>
        internal void SaveReport(string fileName)
        {
            Report report = new Report();
            report.Designer = _adapter;
            report.Settings = Settings;
            report.HeaderDesigner = MyHeaderDesigner;
            report.FooterDesigner = MyFooterDesigner;
            report.SaveSettingsToXML(fileName);
        }

        /// <summary>
        /// Numbers the page series of every printable grid's columns and sets
        /// GnrlVars.intMaxSerieOfPages to the most page widths any grid needs (at least 1).
        /// </summary>
        public void CalculatePrintSerieBasedOnAllGrids(AllSettings allSettings)
        {
            PrintingPageSettings page = allSettings.MyPrinterPageSettings;
            int printableWidth = (page.Landscape ? page.PaperSize.Height : page.PaperSize.Width) - page.Margins.Left - page.Margins.Right;
            int maxSerie = 1;
            foreach (GridRowSettings gridRowSettings in allSettings.MyGridRowSettings)
            {
                if (!gridRowSettings.Printable) continue;
                List<Column> columns = new List<Column>(gridRowSettings.Columns);
                columns.Sort();
                int width = gridRowSettings.Indent;
                foreach (Column column in columns)
                {
                    column.PrintSeriesIndex = 0;
                    if (!column.IsPrintable) continue;
                    column.PrintSeriesIndex = width / printableWidth + 1;
                    width += column.Width;
                }
                int series = (width + printableWidth - 1) / printableWidth;
                if (series > maxSerie) maxSerie = series;
            }
            GnrlVars.intMaxSerieOfPages = maxSerie;
        }

        /// <summary>
        /// Previews the report, or for Export leaves its page files, named with the export format,
        /// in GnrlVars.strReportTempFilesFullPath. saveLayout first saves the last used layout.
        /// </summary>
        public void PrepareReportToPreview(bool saveLayout, Enums.EnmReasonToCallPreview reasonToCallPreview)
        {
            if (saveLayout) SaveReport(Path.Combine(_adapter.ReportsFolder, _adapter.LastReportLayout.LastReportLayoutFileName));
            CalculatePrintSerieBasedOnAllGrids(Settings);
            GnrlVars.ReasonToCallPreview = reasonToCallPreview;
            XPrinter printer = new XPrinter(_adapter, this, Settings, MyHeaderDesigner, MyFooterDesigner, MyDataGridViews);
            if (reasonToCallPreview == Enums.EnmReasonToCallPreview.Preview)
            {
                printer.XPrintPreview(this);
                return;
            }
            Enums.EnmImageFormatType imageFormat = Settings.MyPrinterSettings.ImageFormat;
            try
            {
                GnrlVars.intResolutionMultiplier = 1;
                Settings.MyPrinterSettings.ImageFormat = GnrlVars.ExportImageFormat;
                printer.PrintAllGrids();
            }
            finally
            {
                Settings.MyPrinterSettings.ImageFormat = imageFormat;
                GnrlVars.ReasonToCallPreview = Enums.EnmReasonToCallPreview.Preview;
            }
        }

        /// <summary>
        /// Prints the current design and settings, asking for the printer first.
        /// </summary>
        public void PrintReport()
        {
            CalculatePrintSerieBasedOnAllGrids(Settings);
            new XPrinter(_adapter, this, Settings, MyHeaderDesigner, MyFooterDesigner, MyDataGridViews).XPrint(true, this);
        }
    }
}

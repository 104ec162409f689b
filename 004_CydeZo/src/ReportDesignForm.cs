using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CydeZo.Forms;
using CydeZo.Toolbox;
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
        private readonly PropertyGridNew _generalSettingsGrid = new PropertyGridNew();
        private readonly List<TabPage> _gridPages = new List<TabPage>();
        private bool _initialized;
        /// <summary>
        /// Starts as TheBest, so the first Save asks for a new name.
        /// </summary>
        private string _layoutFileName = ReportConst.TheBestSettingFileName;

        /// <summary>
        /// The host fills these before Initialize; the panel lists are handed to the designers as
        /// the same list objects, so later additions reach them.
        /// </summary>
        public List<Panel> MyHeaderPanels = new List<Panel>();
        public List<Panel> MyFooterPanels = new List<Panel>();
        public List<DataGridViewContainer> MyDataGridViews = new List<DataGridViewContainer>();

        public ReportDesignForm(ReportDesignerAdapter adapter)
        {
            _adapter = adapter;
            InitializeCulture();
            Text = DisplayNames.ReportDesignerFormName;
            // The header and footer pages must stay the first two tabs: ShowSettings inserts grid
            // pages from index 2, ahead of the general settings page.
            MyHeaderDesigner = CreateDesigner(Enums.EnmHeaderFooterDesignerType.Header, MyHeaderPanels, DisplayNames.DesignHeaderSettings);
            MyFooterDesigner = CreateDesigner(Enums.EnmHeaderFooterDesignerType.Footer, MyFooterPanels, DisplayNames.DesignFooterSettings);
            _generalSettingsGrid.Dock = DockStyle.Fill;
            TabPage generalSettingsPage = new TabPage(DisplayNames.DesignCulture);
            generalSettingsPage.Controls.Add(_generalSettingsGrid);
            _tabs.TabPages.Add(generalSettingsPage);
            _tabs.Dock = DockStyle.Fill;
            _tabs.RightToLeftLayout = true;
            _tabs.Selected += Tabs_Selected;
            Controls.Add(_tabs);

            MenuStripNew menu = new MenuStripNew();
            ToolStripMenuItem file = AddMenuItem(menu.Items, DisplayNames.File, null);
            AddMenuItem(file.DropDownItems, DisplayNames.LoadData, LoadData_Click);
            AddMenuItem(file.DropDownItems, DisplayNames.SaveData, SaveData_Click);
            AddMenuItem(file.DropDownItems, DisplayNames.SaveDataAs, SaveDataAs_Click);
            AddMenuItem(file.DropDownItems, DisplayNames.ResetData, ResetData_Click);
            AddMenuItem(file.DropDownItems, DisplayNames.CloseForm, (sender, e) => Close());
            ToolStripMenuItem tools = AddMenuItem(menu.Items, DisplayNames.Tools, null);
            AddMenuItem(tools.DropDownItems, DisplayNames.SetPage, SetPage_Click);
            AddMenuItem(tools.DropDownItems, DisplayNames.PrintPreview, (sender, e) => PrepareReportToPreview(false, Enums.EnmReasonToCallPreview.Preview));
            AddMenuItem(tools.DropDownItems, DisplayNames.PrintButton, (sender, e) => PrintReport());
            AddMenuItem(tools.DropDownItems, "ارسال صفحات به فایل", (sender, e) => new ExportForm(this, Settings, _adapter).ShowDialog(this));
            AddMenuItem(tools.DropDownItems, "انتخاب جدول و ردیف ها", (sender, e) => new SelectiveGridAndRowForm(this, Settings, _adapter).ShowDialog(this));
            ToolStripMenuItem help = AddMenuItem(menu.Items, DisplayNames.Help, null);
            AddMenuItem(help.DropDownItems, DisplayNames.About, (sender, e) => new AboutReport().ShowDialog(this));
            AddMenuItem(help.DropDownItems, "راهنمای برنامه نویس", (sender, e) => new DeveloperManualForm().ShowDialog(this));
            Controls.Add(menu);
            MainMenuStrip = menu;
            ClientSize = new System.Drawing.Size(1000, 700);
        }

        /// <summary>
        /// A null click is for items that only open a submenu.
        /// </summary>
        private static ToolStripMenuItem AddMenuItem(ToolStripItemCollection items, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            items.Add(item);
            return item;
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
            // Set before any work so later calls do nothing even when this one throws.
            if (_initialized) return;
            _initialized = true;
            // Grid settings already present in the adapter's settings are kept.
            if (Settings.MyGridRowSettings.Count == 0) CreateGridRowSettings();

            string folder = _adapter.ReportsFolder;
            // Any .cfg file counts as an existing layout; the last used one is then loaded.
            if (Directory.Exists(folder) && Directory.GetFiles(folder, "*" + ReportConst.ReportFileExt).Length > 0)
            {
                LoadLayout(Path.Combine(folder, _adapter.LastReportLayout.LastReportLayoutFileName));
            }
            else
            {
                Form notice = new Form();
                notice.Text = DisplayNames.ReportDesignerFormName;
                notice.ClientSize = new System.Drawing.Size(420, 60);
                notice.Controls.Add(new Label { Text = DisplayNames.WaitForFirstTimeRepCreation, Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes });
                // Shown without blocking; Refresh paints it now, since the work below holds the UI
                // thread until it is closed.
                notice.Show();
                notice.Refresh();
                Directory.CreateDirectory(folder);
                // Page settings and reset designs come first so that TheBest is saved with them.
                ApplyPageSettings();
                MyHeaderDesigner.ResetHeaderFooterDefinitions();
                MyFooterDesigner.ResetHeaderFooterDefinitions();
                SaveReport(Path.Combine(folder, ReportConst.TheBestSettingFileName));
                notice.Close();
                // The grid tabs are built only after TheBest is written.
                ShowSettings();
                UseLayout(Path.Combine(folder, ReportConst.TheBestSettingFileName));
            }
        }

        /// <summary>
        /// One GridRowSettings per host grid, in order, with a Column per grid column.
        /// </summary>
        private void CreateGridRowSettings()
        {
            // Replaces every earlier grid setting; hidden grid columns start non-printable.
            Settings.MyGridRowSettings.Clear();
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

        /// <summary>
        /// Shows the current settings: a grid design tab per grid and the report settings.
        /// </summary>
        private void ShowSettings()
        {
            foreach (TabPage page in _gridPages)
            {
                // Disposing a page also disposes the design grid on it.
                _tabs.TabPages.Remove(page);
                page.Dispose();
            }
            _gridPages.Clear();
            foreach (GridRowSettings gridRowSettings in Settings.MyGridRowSettings)
            {
                DesignGridUserControl designGrid = new DesignGridUserControl(Settings.MyPrinterPageSettings);
                designGrid.Dock = DockStyle.Fill;
                TabPage page = new TabPage(DisplayNames.DesignColumnsSettings + " - " + gridRowSettings.Title);
                page.Controls.Add(designGrid);
                // Grid pages sit after the header and footer tabs and before the general settings
                // page, in grid order: with three grids at 2, 3 and 4, general settings moves to
                // 5.
                _tabs.TabPages.Insert(2 + _gridPages.Count, page);
                _gridPages.Add(page);
                // Read back by Tabs_Selected; the design grid stays empty until its page is
                // selected.
                page.Tag = gridRowSettings;
            }
            _generalSettingsGrid.SelectedObject = Settings.MyGeneralSettings;
        }

        /// <summary>
        /// A grid design is filled once its page shows: under Mono a grid filled before its handle
        /// exists never gets the placeholder row that the series preview writes into.
        /// </summary>
        private void Tabs_Selected(object sender, TabControlEventArgs e)
        {
            GridRowSettings gridRowSettings = e.TabPage == null ? null : e.TabPage.Tag as GridRowSettings;
            if (gridRowSettings == null) return;
            // The design grid is the page's only control, as ShowSettings adds it.
            DesignGridUserControl designGrid = (DesignGridUserControl)e.TabPage.Controls[0];
            // A page that already shows its settings is not filled again; BeginInvoke defers the
            // filling until the selection has been handled.
            if (designGrid.MyGridRowSettings != gridRowSettings)
                BeginInvoke((MethodInvoker)delegate { designGrid.MyGridRowSettings = gridRowSettings; });
        }

        /// <summary>
        /// Sizes both designers' pages to the page settings and renumbers the page series.
        /// </summary>
        internal void ApplyPageSettings()
        {
            MyHeaderDesigner.NotifyPageSettingsChanged(Settings.MyPrinterPageSettings, true);
            MyFooterDesigner.NotifyPageSettingsChanged(Settings.MyPrinterPageSettings, true);
            CalculatePrintSerieBasedOnAllGrids(Settings);
        }

        /// <summary>
        /// Loads a layout file into the settings and both designers; it becomes the last used layout.
        /// </summary>
        internal void LoadLayout(string fileName)
        {
            // Only the file name reaches the adapter, while the full path is kept as the current
            // layout.
            _adapter.LoadReportByName(Path.GetFileName(fileName));
            ApplyPageSettings();
            ShowSettings();
            UseLayout(fileName);
        }

        /// <summary>
        /// Saves the current design under another name; it becomes the last used layout. TheBest
        /// stays as it is.
        /// </summary>
        internal void SaveLayoutAs(string fileName)
        {
            // Only the file name is compared, so TheBest is refused in any folder.
            if (Path.GetFileName(fileName) == ReportConst.TheBestSettingFileName)
            {
                MessageBox.Show(DisplayNames.AskLoadDefaultsForTheBest);
                return;
            }
            SaveReport(fileName);
            UseLayout(fileName);
        }

        private void UseLayout(string fileName)
        {
            _layoutFileName = Path.GetFileName(fileName);
            _adapter.LastReportLayout.LastReportLayoutFileName = _layoutFileName;
            // The last used layout is saved at every change, not only on close.
            _adapter.LastReportLayout.Save();
            GnrlVars.strReportSettingPathAndFileName = fileName;
        }

        private void LoadData_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = _adapter.ReportsFolder;
            dialog.Filter = "*" + ReportConst.ReportFileExt + "|*" + ReportConst.ReportFileExt;
            if (dialog.ShowDialog(this) == DialogResult.OK) LoadLayout(dialog.FileName);
        }

        private void SaveData_Click(object sender, EventArgs e)
        {
            // TheBest is never overwritten from here; Save turns into Save As.
            if (_layoutFileName == ReportConst.TheBestSettingFileName)
                SaveDataAs_Click(sender, e);
            else
                SaveLayoutAs(Path.Combine(_adapter.ReportsFolder, _layoutFileName));
        }

        private void SaveDataAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = _adapter.ReportsFolder;
            dialog.Filter = "*" + ReportConst.ReportFileExt + "|*" + ReportConst.ReportFileExt;
            // Appends .cfg when the typed name has no extension.
            dialog.DefaultExt = ReportConst.ReportFileExt;
            if (dialog.ShowDialog(this) == DialogResult.OK) SaveLayoutAs(dialog.FileName);
        }

        private void ResetData_Click(object sender, EventArgs e)
        {
            // Nothing is written to disk; the reset design replaces the shown one until saved.
            if (MessageBox.Show(DisplayNames.AskLoadDefaults, "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            MyHeaderDesigner.ResetHeaderFooterDefinitions();
            MyFooterDesigner.ResetHeaderFooterDefinitions();
            // Rebuilt from the host grids before the page series is renumbered and the tabs are
            // rebuilt.
            CreateGridRowSettings();
            ApplyPageSettings();
            ShowSettings();
        }

        private void SetPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog dialog = new PageSetupDialog();
            dialog.PageSettings = Settings.MyPrinterPageSettings;
            // Margins are kept in hundredths of an inch; the dialog converts them for display
            // where the system uses metric units.
            dialog.EnableMetric = true;
            if (dialog.ShowDialog(this) == DialogResult.OK) ApplyPageSettings();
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
            // In landscape the paper's height is the printable width. It must be above zero, or
            // the division below throws DivideByZeroException.
            int printableWidth = (page.Landscape ? page.PaperSize.Height : page.PaperSize.Width) - page.Margins.Left - page.Margins.Right;
            // Starts at 1 so the preview's divisor is never 0, even with no printable grid.
            int maxSerie = 1;
            foreach (GridRowSettings gridRowSettings in allSettings.MyGridRowSettings)
            {
                if (!gridRowSettings.Printable) continue;
                // A sorted copy; the settings' own column order is left as it is.
                List<Column> columns = new List<Column>(gridRowSettings.Columns);
                columns.Sort();
                int width = gridRowSettings.Indent;
                foreach (Column column in columns)
                {
                    // Non-printable columns get 0, printable ones 1 and up.
                    column.PrintSeriesIndex = 0;
                    if (!column.IsPrintable) continue;
                    // A column keeps the series in which it starts. Width 600 and indent 50 with
                    // columns of 200, 300 and 250: all three get 1, the total reaches 800 and the
                    // grid needs (800 + 599) / 600 = 2 page widths.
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
        /// in GnrlVars.strReportTempFilesFullPath. Every caller passes false as the first argument,
        /// which changes nothing here.
        /// </summary>
        public void PrepareReportToPreview(bool saveLayout, Enums.EnmReasonToCallPreview reasonToCallPreview)
        {
            CalculatePrintSerieBasedOnAllGrids(Settings);
            GnrlVars.ReasonToCallPreview = reasonToCallPreview;
            XPrinter printer = new XPrinter(_adapter, this, Settings, MyHeaderDesigner, MyFooterDesigner, MyDataGridViews);
            if (reasonToCallPreview == Enums.EnmReasonToCallPreview.Preview)
            {
                // The host form is minimized while its grids are walked, as the adapter's Preview does.
                _adapter.DataForm.Minimize();
                try
                {
                    printer.XPrintPreview(this);
                }
                finally
                {
                    _adapter.DataForm.Restore();
                }
                return;
            }
            // The printer's format is swapped for the export format only while the pages are made,
            // and put back even when printing throws.
            Enums.EnmImageFormatType imageFormat = Settings.MyPrinterSettings.ImageFormat;
            try
            {
                // Export always uses a resolution multiplier of 1.
                GnrlVars.intResolutionMultiplier = 1;
                Settings.MyPrinterSettings.ImageFormat = GnrlVars.ExportImageFormat;
                printer.PrintAllGrids();
            }
            finally
            {
                Settings.MyPrinterSettings.ImageFormat = imageFormat;
                // Reset so later prints and previews do not take the export path.
                GnrlVars.ReasonToCallPreview = Enums.EnmReasonToCallPreview.Preview;
            }
        }

        /// <summary>
        /// Prints the current design and settings, asking for the printer first.
        /// </summary>
        public void PrintReport()
        {
            CalculatePrintSerieBasedOnAllGrids(Settings);
            // The host form is restored even when printing throws.
            _adapter.DataForm.Minimize();
            try
            {
                new XPrinter(_adapter, this, Settings, MyHeaderDesigner, MyFooterDesigner, MyDataGridViews).XPrint(true, this);
            }
            finally
            {
                _adapter.DataForm.Restore();
            }
        }
    }
}

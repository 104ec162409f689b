/*
 * Dialog that lets the user pick a saved report layout file, choose which grids to print, how many
 * copies and which rows, and then preview or print through XPrinter. One AllSettings object holds
 * all of this state. The control handlers write into it, choosing a layout in the combo loads an
 * XML file into it and into the header/footer designers, and SaveSetting writes it back to the
 * layout file. The constructor fills the controls and then sets the combo text, and that can
 * trigger the first layout load. The ItemCheck and FormClosing handlers are attached only in Load,
 * so checks set during construction skip the grid-adjacency rules.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using System.IO;
using CydeZo.Settings;
using CydeZo.Util;
using CydeZo.Regional;

namespace CydeZo.Forms
{
    public class SelectivePrintForm : BaseForm
    {

        /// <summary>
        /// Created on first read of AllSettings. It is shared by every handler and handed to
        /// XPrinter and Report, so edits made here reach the printer and the saved file.
        /// </summary>
        private AllSettings _allSettings;
        private ReportDesignForm _designerUiForm;
        private HeaderFooterDesigner _footerDesigner;
        private HeaderFooterDesigner _headerDesigner;
        private ReportDesignerAdapter _reportDesigner;
        /// <summary>
        /// Taken from the adapter in Initialize. Index i of this list, item i of chkListBoxGrids
        /// and entry i of MyGridRowSettings are expected to describe the same grid.
        /// </summary>
        private List<DataGridViewContainer> _reportGrids;

        private Panel panel2;
        private Panel panel3;
        private GroupBox grpGeneralSettings;
        private Panel pnl;
        private ComboBox cbxDocStyle;
        private Label lblPrintDocStyle;
        private Panel panel1;
        private GroupBox grpRowsPrintsOptions;
        private RadioButton optPrintSelectedRows;
        private RadioButton optPrintAllRows;
        private Panel pnlGrids;
        private CheckedListBox chkListBoxGrids;
        private Label lblGridTitles;
        private Panel pnlSettings;
        private Button btnCancel;
        private Button btnProperties;
        private Button btnPrint;
        private Button btnPreview;
        private Button btnHeaderFooter;
        private Panel panel4;
        private NumericUpDown nudPrintDocNo;
        private Label lblPrintDocNo;
        private Panel panel5;
        private RadioButton optPrintCurRow;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters. Controls must exist before InitializeCulture sets their texts. The
        /// adapter must be stored before Initialize reads it. InitializeProperties runs last
        /// because selecting a combo item loads a layout that indexes the grid list filled by
        /// Initialize.
        /// </summary>
        public SelectivePrintForm(ReportDesignerAdapter reportDesigner)
        {
            InitializeComponent();
            _reportDesigner = reportDesigner;
            InitializeCulture();
            Initialize();
            InitializeProperties();
        }

        #region Properties

        /// <summary>
        /// The designer form is created and initialized once, on first access. Every later access
        /// sets it invisible again before returning it. The header and footer designers used by
        /// this dialog live on that form.
        /// </summary>
        private ReportDesignForm ReportDesignerUI
        {
            get
            {
                if (_designerUiForm == null)
                {
                    _designerUiForm = _reportDesigner.CreateAndGetReportDesignrForm();
                    _designerUiForm.Initialize();
                }
                lock (_designerUiForm)
                {
                    _designerUiForm.Visible = false;
                }
                return _designerUiForm;
            }
        }

        /// <summary>
        ///   تنظیمات کامل فرمت سربرگ
        /// </summary>
        protected AllSettings AllSettings
        {
            get
            {
                if (_allSettings == null) _allSettings = new AllSettings();
                return _allSettings;
            }
            set { _allSettings = value; }
        }

        /// <summary>
        ///   مجموعه گریدهای موجود در گزارش
        /// </summary>
        protected List<DataGridViewContainer> DataGridViews
        {
            get { return _reportGrids; }
        }

        /// <summary>
        ///   HeaderFooterDesigner
        /// </summary>
        protected HeaderFooterDesigner FooterDesigner
        {
            // Reading this creates the designer form if it does not exist yet. The setter stores
            // into a field that this getter does not read.
            get { return ReportDesignerUI.MyFooterDesigner; }
            set { _footerDesigner = value; }
        }

        /// <summary>
        ///   HeaderDesigner
        /// </summary>
        protected HeaderFooterDesigner HeaderDesigner
        {
            get { return ReportDesignerUI.MyHeaderDesigner; }
            set { _headerDesigner = value; }
        }

        protected ReportDesignerAdapter ReportDesigner
        {
            get { return _reportDesigner; }
        }

        /// <summary>
        ///   مسیر فایل هایی که طراحی گزارش روی آنها اعمال می شود
        /// </summary>
        protected string[] ReportFiles
        {
            get
            {
                // Returns null when the folder is missing; otherwise it searches the disk again on
                // each read.
                string folderPath = ReportDesigner.ReportsFolder;
                if (!Directory.Exists(folderPath))
                    return null;
                return Directory.GetFiles(folderPath, '*' + ReportConst.ReportFileExt);
            }
        }

        #endregion

        /// <summary>
        ///   متد مسئول ذخیره تنظیمات
        /// </summary>
        private void SaveSetting()
        {
            // The stored PrintDocStyle takes priority over the combo text when picking the target
            // file. For example, if the stored style is "A" and the combo shows "B", the settings
            // are written to A plus the report extension. The existing file is overwritten with
            // the current AllSettings and snapshots (mementos) of the header and footer designers.
            string printDocStyle = cbxDocStyle.Text;
            if (!string.IsNullOrEmpty(AllSettings.MyGeneralSettings.PrintDocStyle))
            {
                printDocStyle = AllSettings.MyGeneralSettings.PrintDocStyle;
            }
            string filename = ReportDesigner.ReportsFolder + Path.DirectorySeparatorChar + printDocStyle + ReportConst.ReportFileExt;
            var report = new Report();
            report.Designer = _reportDesigner;
            // The new Report is bound to the adapter's user panels before the mementos are taken,
            // as LoadReportFromName does when reading.
            report.HeaderDesigner.MyUserPanels = _reportDesigner.HeaderPanels;
            report.FooterDesigner.MyUserPanels = _reportDesigner.FooterPanels;
            report.HeaderDesignerMemento = HeaderDesigner.CreateMemento();
            report.FooterDesignerMemento = FooterDesigner.CreateMemento();
            report.Settings.Reset(AllSettings);
            report.SaveSettingsToXML(filename);
        }

        /// <summary>
        ///   نمایش تنظیمات کاغد
        /// </summary>
        private void SetPage()
        {
            // The dialog is bound directly to the page settings and printer settings objects
            // inside AllSettings, so choices made in it apply to those objects.
            var pgDialog = new PageSetupDialog
                               {
                                   ShowHelp = false,
                                   AllowPaper = true,
                                   ShowNetwork = true,
                                   AllowMargins = true,
                                   AllowPrinter = true,
                                   EnableMetric = true,
                                   AllowOrientation = true,
                                   MinMargins = new CydeZo.Drawing.Margins(),
                                   PageSettings = AllSettings.MyPrinterPageSettings,
                                   PrinterSettings = AllSettings.MyPrinterPageSettings.PrinterSettings
                               };
            pgDialog.ShowDialog(this);
        }

        /// <summary>
        ///   مقدار دهی اولیه فرم
        /// </summary>
        protected void Initialize()
        {
            _reportGrids = ReportDesigner.MyDataGridViewContainers;
            chkListBoxGrids.Items.Clear();

            // Items are added in container order to keep the index mapping with _reportGrids. Each
            // item starts checked when its container's Printable flag is set.
            for (int index = 0; index < _reportGrids.Count; index++)
            {
                DataGridViewContainer container = _reportGrids[index];
                bool isPrintableGridView = container.Printable;
                string title = container.Title;
                // PadRight pads to a total width, not by a count. Index 0 gives width 0, so the
                // title is unchanged. At index 2 with "Orders" (6 chars) the width is 10, so 4
                // spaces are appended. Titles already as long as the width are left as they are.
                title = title.PadRight(index * 5, ' ');
                chkListBoxGrids.Items.Add(title, isPrintableGridView);
            }

            cbxDocStyle.Items.Clear();
            // Only file names without extension are listed, and the combo is Sorted, so the order
            // is alphabetical rather than disk order.
            if (ReportFiles != null)
                foreach (string path in ReportFiles)
                {
                    string title = System.IO.Path.GetFileNameWithoutExtension(path);
                    if (!string.IsNullOrEmpty(title))
                    {
                        cbxDocStyle.Items.Add(title);
                    }
                }
        }

        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            Text = "تنظیمات سربرگ";
            // Labels are docked right so they sit on the right of their inputs in the
            // right-to-left layout.
            RightToLeftLayout = true;
            lblGridTitles.Text = "انتخاب جدول : ";
            grpGeneralSettings.Text = "تنظیمات عمومی";

            lblPrintDocNo.Dock = DockStyle.Right;
            lblPrintDocStyle.Dock = DockStyle.Right;

            foreach (Control control in grpRowsPrintsOptions.Controls)
            {
                if (control is RadioButton)
                {
                    control.RightToLeft = RightToLeft.Yes;
                }
            }
            grpRowsPrintsOptions.Text = "نوع چاپ ردیف ها";
            optPrintAllRows.Text = "چاپ کلیه ردیف ها";
            optPrintCurRow.Text = "چاپ ردیف جاری";
            optPrintSelectedRows.Text = "چاپ ردیف های انتخابی";

            btnCancel.Text = "انصراف";
            btnHeaderFooter.Text = "&طراحی گزارش";
            btnPrint.Text = "چاپ";
            btnProperties.Text = "تنظیم کاغذ";
            btnPreview.Text = "پیش نمایش";
            lblPrintDocNo.Text = "تعداد نسخ";
            lblPrintDocStyle.Text = "طرح گزارش :";
        }

        protected virtual void InitializeProperties()
        {
            // The last used layout wins over TheBestFileName. The extension is stripped because
            // combo items are bare names, so both "X" and "X" plus the extension resolve to item
            // "X". On this DropDownList combo, setting Text to a listed name selects that item and
            // fires SelectedIndexChanged, which loads the layout.
            string docStyle = ReportDesigner.TheBestFileName;
            if (!string.IsNullOrEmpty(ReportDesigner.LastReportLayout.LastReportLayoutFileName))
            {
                docStyle = ReportDesigner.LastReportLayout.LastReportLayoutFileName;
            }
            cbxDocStyle.Text = System.IO.Path.GetFileNameWithoutExtension(docStyle);
        }

        /// <summary>
        ///   مقدار دهی اولیه امکانات چاپ توسط فایل تنظیمات
        /// </summary>
        /// <param name = "printDocStyle">مسیر فایل تنظیمات</param>
        private void SetProperties(string printDocStyle)
        {
            // Runs only when the file exists. Loading resets AllSettings from the file, and the
            // file can carry its own PrintDocStyle. If that value differs from the chosen name
            // (case-insensitive), that layout is loaded as well. Example: choosing "A" whose file
            // records "B" ends with B's settings in effect.
            if (!string.IsNullOrEmpty(printDocStyle) && File.Exists(printDocStyle))
            {
                printDocStyle = Path.GetFileNameWithoutExtension(printDocStyle);
                LoadReportFromName(printDocStyle);

                if (!string.IsNullOrEmpty(AllSettings.MyGeneralSettings.PrintDocStyle) &&
                    !printDocStyle.Equals(AllSettings.MyGeneralSettings.PrintDocStyle, StringComparison.OrdinalIgnoreCase))
                {
                    printDocStyle = AllSettings.MyGeneralSettings.PrintDocStyle;
                    LoadReportFromName(printDocStyle);
                }

                // NumericUpDown throws when the value is outside its Minimum–Maximum range; the
                // minimum here is 1.
                nudPrintDocNo.Value = AllSettings.MyPrinterSettings.Copies;
                // This assumes MyGridRowSettings has at least as many entries as there are grids.
                // Once Load has attached ItemCheck, each SetItemChecked goes through the adjacency
                // rules, which may change the check and write Printable back.
                for (int index = 0; index < _reportGrids.Count; index++)
                {
                    chkListBoxGrids.SetItemChecked(index, AllSettings.MyGridRowSettings[index].Printable);
                }
                switch (AllSettings.MyGeneralSettings.RowsPrintOption)
                {
                    case EnmRowsPrintOptions.AllRows:
                        optPrintAllRows.Checked = true;
                        break;
                    case EnmRowsPrintOptions.SelectedRows:
                        optPrintSelectedRows.Checked = true;
                        break;
                    case EnmRowsPrintOptions.CurRows:
                        optPrintCurRow.Checked = true;
                        break;
                    default:
                        // A row option outside the three known values throws instead of leaving
                        // the radio buttons unchanged.
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                string message = string.Format(DisplayNames.NotExistsAnyReportFile, printDocStyle);
                MessageBox.Show(this, message, "خطا", MessageBoxButtons.OK);
            }
        }

        protected void LoadReportFromName(string reportName)
        {
            // Builds the path from the bare report name plus the extension inside the reports
            // folder.
            string filename = ReportDesigner.ReportsFolder + Path.DirectorySeparatorChar + reportName + ReportConst.ReportFileExt;
            try
            {
                Report report = new Report();
                report.Designer = _reportDesigner;
                report.HeaderDesigner.MyUserPanels = _reportDesigner.HeaderPanels;
                report.FooterDesigner.MyUserPanels = _reportDesigner.FooterPanels;

                // The report is bound to the adapter and its panels before loading, matching how
                // SaveSetting builds it.
                report.LoadSettingsFromXML(filename);

                AllSettings.Reset(report.Settings);
                HeaderDesigner.SetMemento(report.HeaderDesignerMemento);
                FooterDesigner.SetMemento(report.FooterDesignerMemento);
            }
            catch (Exception)
            {
                string message = string.Format(DisplayNames.NotExistsAnyReportFile, filename);
                MessageBox.Show(this, message, "خطا", MessageBoxButtons.OK);
            }
        }

        #region Event Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnHeaderFooter_Click(object sender, EventArgs e)
        {
            _reportDesigner.Design(false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cbxDocStyle.Text))
            {
                // The printer is built before the settings are saved. It receives the same
                // AllSettings instance, so saving does not change what it prints.
                var printer = new XPrinter(_reportDesigner, this, AllSettings, HeaderDesigner, FooterDesigner, DataGridViews);
                PrintableForm dataForm = _reportDesigner.DataForm;
                try
                {
                    SaveSetting();
                    dataForm.Minimize();
                    // Stored here with the extension; btnPrint_Click stores it without one.
                    // InitializeProperties strips the extension, so both forms reopen the same
                    // item.
                    ReportDesigner.LastReportLayout.LastReportLayoutFileName = cbxDocStyle.Text + ReportConst.ReportFileExt;
                    ReportDesigner.LastReportLayout.Save();
                    printer.XPrintPreview(ReportDesignerUI);
                }
                finally
                {
                    // The data form is restored even if saving or preview throws.
                    dataForm.Restore();
                }
            }
            else
            {
                // With no layout selected, the error names the TheBestFileName path in the reports
                // folder.
                string path = ReportDesigner.ReportsFolder + Path.DirectorySeparatorChar + ReportDesigner.TheBestFileName;
                string message = string.Format(DisplayNames.NotExistsAnyReportFile, path);
                MessageBox.Show(this, message, "خطا", MessageBoxButtons.OK);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            _reportDesigner.DataForm.Minimize();
            ReportDesigner.LastReportLayout.LastReportLayoutFileName = cbxDocStyle.Text;
            ReportDesigner.LastReportLayout.Save();
            try
            {
                var printer = new XPrinter(_reportDesigner, this, AllSettings, HeaderDesigner, FooterDesigner, DataGridViews);
                // Settings are saved only when XPrint reports true; the data form is restored in
                // every case.
                if (printer.XPrint(true, this))
                {
                    SaveSetting();
                }
            }
            finally
            {
                _reportDesigner.DataForm.Restore();
            }
        }

        private void btnProperties_Click(object sender, EventArgs e)
        {
            SetPage();
        }

        /// <summary>
        /// The save happens before PrintDocStyle is updated, so the previous layout's settings go
        /// to the previous file. It is skipped when no previous style is recorded. Only then is the
        /// new style recorded and loaded.
        /// </summary>
        private void cbxDocStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(AllSettings.MyGeneralSettings.PrintDocStyle))
            {
                SaveSetting();
            }
            if (!string.IsNullOrEmpty(cbxDocStyle.Text))
            {
                AllSettings.MyGeneralSettings.PrintDocStyle = cbxDocStyle.Text;
                string filename = ReportDesigner.ReportsFolder + Path.DirectorySeparatorChar + cbxDocStyle.Text + ReportConst.ReportFileExt;
                SetProperties(filename);
            }
        }

        private void chkListBoxGrids_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int index = e.Index;
            // Rule 1: an interior item whose neighbours are both checked cannot be unchecked. For
            // example, with [✓,✓,✓], unchecking index 1 keeps it checked.
            if (e.NewValue == CheckState.Unchecked && index > 0 && index < chkListBoxGrids.Items.Count - 1 &&
                chkListBoxGrids.GetItemChecked(index - 1) && chkListBoxGrids.GetItemChecked(index + 1))
            {
                e.NewValue = CheckState.Checked;
            }
            // Rule 2: an item at index 2 or later cannot be checked while the item before it is
            // unchecked. For example, with [✓,✗,✗], checking index 2 is refused. Index 1 is exempt
            // because the condition needs an index greater than 1.
            if (e.NewValue == CheckState.Checked && index > 1 && index < chkListBoxGrids.Items.Count &&
                !chkListBoxGrids.GetItemChecked(index - 1))
            {
                e.NewValue = CheckState.Unchecked;
            }
            // Rule 3: an item cannot be checked when the next item is unchecked but the one after
            // that is checked. For example, with [✗,✗,✓], checking index 0 is refused.
            if (e.NewValue == CheckState.Checked && index >= 0 && index < chkListBoxGrids.Items.Count - 2 &&
                !chkListBoxGrids.GetItemChecked(index + 1) && chkListBoxGrids.GetItemChecked(index + 2))
            {
                e.NewValue = CheckState.Unchecked;
            }
            // The final state, after the rules, is written to the matching grid setting when such
            // an entry exists.
            if (AllSettings.MyGridRowSettings.Count > index)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    AllSettings.MyGridRowSettings[index].Printable = true;
                }
                else
                {
                    AllSettings.MyGridRowSettings[index].Printable = false;
                }
            }
        }

        private void nudPrintDocNo_ValueChanged(object sender, EventArgs e)
        {
            // Converts to short; the control's minimum of 1 keeps the value positive.
            AllSettings.MyPrinterSettings.Copies = decimal.ToInt16(nudPrintDocNo.Value);
        }

        private void optPrintAllRows_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the previous radio button also raises CheckedChanged, so each of these
            // handlers acts only for the button that became checked.
            if (optPrintAllRows.Checked) AllSettings.MyGeneralSettings.RowsPrintOption = EnmRowsPrintOptions.AllRows;
        }

        private void optPrintCurRow_CheckedChanged(object sender, EventArgs e)
        {
            if (optPrintCurRow.Checked) AllSettings.MyGeneralSettings.RowsPrintOption = EnmRowsPrintOptions.CurRows;
        }

        private void optPrintSelectedRows_CheckedChanged(object sender, EventArgs e)
        {
            if (optPrintSelectedRows.Checked) AllSettings.MyGeneralSettings.RowsPrintOption = EnmRowsPrintOptions.SelectedRows;
        }

        private void SelectivePrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no layouts listed there is nothing to save, so closing after the empty-folder
            // message in Load writes nothing.
            if (cbxDocStyle.Items.Count > 0)
            {
                SaveSetting();
                ReportDesigner.LastReportLayout.LastReportLayoutFileName = cbxDocStyle.Text + ReportConst.ReportFileExt;
                ReportDesigner.LastReportLayout.Save();
            }
        }

        private void SelectivePrintForm_Load(object sender, EventArgs e)
        {
            // With no layout files, the error names TheBestSettingFileName in the reports folder
            // and the dialog closes.
            if (cbxDocStyle.Items.Count == 0)
            {
                string path = ReportDesigner.ReportsFolder + Path.DirectorySeparatorChar + ReportConst.TheBestSettingFileName;
                string message = string.Format(DisplayNames.NotExistsAnyReportFile, path);
                MessageBox.Show(this, message, "خطا", MessageBoxButtons.OK);
                Close();
            }
            // Attached here rather than in InitializeComponent, so check states set during
            // construction are not filtered by the adjacency rules.
            chkListBoxGrids.ItemCheck += chkListBoxGrids_ItemCheck;
            FormClosing += SelectivePrintForm_FormClosing;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. pnlCenter is a local panel holding the general settings
        /// group, placed between the buttons panel on the left and the grid list on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpGeneralSettings = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbxDocStyle = new System.Windows.Forms.ComboBox();
            this.lblPrintDocStyle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nudPrintDocNo = new System.Windows.Forms.NumericUpDown();
            this.lblPrintDocNo = new System.Windows.Forms.Label();
            this.grpRowsPrintsOptions = new System.Windows.Forms.GroupBox();
            this.optPrintCurRow = new System.Windows.Forms.RadioButton();
            this.optPrintSelectedRows = new System.Windows.Forms.RadioButton();
            this.optPrintAllRows = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlGrids = new System.Windows.Forms.Panel();
            this.chkListBoxGrids = new System.Windows.Forms.CheckedListBox();
            this.lblGridTitles = new System.Windows.Forms.Label();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.btnProperties = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnHeaderFooter = new System.Windows.Forms.Button();
            System.Windows.Forms.Panel pnlCenter = new System.Windows.Forms.Panel();
            pnlCenter.SuspendLayout();
            this.grpGeneralSettings.SuspendLayout();
            this.pnl.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintDocNo)).BeginInit();
            this.grpRowsPrintsOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlGrids.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCenter
            // 
            pnlCenter.Controls.Add(this.grpGeneralSettings);
            pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlCenter.Location = new System.Drawing.Point(161, 0);
            pnlCenter.Name = "pnlCenter";
            pnlCenter.Padding = new System.Windows.Forms.Padding(10);
            pnlCenter.Size = new System.Drawing.Size(234, 288);
            pnlCenter.TabIndex = 2;
            // 
            // grpGeneralSettings
            // 
            this.grpGeneralSettings.Controls.Add(this.pnl);
            this.grpGeneralSettings.Controls.Add(this.panel1);
            this.grpGeneralSettings.Controls.Add(this.grpRowsPrintsOptions);
            this.grpGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGeneralSettings.Location = new System.Drawing.Point(10, 10);
            this.grpGeneralSettings.Margin = new System.Windows.Forms.Padding(5);
            this.grpGeneralSettings.Name = "grpGeneralSettings";
            this.grpGeneralSettings.Padding = new System.Windows.Forms.Padding(5);
            this.grpGeneralSettings.Size = new System.Drawing.Size(214, 268);
            this.grpGeneralSettings.TabIndex = 0;
            this.grpGeneralSettings.TabStop = false;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.panel5);
            this.pnl.Controls.Add(this.lblPrintDocStyle);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(5, 147);
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(3);
            this.pnl.Size = new System.Drawing.Size(204, 33);
            this.pnl.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbxDocStyle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(3);
            this.panel5.Size = new System.Drawing.Size(126, 27);
            this.panel5.TabIndex = 5;
            // 
            // cbxDocStyle
            // 
            this.cbxDocStyle.AllowDrop = true;
            this.cbxDocStyle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbxDocStyle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbxDocStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxDocStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDocStyle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDocStyle.Location = new System.Drawing.Point(3, 3);
            this.cbxDocStyle.Name = "cbxDocStyle";
            this.cbxDocStyle.Size = new System.Drawing.Size(120, 21);
            this.cbxDocStyle.Sorted = true;
            this.cbxDocStyle.TabIndex = 4;
            this.cbxDocStyle.SelectedIndexChanged += new System.EventHandler(this.cbxDocStyle_SelectedIndexChanged);
            // 
            // lblPrintDocStyle
            // 
            this.lblPrintDocStyle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPrintDocStyle.Location = new System.Drawing.Point(129, 3);
            this.lblPrintDocStyle.Name = "lblPrintDocStyle";
            this.lblPrintDocStyle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPrintDocStyle.Size = new System.Drawing.Size(72, 27);
            this.lblPrintDocStyle.TabIndex = 3;
            this.lblPrintDocStyle.Text = "PrintDocStyle";
            this.lblPrintDocStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.lblPrintDocNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 110);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(204, 37);
            this.panel1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.nudPrintDocNo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(5, 5);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(132, 27);
            this.panel4.TabIndex = 7;
            // 
            // nudPrintDocNo
            // 
            this.nudPrintDocNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPrintDocNo.Location = new System.Drawing.Point(3, 3);
            this.nudPrintDocNo.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudPrintDocNo.Name = "nudPrintDocNo";
            this.nudPrintDocNo.Size = new System.Drawing.Size(126, 20);
            this.nudPrintDocNo.TabIndex = 6;
            this.nudPrintDocNo.Value = new decimal(new int[] {1, 0, 0, 0});
            this.nudPrintDocNo.ValueChanged += new System.EventHandler(this.nudPrintDocNo_ValueChanged);
            // 
            // lblPrintDocNo
            // 
            this.lblPrintDocNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPrintDocNo.Location = new System.Drawing.Point(137, 5);
            this.lblPrintDocNo.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrintDocNo.Name = "lblPrintDocNo";
            this.lblPrintDocNo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPrintDocNo.Size = new System.Drawing.Size(62, 27);
            this.lblPrintDocNo.TabIndex = 5;
            this.lblPrintDocNo.Text = "PrintDocNo";
            this.lblPrintDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRowsPrintsOptions
            // 
            this.grpRowsPrintsOptions.AutoSize = true;
            this.grpRowsPrintsOptions.Controls.Add(this.optPrintCurRow);
            this.grpRowsPrintsOptions.Controls.Add(this.optPrintSelectedRows);
            this.grpRowsPrintsOptions.Controls.Add(this.optPrintAllRows);
            this.grpRowsPrintsOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRowsPrintsOptions.Location = new System.Drawing.Point(5, 18);
            this.grpRowsPrintsOptions.Name = "grpRowsPrintsOptions";
            this.grpRowsPrintsOptions.Padding = new System.Windows.Forms.Padding(5);
            this.grpRowsPrintsOptions.Size = new System.Drawing.Size(204, 92);
            this.grpRowsPrintsOptions.TabIndex = 1;
            this.grpRowsPrintsOptions.TabStop = false;
            this.grpRowsPrintsOptions.Text = "RowsPrintsOptions";
            // 
            // optPrintCurRow
            // 
            this.optPrintCurRow.AutoSize = true;
            this.optPrintCurRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.optPrintCurRow.Location = new System.Drawing.Point(5, 64);
            this.optPrintCurRow.Margin = new System.Windows.Forms.Padding(10);
            this.optPrintCurRow.Name = "optPrintCurRow";
            this.optPrintCurRow.Padding = new System.Windows.Forms.Padding(3);
            this.optPrintCurRow.Size = new System.Drawing.Size(194, 23);
            this.optPrintCurRow.TabIndex = 5;
            this.optPrintCurRow.Text = "PrintCurRow";
            this.optPrintCurRow.UseVisualStyleBackColor = true;
            this.optPrintCurRow.CheckedChanged += new System.EventHandler(this.optPrintCurRow_CheckedChanged);
            // 
            // optPrintSelectedRows
            // 
            this.optPrintSelectedRows.AutoSize = true;
            this.optPrintSelectedRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.optPrintSelectedRows.Location = new System.Drawing.Point(5, 41);
            this.optPrintSelectedRows.Margin = new System.Windows.Forms.Padding(10);
            this.optPrintSelectedRows.Name = "optPrintSelectedRows";
            this.optPrintSelectedRows.Padding = new System.Windows.Forms.Padding(3);
            this.optPrintSelectedRows.Size = new System.Drawing.Size(194, 23);
            this.optPrintSelectedRows.TabIndex = 4;
            this.optPrintSelectedRows.Text = "PrintSelectedRows";
            this.optPrintSelectedRows.UseVisualStyleBackColor = true;
            this.optPrintSelectedRows.CheckedChanged += new System.EventHandler(this.optPrintSelectedRows_CheckedChanged);
            // 
            // optPrintAllRows
            // 
            this.optPrintAllRows.AutoSize = true;
            this.optPrintAllRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.optPrintAllRows.Location = new System.Drawing.Point(5, 18);
            this.optPrintAllRows.Margin = new System.Windows.Forms.Padding(10);
            this.optPrintAllRows.Name = "optPrintAllRows";
            this.optPrintAllRows.Padding = new System.Windows.Forms.Padding(3);
            this.optPrintAllRows.Size = new System.Drawing.Size(194, 23);
            this.optPrintAllRows.TabIndex = 3;
            this.optPrintAllRows.Text = "PrintAllRows";
            this.optPrintAllRows.UseVisualStyleBackColor = true;
            this.optPrintAllRows.CheckedChanged += new System.EventHandler(this.optPrintAllRows_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 288);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(569, 30);
            this.panel2.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(pnlCenter);
            this.panel3.Controls.Add(this.pnlGrids);
            this.panel3.Controls.Add(this.pnlSettings);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(569, 288);
            this.panel3.TabIndex = 5;
            // 
            // pnlGrids
            // 
            this.pnlGrids.Controls.Add(this.chkListBoxGrids);
            this.pnlGrids.Controls.Add(this.lblGridTitles);
            this.pnlGrids.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlGrids.Location = new System.Drawing.Point(395, 0);
            this.pnlGrids.Margin = new System.Windows.Forms.Padding(5);
            this.pnlGrids.Name = "pnlGrids";
            this.pnlGrids.Padding = new System.Windows.Forms.Padding(5);
            this.pnlGrids.Size = new System.Drawing.Size(174, 288);
            this.pnlGrids.TabIndex = 0;
            // 
            // chkListBoxGrids
            // 
            this.chkListBoxGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListBoxGrids.FormattingEnabled = true;
            this.chkListBoxGrids.Location = new System.Drawing.Point(5, 26);
            this.chkListBoxGrids.Name = "chkListBoxGrids";
            this.chkListBoxGrids.Size = new System.Drawing.Size(164, 257);
            this.chkListBoxGrids.TabIndex = 4;
            // 
            // lblGridTitles
            // 
            this.lblGridTitles.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGridTitles.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridTitles.Location = new System.Drawing.Point(5, 5);
            this.lblGridTitles.Margin = new System.Windows.Forms.Padding(3);
            this.lblGridTitles.Name = "lblGridTitles";
            this.lblGridTitles.Padding = new System.Windows.Forms.Padding(3);
            this.lblGridTitles.Size = new System.Drawing.Size(164, 21);
            this.lblGridTitles.TabIndex = 3;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.btnProperties);
            this.pnlSettings.Controls.Add(this.btnPrint);
            this.pnlSettings.Controls.Add(this.btnPreview);
            this.pnlSettings.Controls.Add(this.btnHeaderFooter);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Padding = new System.Windows.Forms.Padding(5);
            this.pnlSettings.Size = new System.Drawing.Size(161, 288);
            this.pnlSettings.TabIndex = 1;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProperties.Location = new System.Drawing.Point(8, 224);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(145, 24);
            this.btnProperties.TabIndex = 3;
            this.btnProperties.Text = "btnProperties";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(8, 254);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(145, 24);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "&btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(8, 194);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(145, 24);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnHeaderFooter
            // 
            this.btnHeaderFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeaderFooter.Location = new System.Drawing.Point(8, 164);
            this.btnHeaderFooter.Name = "btnHeaderFooter";
            this.btnHeaderFooter.Size = new System.Drawing.Size(145, 24);
            this.btnHeaderFooter.TabIndex = 0;
            this.btnHeaderFooter.Text = "btnHeaderFooter";
            this.btnHeaderFooter.UseVisualStyleBackColor = true;
            this.btnHeaderFooter.Click += new System.EventHandler(this.btnHeaderFooter_Click);
            // 
            // SelectivePrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 318);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectivePrintForm";
            this.Text = "Header/Footer Settings";
            this.Load += new System.EventHandler(this.SelectivePrintForm_Load);
            pnlCenter.ResumeLayout(false);
            this.grpGeneralSettings.ResumeLayout(false);
            this.grpGeneralSettings.PerformLayout();
            this.pnl.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintDocNo)).EndInit();
            this.grpRowsPrintsOptions.ResumeLayout(false);
            this.grpRowsPrintsOptions.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlGrids.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

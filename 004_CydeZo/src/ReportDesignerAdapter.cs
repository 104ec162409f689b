/*
 * Links a host form's grids and header and footer panels, listed through designer-edited
 * containers, to the report designer and the printer. The data form is taken from the first grid
 * container, or else the first header or footer panel. ReportsFolder builds the settings folder
 * from a root, corporation, role and user path and Identity, filling in any part that is empty.
 * LoadReportByName reads a saved report and copies its settings and its header and footer state
 * into one shared design form. Print and Preview load a layout and pass it to XPrinter, and the
 * host's text events are relayed through GetGridCellText and GetControlText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Text;

using CydeZo.Commands;
using CydeZo.Util;
using CydeZo.Toolbox;
using CydeZo.Forms;
using CydeZo.Regional;
using CydeZo.Settings;
using CydeZo.Deleagates;
using CydeZo.Deleagates.EventsArgs;
using BrowsableAttribute = System.ComponentModel.BrowsableAttribute;

namespace CydeZo
{
    [ToolboxItem(true), Category("CydeZo"), ToolboxBitmap(typeof(ReportDesignerAdapter), "ReportDesignerAdapter.bmp")]
    public class ReportDesignerAdapter : Component
    {
        /// <summary>
        /// An empty Identity makes ReportsFolder substitute the data form's name later.
        /// IgnoreControl holds full type names separated by semicolons.
        /// </summary>
        public ReportDesignerAdapter()
        {
            Identity = "";
            IgnoreControl = "System.Windows.Forms.Button;System.Windows.Forms.GroupBox;System.Windows.Forms.DataGridView";
            TheBestFileName = ReportConst.TheBestSettingFileName;
            OutPageControlColor = Color.Tomato;

        }

        #region dataMembers

        /// <summary>
        /// Each container list is created on its first read, so callers never see null.
        /// </summary>
        List<DataGridViewContainer> _myDataGridViewContainers;
        List<PanelContainer> _myFooterPanelContainers;
        List<PanelContainer> _myHeaderPanelContainers;

        /// <summary>
        /// The page-number style and the settings object are also created on their first read.
        /// </summary>
        PageNoStyle _pageNoStyle;
        AllSettings _settings;
        /// <summary>
        /// Holds the last-used layout record, which LastReportLayout loads or creates only once.
        /// </summary>
        LastUsedReportLayout _DefaultSettings;

        /// <summary>
        /// These lists are copied from the containers on first access and never rebuilt, so
        /// containers added after that are not reflected.
        /// </summary>
        List<Panel> _headerPanels;
        List<Panel> _footerPanels;
        List<DataGridView> _dataGridViews;

        /// <summary>
        /// Both forms are created once and kept; the one design form is shared by Design,
        /// LoadReportByName, Print and Preview.
        /// </summary>
        PrintableForm _dataForm;
        ReportDesignForm _reportDesignerForm;

        #endregion

        #region Properties

        /// <summary>
        /// Every read goes through CreateAndGetReportDesignrForm, so the first use of
        /// HeaderDesigner or FooterDesigner builds the design form.
        /// </summary>
        ReportDesignForm ReportDesignerUI
        {
            get
            {
                return CreateAndGetReportDesignrForm();
            }
        }

        protected HeaderFooterDesigner FooterDesigner
        {
            get { return ReportDesignerUI.MyFooterDesigner; }
        }
        protected HeaderFooterDesigner HeaderDesigner
        {
            get { return ReportDesignerUI.MyHeaderDesigner; }
        }

        /// <summary>
        /// Identity is the last folder in ReportsFolder, and the part of it before the first
        /// backslash names the LastUsed file.
        /// </summary>
        [DefaultValue(0), DisplayName("کد مشخصه گزارش"), Category("تنظیمات")]
        public string Identity { get; set; }

        /// <summary>
        /// With Content serialization the designer writes the list's items into the existing list,
        /// which is why the property has only a getter that creates the list on demand.
        /// </summary>
        [ Category("تنظیمات"), DisplayName("جداول گزارش"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DefaultValue((String)null)]
        public List<DataGridViewContainer> MyDataGridViewContainers
        {
            get
            {
                if (_myDataGridViewContainers == null)
                {
                    _myDataGridViewContainers = new List<DataGridViewContainer>();
                }
                return _myDataGridViewContainers;
            }
        }

        [Category("تنظیمات"), DefaultValue((String)null), DisplayName("محتویات سربرگ گزارش"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<PanelContainer> MyHeaderPanelContainers
        {
            get
            {
                if (_myHeaderPanelContainers == null)
                {                    
                    _myHeaderPanelContainers = new List<PanelContainer>();
                }
                return _myHeaderPanelContainers;
            }
        }

        [Category("تنظیمات"), DefaultValue((String)null), DisplayName("محتویات پاورقی گزارش"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<PanelContainer> MyFooterPanelContainers
        {
            get {
                if (_myFooterPanelContainers == null)
                {
                    _myFooterPanelContainers = new List<PanelContainer>();
                }
                return _myFooterPanelContainers;
            }
        }

        /// <summary>
        /// The page-number style object is created lazily and the same instance is returned on
        /// every read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DisplayName("310) قالب نمایش شماره صفحه"), Browsable(true), Category("تنظیمات صفحه")]
        public PageNoStyle PageNoStyle
        {
            get
            {
                if (_pageNoStyle == null)
                {
                    _pageNoStyle = new PageNoStyle();
                }

                lock (_pageNoStyle)
                {
                    return _pageNoStyle;
                }
            }
        }

        /// <summary>
        /// LoadReportByName updates this instance through Reset instead of assigning a new one.
        /// </summary>
        [Category("تنظیمات کلی"), Browsable(false), DisplayName("تنظیمات"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        internal AllSettings Settings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = new AllSettings();
                }

                lock (_settings)
                {
                    return _settings;
                }
            }
        }

        [Category("Designer")]
        [Browsable(false)]
        public string IgnoreControl { get; set; }

           /// <summary>
           /// Lists the files in ReportsFolder that end with ReportConst.ReportFileExt. Reading
           /// this runs ReportsFolder with its side effects, and Directory.GetFiles throws if that
           /// folder does not exist.
           /// </summary>
           [Browsable(false)]
        public string[] ReportFileNames
        {
            get
            {
                string filter = '*' + ReportConst.ReportFileExt;
                return Directory.GetFiles(ReportsFolder, filter);
            }
        }

        [Category("Designer"), Browsable(false)]
        [DefaultValue(typeof(Color), "Tomato")]
        public Color OutPageControlColor { get; set; }

        /// <summary>
        /// Built from the first grid container, else the first header panel, else the first footer
        /// panel. If none exists an exception is thrown and nothing is cached, so the next read
        /// tries again.
        /// </summary>
        [Browsable(false)]
        public PrintableForm DataForm
        {
            get
            {
                if (_dataForm == null)
                {
                    if (MyDataGridViewContainers.Count > 0)
                        _dataForm = new PrintableForm(MyDataGridViewContainers[0].MyDataGridView);
                    else if (MyHeaderPanelContainers.Count > 0)
                        _dataForm = new PrintableForm(MyHeaderPanelContainers[0].MyPanel);
                    else if (MyFooterPanelContainers.Count > 0)
                        _dataForm = new PrintableForm(MyFooterPanelContainers[0].MyPanel);
                    else throw new Exception("هیچ گرید یا پنل یا شبکه دادهای به گزارش اتصال داده نشده است.");
                }
                return _dataForm;
            }
        }

        /// <summary>
        /// When this is empty, ReportsFolder sets it to a "Report Settings" folder inside the
        /// user's documents folder.
        /// </summary>
        [Category("تنظیمات"), DefaultValue("")]
        [Browsable(true)]
        public string ReportSettingRootDirectory { get; set; }

        /// <summary>
        /// CorporationPath, RolePath and UserPath are filled from GnrlVars the first time
        /// ReportsFolder finds them empty.
        /// </summary>
        [Category("تنظیمات")]
        [Browsable(false)]
        public string CorporationPath { get; set; }


        [Browsable(false)]
        [Category("تنظیمات")]
        public string RolePath { get; set; }

        [Category("تنظیمات")]
        [Browsable(false)]
        public string UserPath { get; set; }

        /// <summary>
        /// Preview loads this layout, and it becomes the first value stored in a new LastUsed file.
        /// </summary>
        [Category("تنظیمات")]
        [Browsable(false)]
        public string TheBestFileName { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Host handlers supply printed text for grid cells and for header and footer controls;
        /// they are called through GetGridCellText and GetControlText.
        /// </summary>
        [Category("داده ها"), DisplayName("ReadGridsCellText")]
        public event ReadGridCellText ReadGridsCellText;


        [Category("داده ها"), DisplayName("رویداد کنترل تکست")]
        public event ReadPrintableControlText ReadHeaderFooterControlText;       

        #endregion

        /// <summary>
        /// Builds a temporary Report tied to this adapter and its panels and loads the XML file
        /// from ReportsFolder. Any failure passes to the caller unchanged.
        /// </summary>
        protected internal void LoadReportByName(string reportName)
        {
            string reportCompletePath = Path.Combine(ReportsFolder, reportName);
            try
            {
                Report r = new Report();
                r.Designer = this;
                r.HeaderDesigner.MyUserPanels = this.HeaderPanels;
                r.FooterDesigner.MyUserPanels = this.FooterPanels;

                r.LoadSettingsFromXML(reportCompletePath);

                // These steps run only after the XML has loaded, so a failed load leaves Settings
                // and both designers as they were.
                Settings.Reset(r.Settings);
                HeaderDesigner.SetMemento(r.HeaderDesignerMemento);
                FooterDesigner.SetMemento(r.FooterDesignerMemento);
            }
            catch (Exception)
            {
                throw;
            }

        }

        #region ReportLayoutUI

        /// <summary>
        /// Clears the master grid selection, then shows the shared design form modally, owned by
        /// the data form's window. DataForm is read first, so a component with no containers throws
        /// before the design form is built.
        /// </summary>
        public void Design()
        {
            XPrinter.ListOfMasterGridSelectedRows = null;


            PrintableForm pf = this.DataForm;
            ReportDesignForm reportDesignForm = CreateAndGetReportDesignrForm();
            reportDesignForm.ShowDialog(pf.MyForm);
        }

        /// <summary>
        /// Same as Design(), but the master grid selection is kept unless isDeleteSelectedRow is
        /// true.
        /// </summary>
        public void Design(bool isDeleteSelectedRow)
        {
            if (isDeleteSelectedRow)
                XPrinter.ListOfMasterGridSelectedRows = null;

            PrintableForm pf = this.DataForm;
            ReportDesignForm reportDesignForm = CreateAndGetReportDesignrForm();
            reportDesignForm.ShowDialog(pf.MyForm);
        }

        #endregion

        #region Printing For New Method
        /// <summary>
        /// برای چاپ مستقیم از گزارش استفاده می شود
        /// </summary>
        /// <param name="showDialog">نمایش پنجره چاپ باز شود یا خیر</param>
        /// <param name="owner">فرم اصلی که قراره تو هدر گزارشدهی استفاده شود</param>
        public void Print(bool showDialog, Form owner)
        {
            // The data form is minimized while printing, and the finally block restores it even if
            // loading or printing throws.
            XPrinter.ListOfMasterGridSelectedRows = null;
            this.DataForm.Minimize();

            try
            {
                // The first read of LastReportLayout may create and save the LastUsed file before
                // this layout loads.
                LoadReportByName(LastReportLayout.LastReportLayoutFileName);
                XPrinter printer = new XPrinter(this,owner, this.Settings, this.HeaderDesigner, this.FooterDesigner, this.MyDataGridViewContainers);
                printer.XPrint(showDialog, owner);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.DataForm.Restore();
            }
        }

        /// <summary>
        /// برای ایجاد پیش نمایش چاپ استفاده می شود
        /// </summary>
        /// <param name="CallerForm">فرم اصلی مورد استفاده در گزارش</param>
        public void Preview(Form CallerForm)
        {
            // Loads TheBestFileName instead of the last-used layout. Minimizing happens only after
            // loading and printer setup succeed, but the finally block still restores the form.
            // _reportDesignerForm is already set here, because LoadReportByName reached
            // HeaderDesigner, which creates it.
            XPrinter.ListOfMasterGridSelectedRows = null;
            try
            {
                LoadReportByName(TheBestFileName);
                XPrinter printer = new XPrinter(this, CallerForm, this.Settings, HeaderDesigner, FooterDesigner, MyDataGridViewContainers);
                this.DataForm.Minimize();
                printer.XPrintPreview(_reportDesignerForm);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.DataForm.Restore();
            }
        }

        /// <summary>
        ///     ایجاد فرم برای چاپ گزیدندی با استفاده از نام سطری رو که روی آن کلیک کردید
        /// </summary>
        public void SelectivePrintOld()
        {

           
           // Clears the master grid selection and opens the selective-print form modally over the
           // data form's window.
           XPrinter.ListOfMasterGridSelectedRows = null;

           PrintableForm pf = this.DataForm;            
           SelectivePrintForm spf = new SelectivePrintForm(this);
           spf.ShowDialog(pf.MyForm);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Without subscribers nothing is raised and evenArgs is left as the caller filled it.
        /// </summary>
        internal void GetControlText(object sender, Control control, ReadCtrlTextEvenArgs evenArgs)
        {
            if (ReadHeaderFooterControlText != null)
            {
                ReadHeaderFooterControlText(sender, control, evenArgs);
            }
        }

        /// <summary>
        /// Passes the grid, row and column indexes, the cell data and the row to ReadGridsCellText;
        /// with no subscribers e is left unchanged.
        /// </summary>
        internal void GetGridCellText(object sender, int gridIndex,
         int rowIndex, int coloumnIndex,object cellData, DataGridViewRow row, GridCellTextEventArgs e)
        {
            if (ReadGridsCellText != null)
            {
                ReadGridsCellText(sender, gridIndex, rowIndex, coloumnIndex,cellData, row, e);
            }
        }

        /// <summary>
        /// Containers whose panel is null are skipped. For example, three header containers with
        /// one empty panel give a list of two panels.
        /// </summary>
        internal List<Panel> HeaderPanels
        {
            get
            {
                if (_headerPanels == null)
                {
                    _headerPanels = new List<Panel>();
                    foreach (PanelContainer pc in MyHeaderPanelContainers)
                    {
                        if (pc.MyPanel != null)
                        {
                            _headerPanels.Add(pc.MyPanel);
                        }
                    }
                }
                return _headerPanels;
            }
        }

        internal List<Panel> FooterPanels
        {
            get
            {
                if (_footerPanels == null)
                {
                    _footerPanels = new List<Panel>();
                    foreach (PanelContainer pc in MyFooterPanelContainers)
                    {
                        if (pc.MyPanel != null)
                        {
                            _footerPanels.Add(pc.MyPanel);
                        }
                    }
                }
                return _footerPanels;
            }
        }

        /// <summary>
        /// Cached like the panel lists, keeping only containers whose grid is set.
        /// </summary>
        internal List<DataGridView> DataGridViews
        {
            get
            {
                if (_dataGridViews == null)
                {
                    _dataGridViews = new List<DataGridView>();
                    foreach (DataGridViewContainer dgvc in MyDataGridViewContainers)
                    {
                        if (dgvc.MyDataGridView != null)
                        {
                            _dataGridViews.Add(dgvc.MyDataGridView);
                        }
                    }
                }
                return _dataGridViews;
            }
        }

        /// <summary>
        /// On the first call the header panels, footer panels and grid containers are copied into
        /// the new form before Initialize runs, and the form is then hidden. Later calls return the
        /// same form without copying anything again.
        /// </summary>
        internal ReportDesignForm CreateAndGetReportDesignrForm()
        {
            if (_reportDesignerForm == null)
            {
                _reportDesignerForm = new ReportDesignForm(this);
                _reportDesignerForm.MyHeaderPanels.AddRange(HeaderPanels);
                _reportDesignerForm.MyFooterPanels.AddRange(FooterPanels);
                _reportDesignerForm.MyDataGridViews.AddRange(MyDataGridViewContainers);
                _reportDesignerForm.Initialize();
                lock (_reportDesignerForm)
                {
                    _reportDesignerForm.Visible = false;
                }
            }
            return _reportDesignerForm;
        }

        #endregion

        /// <summary>
        /// پوشه گزارشدهی
        /// </summary>
        public string ReportsFolder
        {

            // Each read fills in any empty path part before combining. For example, root "D:\R",
            // corporation "A", role "B", user "C" and Identity "F" give "D:\R\A\B\C\F".
            get
            {


                // A root set on ReportSettingRootDirectory is kept; without one, the documents folder.
                if (string.IsNullOrEmpty(this.ReportSettingRootDirectory))
                    this.ReportSettingRootDirectory = Environment.GetFolderPath(
                     Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "Report Settings";


                // If the GnrlVars value is also empty the part stays empty, Path.Combine skips it,
                // and it is looked up again on the next read.
                if (string.IsNullOrEmpty(CorporationPath))
                    this.CorporationPath = GnrlVars.strCorporationDirectory;

                if (string.IsNullOrEmpty(RolePath))
                    this.RolePath = GnrlVars.strRoleDirectory;

                if (string.IsNullOrEmpty(UserPath))
                    this.UserPath = GnrlVars.strUserDirectory;

                // The message appears once, because Identity is then set to the form name. This
                // also reads DataForm, which throws if no container is connected.
                if (string.IsNullOrEmpty(Identity))
                {

                    PrintableForm pf = this.DataForm;
                    this.Identity = pf.MyForm.Name;

                    MessageBox.Show(" کد مشخصه گزارش وارد نشده است و از نام فرم بجای آن استفاده شد - این پیام برای برنامه نویس است ");

                }

                // The result is also stored in GnrlVars.strReportSettingFullPathOnly, where other
                // code can read it.
                GnrlVars.strReportSettingFullPathOnly = Path.Combine(this.ReportSettingRootDirectory, CorporationPath, RolePath, UserPath, Identity);
                return GnrlVars.strReportSettingFullPathOnly;
            }

        }
        
        /// <summary>
        /// Loaded or created once and then cached. Reading ReportsFolder first guarantees that
        /// Identity has been filled before it is split.
        /// </summary>
        [Browsable(false)]
        internal LastUsedReportLayout LastReportLayout
        {
            get
            {
                if (_DefaultSettings == null)
                {
                    string exactPathFileName = Path.Combine(this.ReportsFolder, "LastUsed_{0}.xml");


                    if (exactPathFileName.Contains("{0}"))
                    {

                        string filename="";
                        // Only the part before the first backslash is used. For example, Identity
                        // "Sales\Monthly" gives "LastUsed_Sales.xml", and an Identity with no
                        // backslash is used whole.
                        string[] arrTrimSlash = Identity.Split('\\');

                        if (arrTrimSlash.Length > 0)
                        {
                            filename = arrTrimSlash[0];
                        }
                        else
                        {
                            filename = Identity;
                        }

                        exactPathFileName = string.Format(exactPathFileName, filename);
                    }


                    // A missing file is created at once, pointing at TheBestFileName, so later
                    // runs load it from disk.
                    if (!File.Exists(exactPathFileName))
                    {
                        _DefaultSettings = new LastUsedReportLayout(exactPathFileName);

                        _DefaultSettings.LastReportLayoutFileName = this.TheBestFileName;

                        _DefaultSettings.Save();
                    }
                    else
                    {
                        _DefaultSettings = LastUsedReportLayout.Load(exactPathFileName);
                    }



                }


                return _DefaultSettings;
            }

        }
    }

}

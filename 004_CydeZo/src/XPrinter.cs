namespace CydeZo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using CydeZo.Deleagates.EventsArgs;
    using CydeZo.Drawing;
    using CydeZo.Enums;
    using CydeZo.Forms;
    using CydeZo.Settings;
    using CydeZo.Toolbox;
    using CydeZo.Util;
    using System.Linq;
    using Rectangle = System.Drawing.Rectangle;

    /// <summary>
    /// Produces images of the grids acording to print settings.
    /// </summary>
    class XPrinter : XBasePrinter
    {
        #region Declare
        
        /// <summary>
        /// بفتظیت حد اکثر سری.
        /// </summary>
        private int _maxSeri = 1;

        /// <summary>
        /// مشخص کننده اینکه آیا جدول ها در حال چاپ هستند یا خیر.
        /// </summary>
        private bool _isPrinting = false;

        /// <summary>
        /// مشخص کننده فرم اصلی برنامه جهت ترسیم گزارشات.
        /// </summary>
        private PrintableForm _mainForm;
        /// <summary>
        /// Folder for this run's page files, filled in by the Path property.
        /// </summary>
        private string _path;

        /// <summary>
        /// مشخص کننده اینکه آیا چاپ لغو شده است یا خیر.
        /// </summary>
        public bool _canceledPrinting;

        /// <summary>
        /// مشخص کننده فضای موقت ایجاد گزارشات.
        /// </summary>
        private string _tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ZNReports") + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// مشخص کننده شماره سری معاینه شده.
        /// </summary>
        private int _seriIndex = 1;

        /// <summary>
        /// مشخص کننده تعدادکل فایل های چاپ شده.
        /// </summary>
        private int _totalPrintedFileCount = -1;

        /// <summary>
        /// مشخص کننده شمارنده سیگنال شروع چاپ فایل ها.
        /// </summary>
        private int _count;

        /// <summary>
        /// ارتفاع آخرین ردیف چاپ شده.
        /// </summary>
        private int HeightOfRowPrinted;

        /// <summary>
        /// مشخص کننده اینکه آیا جدول پایینی چاپ شده است یا خیر.
        /// </summary>
        private bool blnLowerGridWasPrinted;

        /// <summary>
        /// تصویر موقت صفحه در حال چاپ.
        /// </summary>
        public Image TempImage;

        /// <summary>
        /// موقعیت عمودی نخستین ردیف هر جدول.
        /// </summary>
        public List<int> LstFirstRowYPos;

        /// <summary>
        /// موقعیت عمودی عنوان ستون های هر جدول.
        /// </summary>
        public List<int> LstTitleYPos;

        /// <summary>
        /// مشخص کننده اینکه آیا جدول آخر تعداد ردیف ثابت در هر صفحه دارد یا خیر.
        /// </summary>
        public bool blnLastGridHasFixNoOfRows;

        /// <summary>
        /// Set true at the last row of the grid after the first printable one, and false again on
        /// each row of the first grid. PrintFooterIfNecessary reads it to place the footer for each
        /// master row.
        /// </summary>
        private bool blnDetailsOfLastRowOf2ndGrid;

        /// <summary>
        /// Mutex object used for thread synchronizing
        /// </summary>
        private System.Threading.Mutex printMutex = new System.Threading.Mutex();

        /// <summary>
        /// مشخص کننده آبجکت دیالوگ چاپ.
        /// </summary>
        public PrintDialog _printDialog = new PrintDialog();

        /// <summary>
        /// مشخص کننده اندیس فایل های چاپ شده.
        /// </summary>
        private int _pageFileIndex = 1;

        /// <summary>
        /// ردیف هایی که در لیست جدول اصلی انتحاب شده اند.
        /// </summary>
        internal static List<int> ListOfMasterGridSelectedRows { get; set; }

        /// <summary>
        /// مشخص کننده thread ایجاد کننده جدول های تصویری.
        /// </summary>
        protected Thread oThread = null;

        /// <summary>
        /// مشخص کننده thread start ایجاد کننده جدول های تصویری.
        /// </summary>
        protected ThreadStart oThreadStart = null;

        /// <summary>
        /// مشخص کننده تصویر چاپی موردنظر.
        /// </summary>
        protected virtual Bitmap MyBitmap { get; set; }

        /// <summary>
        /// مشخص کننده اندیس فایل چاپی جاری.
        /// </summary>
        protected virtual int PageIndex { get; set; }

        /// <summary>
        /// مشخص کننده مسیر فایل های موقت ایجاد شده برای چاپ گزارشات.
        /// </summary>
        protected virtual string Path
        {
            // Created lazily on first use. The same path is published to
            // GnrlVars.strReportTempFilesFullPath, which XPrint and XPrintPreview delete when they
            // finish.
            get
            {
                if (string.IsNullOrEmpty(_path))
                {
                    string strFolderName;
                    if (Features.FeatureMultiRunOnAComputer == EnmFeatureType.Allowed)
                        strFolderName = DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss tt") + " " + System.Diagnostics.Process.GetCurrentProcess().Id;
                    else
                        strFolderName = Guid.NewGuid().ToString().Replace("-", "");

                    // The folder path has no trailing separator; callers add one before each file
                    // name.
                    _path = string.Format(_tempPath + "{0}", strFolderName);

                    GnrlVars.strReportTempFilesFullPath = _path;

                    if (!Directory.Exists(_path))
                    {
                        try
                        {
                            Directory.CreateDirectory(_path);
                        }
                        catch (Exception ex)
                        {
                            // An aborting thread gets an empty path and no message box. Other
                            // failures are shown and rethrown.
                            if (ex is System.Threading.ThreadAbortException)
                                return "";

                            MessageBox.Show("Error: " + ex.Message);
                            throw ex;
                        }
                    }
                }
                return _path;
            }
        }

        /// <summary>
        /// مشخص کننده شماره سری جدول تصویری.
        /// </summary>
        protected virtual int SeriIndex {
            get {
                return _seriIndex;
            }
            set {
                _seriIndex = value;
            }
        }

        /// <summary>
        /// مشخص کننده تعداد فایل های ساخته شده.
        /// </summary>
        protected virtual int TotalPrintedFileCount {
            // Counted once from the files in Path that match FileFilter, then cached; -1 means not
            // counted yet. Files saved after the first read are not included.
            get {
                lock (this) {
                    // A Mutex is owned per thread and can be re-entered, so this also works when
                    // the calling thread already holds printMutex.
                    printMutex.WaitOne();
                    if (_totalPrintedFileCount == -1) {
                        var di = new DirectoryInfo(Path);
                        _totalPrintedFileCount = di.GetFiles(FileFilter).Length;
                    }
                    printMutex.ReleaseMutex();
                    return _totalPrintedFileCount;
                }
            }
            set {
                _totalPrintedFileCount = value;
            }
        }

        /// <summary>
        /// مشخص کننده آبجکت فرم اصلی که جدول های تصویری از آن ایجاد می شوند.
        /// </summary>
        private ReportDesignerAdapter _reportDesigner;

        /// <summary>
        /// پنجره ایی که فرم چاپ باید برروی آن نشان داده شودF
        /// </summary>
        public Form Owner { get; set; }

        public ReportDesignerAdapter Designer {
            get {
                return _reportDesigner;
            }
        }
        #endregion


        #region Print
        /// <summary>
        /// Last page to send, where 0 means all; set from the dialog in XPrint.
        /// </summary>
        public int PrintTopage;
        public int PrintFromPage;

        /// <summary>
        /// Set to 1 when a print job starts and reset by EndPrint. The first PrintPage uses it to
        /// reset the page cursor.
        /// </summary>
        public int StartPrintSignal1 = 0;
        #endregion


        #region Constructors
        /// <summary>
        /// Initializes a new instance of the XPrinter class using the specified printing components.
        /// </summary>
        /// <param name="designer">Designer to use as source for printing.</param>
        /// <param name="owner">The form that serves as the owner of the printed images.</param>
        /// <param name="myAllSettings">The AllSettings object to use as source for printing.</param>
        /// <param name="myDesignHeader">The HeaderFooterDesigner from which to print the header.</param>
        /// <param name="myDesignFooter">The HeaderFooterDesigner from which to print the footer.</param>
        /// <param name="myDataGridViews">The List of DataGridViewContainer objects to print.</param>
        public XPrinter(ReportDesignerAdapter designer, Form owner, AllSettings myAllSettings, HeaderFooterDesigner myDesignHeader, HeaderFooterDesigner myDesignFooter, List<DataGridViewContainer> myDataGridViews)
            : base(myAllSettings, myDesignHeader, myDesignFooter, myDataGridViews)
        {
            this.Owner = owner;
            _reportDesigner = designer;
        }

        /// <summary>
        /// Gets the form that grids come from.
        /// </summary>
        protected PrintableForm MainForm {
            get {
                if (_mainForm == null) {
                    _mainForm = _reportDesigner.DataForm;
                }
                return _mainForm;
            }
        }
        #endregion



        #region PrintPreview

        void PreviewFormClose(object sender, EventArgs e) {
            try {
                GnrlVars.blnReportGenerationCanceledByUser = true;
            }
            finally {

            }
        }

        #endregion

        #region Print

        /// <summary>
        /// Gets the PrintDialog used for printing.
        /// </summary>
        /// <returns>A PrintDialog used for printing.</returns>
        internal PrintDialog GetPrintDialog()
        {
            _printDialog.ShowHelp = false;
            _printDialog.ShowNetwork = true;
            _printDialog.UseEXDialog = true;
            _printDialog.PrintToFile = false;
            // Page ranges are allowed; their From and To pages become PrintFromPage and
            // PrintTopage in XPrint.
            _printDialog.AllowSomePages = true;
            _printDialog.AllowSelection = false;
            _printDialog.AllowPrintToFile = false;
            _printDialog.AllowCurrentPage = false;


            _printDialog.PrinterSettings = MyAllSettings.MyPrinterSettings;
            // Assigning Document also makes the dialog use the document's PrinterSettings, so the
            // Copies reset below applies to those.
            _printDialog.Document = MyPrintDocument;

            _printDialog.PrinterSettings.Copies = 1;
            return _printDialog;
        }

        protected override void MyPrintDocument_Disposed(object sender, EventArgs e) {
            CancelPrinting(false);
        }

        protected override void MyPrintDocument_BeginPrint(object sender, PrintEventArgs e) {
            // Page generation starts only when the print job begins, on the thread XPrint created.
            oThread.Start();
        }

        protected override void MyPrintDocument_EndPrint(object sender, PrintEventArgs e) {
            // Sets the cancel flag so generation stops, and resets both start signals so the next
            // job restarts its page cursor.
            CancelPrinting(false);
            PreviewForm.StartPrintSignal = 0;
            StartPrintSignal1 = 0;
        }

        /// <summary>
        /// Runs on the print side while PrintAllGrids writes page files on the generator thread
        /// started in BeginPrint. Each call draws one saved page file, waiting for it if needed,
        /// and asks for another page only while the cursor is still below the target page.
        /// </summary>
        protected override void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e) {
            // XPrint sets StartPrintSignal1 to 1, so the first call brings it to 0 and resets the
            // page cursor below. A _count of 0 or PreviewForm.StartPrintSignal reaching 0 trigger
            // the same reset.
            StartPrintSignal1--;
            PreviewForm.StartPrintSignal--;
            if (_count == 0 || StartPrintSignal1 == 0 || PreviewForm.StartPrintSignal == 0) {
                // PrintedPageIndex is the last page already sent, and each branch below increments
                // it before loading. So a From page of 3 starts the cursor at 2, and the first
                // file drawn is Page00000003. A From page of 0 starts it at 0.
                if (PrintFromPage != 0)
                    PrintedPageIndex = (PrintFromPage - 1);
                else
                    PrintedPageIndex = PrintFromPage;
            }
            _count++;
            // Stays false unless a branch below finds another page within range, so any early exit
            // ends the job.
            e.HasMorePages = false;

            if (e.Cancel) {
                CancelPrinting(true);
                e.HasMorePages = false;
            }
            else {
                int PageCountPrinted = CalculatePagePrinted();

                int ToPage;
                // A To page of 0 means every page counted so far by CalculatePagePrinted.
                if (PrintTopage == 0)
                    ToPage = PageCountPrinted;
                else
                    ToPage = PrintTopage;


               if (PrintedPageIndex >= (PageCountPrinted) && !IsCreatingFilesFinished) {
                    e.HasMorePages = true;

                    while (!(PrintedPageIndex < ToPage)) {
                        PageCountPrinted = CalculatePagePrinted() - 1;

                        System.Windows.Forms.Application.DoEvents();
                    }
                }


                if (PrintedPageIndex > ToPage)
                    e.HasMorePages = false;

                if (PrintedPageIndex < ToPage) {
                    printMutex.WaitOne();
                    PrintedPageIndex += 1;

                    // The name must match the one SaveEachPageOfWideImageSeparately saves. Page 12
                    // becomes Page00000012, zero-padded to eight digits, plus ImageExtName.
                    string strFileName = string.Format("Page{0:D8}.{1}", PrintedPageIndex, ImageExtName);
                    string strFullFileName = Path + System.IO.Path.DirectorySeparatorChar + strFileName;
                    // PageIndex is advanced before the slices are written, so a page can be
                    // counted before its file exists. This waits for the file, pumping messages so
                    // the window keeps responding.
                    while (!File.Exists(strFullFileName))
                        System.Windows.Forms.Application.DoEvents();

                    // Disposed right after drawing, so only one page image is held at a time in
                    // this branch.
                    var image = GetImageFileAsBitmap(strFullFileName);
                    e.Graphics.DrawImage(image, new Rectangle(0, 0, image.Width / GnrlVars.intResolutionMultiplier, image.Height / GnrlVars.intResolutionMultiplier));

                    e.HasMorePages = PrintedPageIndex < ToPage;
                    image.Dispose();
                    printMutex.ReleaseMutex();
                }
                else if (PrintedPageIndex < TotalPrintedFileCount && IsCreatingFilesFinished) {
                    printMutex.WaitOne();
                    PrintedPageIndex += 1;

                    string strFileName = string.Format("Page{0:D8}.{1}", PrintedPageIndex, ImageExtName);
                    string strFullFileName = Path + System.IO.Path.DirectorySeparatorChar + strFileName;
                    while (!File.Exists(strFullFileName))
                        System.Windows.Forms.Application.DoEvents();

                    // Unlike the branch above, this image is kept in TempImage until the next page
                    // replaces it.
                    if (TempImage != null)
                        TempImage.Dispose();
                    TempImage = GetImageFileAsBitmap(strFullFileName);
                    e.Graphics.DrawImage(TempImage, new Rectangle(0, 0, TempImage.Width / GnrlVars.intResolutionMultiplier, TempImage.Height / GnrlVars.intResolutionMultiplier));

                    e.HasMorePages = PrintedPageIndex < ToPage;
                    printMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Sets the related objecs before start printing.
        /// </summary>
        protected void InitializeBeforePrint()
        {
            _isPrinting = true;
        }

        /// <summary>
        /// Releases all resources created during printing procedure.
        /// </summary>
        protected void FinalizeAfterPrint()
        {
            // Disposes only after InitializeBeforePrint; otherwise, as in preview, this does
            // nothing and XPrintPreview disposes the bitmap itself.
            if (_isPrinting)
            {
                _isPrinting = false;

                if (MyBitmap != null)
                    MyBitmap.Dispose();

                if (MyGraphics != null)
                    MyGraphics.Dispose();
            }
        }

        /// <summary>
        /// Checks whether or not report summary could be printed and then resets total summary for printing next pages.
        /// </summary>
        /// <param name="dataGridViewIndex">Index of the grid to print</param>
        /// <returns>Returns true if report summary should be printed</returns>
        protected virtual bool CheckReportSummaryNeededAndResetIt(int dataGridViewIndex)
        {
            // Returns true only when printing is not canceled, the grid has rows, its summary is
            // printable, and at least one column is both a summary and printable.
            bool rowIsPrintable = false;
            if (_canceledPrinting == true)
                return false;

            DataGridView localDataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            GridRowSettings gridRowSettings = MyAllSettings.MyGridRowSettings[dataGridViewIndex];

            if (gridRowSettings.IsSummaryPrintable && localDataGridView.RowCount > 0)
            {
                for (int intColIndex = 0; intColIndex <= gridRowSettings.Columns.Count - 1; intColIndex++)
                {
                    Column column = gridRowSettings.Columns[intColIndex];
                    // Totals are cleared only while PrintedRowIndex is -1, the value meaning no
                    // row printed yet.
                    if (gridRowSettings.PrintedRowIndex == -1)
                    {
                        column.Total = 0;
                    }
                    if(column.Summary && column.IsPrintable)
                    {
                        rowIsPrintable = true;
                    }
                }
            }
            return rowIsPrintable;
        }

        /// <summary>
        /// A list of row indices of selected rows in GridIndex0 that should be printed.
        /// </summary>
        /// <param name="dataGridViewIndex"></param>
        /// <param name="rowIndex"></param>
        protected void CreateListOfSelectedRows(int dataGridViewIndex, int rowIndex)
        {
            DataGridView dataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            DataGridViewRow row = dataGridView.Rows[rowIndex];

            // Filled only from grid 0 and only while the list is null.
            if (ListOfMasterGridSelectedRows == null && dataGridViewIndex == 0)
            {
                ListOfMasterGridSelectedRows = new List<int>(dataGridView.SelectedRows.Count);
                foreach (DataGridViewRow SelectedRow in dataGridView.SelectedRows)
                    ListOfMasterGridSelectedRows.Add(SelectedRow.Index);
            }
        }

        /// <summary>
        /// Checks whether or not the current row has been selected for print.
        /// </summary>
        /// <param name="dataGridViewIndex">Index of current grid</param>
        /// <param name="rowIndex">Index number of current row</param>
        /// <param name="lastRowIndex">Index number of the last row</param>
        /// <returns>Returns true if row has been selected in MainGrid or settings have ignored row selection</returns>
        protected bool UserHasSelectedThisRowForPrint(int dataGridViewIndex, int rowIndex, int lastRowIndex)
        {
            // Only grid 0 is filtered by selection. Every row of the other grids, and every row
            // under any other RowsPrintOption, prints.
            if (MyAllSettings.MyGeneralSettings.RowsPrintOption == EnmRowsPrintOptions.SelectedRows && dataGridViewIndex == 0)
            {
                // PrintGrid builds this list just before the check, for the first printable grid.
                if (ListOfMasterGridSelectedRows.Contains(rowIndex))
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Sets object's after finishing printing.
        /// </summary>
        /// <param name="canceled">True if the user has canceled printing, false if everything completed successfuly.</param>
        protected virtual void CancelPrinting(bool canceled)
        {
            // The global cancel flag is set on every call, which stops PrintAllGrids at its next
            // row. _canceledPrinting is set only when canceled is true, and XPrint reads it to
            // report the result.
            printMutex.WaitOne();
            try {
                
                GnrlVars.blnReportGenerationCanceledByUser = true;
            }
            finally {

            }
            // Only the reference is cleared; the thread itself is not stopped here.
            oThread = null;
            if (canceled)
                _canceledPrinting = true;
            printMutex.ReleaseMutex();
        }

        /// <summary>
        /// Calculates and returns number of printed pages.
        /// </summary>
        /// <returns></returns>
        protected int CalculatePagePrinted()
        {
            // Returns how many pages can be relied on: TotalPrintedFileCount once generation has
            // finished, otherwise PageIndex. While the print cursor is within one page of the
            // generator, it waits. With PrintedPageIndex 4 and PageIndex 5, it waits until
            // PageIndex reaches 6 or generation finishes.
            printMutex.WaitOne();
            bool waitForCreatingPages = (PrintedPageIndex >= PageIndex - 1) && !IsCreatingFilesFinished;
            if (PrintedPageIndex == PageIndex && IsCreatingFilesFinished) {
                printMutex.ReleaseMutex();
                return TotalPrintedFileCount;
            }
            else {
                // The mutex is released before pumping messages, so the generator thread can take
                // it in SaveWideImage and advance PageIndex.
                printMutex.ReleaseMutex();
                while (waitForCreatingPages) {
                    printMutex.WaitOne();
                    waitForCreatingPages = (PrintedPageIndex >= PageIndex - 1) && !IsCreatingFilesFinished;
                    printMutex.ReleaseMutex();
                    System.Windows.Forms.Application.DoEvents();
                }
                if (IsCreatingFilesFinished)
                    return TotalPrintedFileCount;
                else
                    return PageIndex;
            }
        }


        /// <summary>
        /// Moves the grid's current cell to the row being printed, in the first displayed column.
        /// Returns false on any exception; PrintGrid then shows a message and stops.
        /// </summary>
        protected bool SuccessfulScrollOnDataGridView(int dataGridViewIndex, int intRowIndex)
        {
            try {
                DataGridView dataGridView = GetDataGridViewByIndex(dataGridViewIndex);
                DataGridViewRow row = dataGridView.Rows[intRowIndex];

                // The last printable grid is not moved.
                if (dataGridViewIndex != GnrlVars.intLastPrintableGridIndex) {
                    if (dataGridView.FirstDisplayedCell != null) {
                        if (dataGridView.CurrentCell != row.Cells[dataGridView.FirstDisplayedCell.ColumnIndex]) {
                            dataGridView.CurrentCell = row.Cells[dataGridView.FirstDisplayedCell.ColumnIndex];
                        }
                    }
                }

                return true;
            }
            catch (Exception) {
                return false;
            }
            finally {
                
                
            }
        }


        #region Wide Image Procedures


        /// <summary>
        /// Retrieves one slice of the image passed.
        /// </summary>
        /// <param name="imageOfHorizontalPages">Image to extract the sliceo from.</param>
        /// <param name="destImage">Image to which the slice should be drawn.</param>
        /// <param name="sourceRectangleInfo">The rectangle of image passed to extract as slice.</param>
        /// <param name="destinationRectangleInfo">The rectangle of destination image where the slice has to be drawn.</param>
        /// <returns>Returns the graphics object of the destination image</returns>
        protected virtual Graphics GetPageSliceFromWideImage(Image imageOfHorizontalPages, Image destImage, Rectangle sourceRectangleInfo, Rectangle destinationRectangleInfo)
        {
            // Clearing to white first leaves any area outside the copied slice blank.
            Graphics destImgGraph = Graphics.FromImage(destImage);
            destImgGraph.Clear(Color.White);

            // Rectangles come in page units at 100 per inch and are scaled to bitmap pixels. With
            // multiplier 3, a rectangle 100 wide becomes 300 pixels.
            sourceRectangleInfo.X = sourceRectangleInfo.X * GnrlVars.intResolutionMultiplier;
            sourceRectangleInfo.Y = sourceRectangleInfo.Y * GnrlVars.intResolutionMultiplier;
            sourceRectangleInfo.Width = sourceRectangleInfo.Width * GnrlVars.intResolutionMultiplier;
            sourceRectangleInfo.Height = sourceRectangleInfo.Height * GnrlVars.intResolutionMultiplier;

            destinationRectangleInfo.X = destinationRectangleInfo.X * GnrlVars.intResolutionMultiplier;
            destinationRectangleInfo.Y = destinationRectangleInfo.Y * GnrlVars.intResolutionMultiplier;
            destinationRectangleInfo.Width = destinationRectangleInfo.Width * GnrlVars.intResolutionMultiplier;
            destinationRectangleInfo.Height = destinationRectangleInfo.Height * GnrlVars.intResolutionMultiplier;

            destImgGraph.DrawImage(imageOfHorizontalPages, destinationRectangleInfo, sourceRectangleInfo, GraphicsUnit.Pixel);
            // The caller disposes the returned Graphics.
            return destImgGraph;
        }

        /// <summary>
        /// Saves all pages of the imageOfHorizontalPages image separately to the destination path using img name.
        /// </summary>
        /// <param name="path">Save the created sliced-image on this path</param>
        /// <param name="imageOfHorizontalPages"></param>
        /// <param name="paperSize"></param>
        /// <param name="DrawablePageSize"></param>
        /// <param name="destinationRectangleInfo"></param>
        /// <param name="maxWidth"></param>
        /// <param name="RightToLeft"></param>
        /// <returns>Returns the number of pages in the wide image, or -1 if printing has been canceled.</returns>
        protected int SaveEachPageOfWideImageSeparately(string path, Image imageOfHorizontalPages, Size paperSize, Size DrawablePageSize, Rectangle destinationRectangleInfo, int maxWidth, bool RightToLeft)
        {
           
            // Returns -1 without writing anything once printing has been canceled.
            if (_canceledPrinting == true)
                return -1;

            int noOfPagesInWideImage = GetNoPagesInWideImage(paperSize, DrawablePageSize, maxWidth);

            // _maxSeri only grows. It is the divisor of the {P} page number, which is why it
            // starts at 1 and never reaches 0.
            if(_maxSeri < noOfPagesInWideImage)
                _maxSeri = noOfPagesInWideImage;


            // File numbers continue from the last page written. With PageIndex 4 and three slices,
            // the files are Page00000005 to Page00000007 and PageIndex becomes 7.
            int curPageIndex = PageIndex;
            SeriIndex = 0;

            // Advanced before any slice is saved, so readers of PageIndex must still wait for the
            // file itself.
            PageIndex += noOfPagesInWideImage;

            try {
                
                for (int PageIndexInWideImage = 0; PageIndexInWideImage <= noOfPagesInWideImage - 1; PageIndexInWideImage++) {
                    curPageIndex += 1;
                    SeriIndex += 1;

                    Rectangle srcRect = CalculateSourceRectangleInfo(imageOfHorizontalPages, DrawablePageSize, RightToLeft, PageIndexInWideImage);
                    Bitmap destImg = new Bitmap(paperSize.Width * GnrlVars.intResolutionMultiplier, paperSize.Height * GnrlVars.intResolutionMultiplier);
               
                    // Sizes are in hundredths of an inch, so the bitmap is 100 dpi times the
                    // multiplier. With multiplier 3, an 850 by 1100 page becomes a 2550 by 3300
                    // bitmap at 300 dpi, and it still draws as 8.5 by 11 inches.
                    destImg.SetResolution(100 * GnrlVars.intResolutionMultiplier, 100 * GnrlVars.intResolutionMultiplier);

                    // Totals and the page number are drawn onto the wide image before the slice is
                    // copied, so they appear in the saved page. PageIndex already counts every
                    // slice of this image, so all slices get the same {P`, and SeriIndex (1, 2,
                    // 3...) tells them apart.
                    PrintPageSummaryAndPageNo(MyGraphics, srcRect);

                    // Rectangle is a struct, so the scaling inside GetPageSliceFromWideImage
                    // leaves srcRect here unchanged.
                    Graphics destImgGraph = GetPageSliceFromWideImage(imageOfHorizontalPages, destImg, srcRect, destinationRectangleInfo);

                    ImageFormat imgFormat = DefaultImageFormat;
                    string strFileName = string.Format("Page{0:D8}.{1}", curPageIndex, ImageExtName);
                    string strFullFileName = System.IO.Path.Combine(path, strFileName);
                    
                    _pageFileIndex = curPageIndex;

                    destImg.Save(strFullFileName , imgFormat);
                    destImg.Dispose();
                    destImgGraph.Dispose();
                    Application.DoEvents();
                }
            }
            catch (Exception ex) {
                // The runtime raises ThreadAbortException again at the end of the catch block, so
                // this return does not end the abort. Any other error stops the loop, and the
                // count is still returned; PageIndex goes back to the last page saved, so the print
                // side never waits for a file that was not written.
                if (ex is System.Threading.ThreadAbortException)
                    return noOfPagesInWideImage;
                PageIndex = curPageIndex - 1;
            }
            return noOfPagesInWideImage;
        }

        /// <summary>
        /// Saves the current result image to the newly created temporary output file and creates a new Image to be drawn.
        /// </summary>
        /// <param name="maxWidth">The max width of grides to be printed.</param>
        protected virtual void SaveWideImageAndCreateNew(int maxWidth)
        {
            // The current page image is saved before MyBitmap is replaced.
            SaveWideImage(GetMaxWidthOfReport());

            // The new wide image is as wide as the widest grid and one drawable page high, scaled
            // by the multiplier.
            MyBitmap = new Bitmap(GetMaxWidthOfReport() * GnrlVars.intResolutionMultiplier, DrawablePageSize.Height * GnrlVars.intResolutionMultiplier);
            MyBitmap.SetResolution(100 * GnrlVars.intResolutionMultiplier, 100 * GnrlVars.intResolutionMultiplier);
            MyGraphics = Graphics.FromImage(MyBitmap);
            SetGraphicsProperties(MyGraphics);
            CurrentY = 0;
            // Each page starts below the top margin.
            CurrentY = CurrentY + GetPageMarginOfTop();
            ResetColumnsTotalSummary();
            CurPage.Reset();

        }

        /// <summary>
        /// Saves the wide image to it's destination files after modifying it's size to match pages.
        /// </summary>
        protected virtual void SaveWideImage(int maxWidth)
        {
            if (MyBitmap != null) {

                int pWidth = 0;
                int pHeight = 0;
                // PaperSize width and height are taken as given, and landscape swaps them. An 827
                // by 1169 paper gives an 1169 wide, 827 high page in landscape, and stays 827 by
                // 1169 in portrait.
                if (MyAllSettings.MyPrinterPageSettings.Landscape) {
                    pWidth = MyAllSettings.MyPrinterPageSettings.PaperSize.Height;
                    pHeight = MyAllSettings.MyPrinterPageSettings.PaperSize.Width;
                }
                else {
                    pWidth = MyAllSettings.MyPrinterPageSettings.PaperSize.Width;
                    pHeight = MyAllSettings.MyPrinterPageSettings.PaperSize.Height;
                }

                Size paperSize = new Size(pWidth, pHeight);

                // Held while slices are written and PageIndex advances; CalculatePagePrinted reads
                // PageIndex only under this mutex. The mutex can be re-entered, so PrintAllGrids
                // can call this while already holding it.
                printMutex.WaitOne();

                SaveEachPageOfWideImageSeparately(Path, MyBitmap, paperSize, DrawablePageSize, DrawablePageRectangle, maxWidth, MyAllSettings.MyGeneralSettings.PrintRightToLeft);

                printMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Prints a cell that contains the sum of the columns in the grid.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="GridRowSettingsLocal">Current GridRowSettings object used for defining properties of styles.</param>
        /// <param name="rightToLeft">A value determining whether or not the direction should be from Right to left</param>
        /// <param name="column">Current column object that is bing printed</param>
        /// <param name="currentX">Current X position of drawing object.</param>
        /// <param name="currentY">Current Y position of drawing object.</param>
        protected virtual void PrintReportSummaryCell(Graphics graphics, GridRowSettings GridRowSettingsLocal,
            bool rightToLeft, Column column, int currentX, int currentY)
        {
            // Totals are rounded to whole numbers with group separators. A total of 1234567.8
            // shows as 1,234,568 in a culture that groups with commas.
            string strText = Convert.ToInt64(column.Total).ToString("#,##0");

            int x = currentX;
            int y = currentY;
            int width = column.Width;
            int height = GridRowSettingsLocal.ReportSummaryRowStyle.Height;

            BoxStyle boxStyle = new BoxStyle(GridRowSettingsLocal.ReportSummaryRowStyle);
            StringFormatAlignment stringFormatAlignment = new StringFormatAlignment(StringAlignment.Near,
                                                                                    StringAlignment.Center);

            PrintBoxAndContent(graphics, x, y, width, height, strText, null, rightToLeft,
                               boxStyle, stringFormatAlignment, new ReadCtrlTextEvenArgs(strText, true, true, null));
        }

        /// <summary>
        /// Prints a row which contains the total of each column.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="dataGridViewIndex">Index of the current grid.</param>
        /// <param name="maxWidth">MaxWidth of the grids.</param>
        /// <returns>Returns true if we have to start printing on a new page.</returns>
        protected virtual bool PrintSummary(Graphics graphics, int dataGridViewIndex, ref int maxWidth)
        {
            DataGridView localDataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            int height = MyAllSettings.MyGridRowSettings[dataGridViewIndex].ReportSummaryRowStyle.Height;

            // Returns true before drawing when the row does not fit, leaving the totals untouched.
            if (CheckNeedMorePages(height))
                return true;

            CurrentX = ResetCurrentX(graphics, dataGridViewIndex);

            List<Column> colls = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;

            for (int intColIndex = 0; intColIndex <= colls.Count - 1; intColIndex++)
            {
                Column column = colls[intColIndex];
                if (column.IsPrintable && column.Summary && column.IsRowNumber == false)
                {
                    PrintReportSummaryCell(graphics, MyAllSettings.MyGridRowSettings[dataGridViewIndex], MyAllSettings.MyGeneralSettings.PrintRightToLeft, column, CurrentX, CurrentY);
                    // Each column total starts again from 0 once it is printed.
                    column.Total = 0;
                }

                if (!column.IsPrintable)
                {
                }
                else if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                    CurrentX -= column.Width;
                else
                    CurrentX += column.Width;
            }

            CurrentY += height;

            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft) {
                if (maxWidth < (int)graphics.VisibleClipBounds.Width - CurrentX)
                    maxWidth = (int)graphics.VisibleClipBounds.Width - CurrentX;
            } else {
                if (maxWidth < CurrentX)
                    maxWidth = CurrentX;
            }
            return false;
        }

        /// <summary>
        /// Draws a Box with specified properties.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="value">String to be printed in the cell as cell text.</param>
        /// <param name="boxStyle">BoxStyle object containing box properties.</param>
        /// <param name="rectangle">Size of the box to be drawn.</param>
        /// <param name="stringFormat">Allignment of the string value in box.</param>
        public static void PrintBoxLevel2(Graphics graphics, object value, Image ImageValue, BoxStyle boxStyle, Rectangle rectangle,
            StringFormat stringFormat, bool rightToLeft)
        {
            // Coordinates arrive in page units and are scaled here, so callers pass them unscaled.
            rectangle.X = rectangle.X * GnrlVars.intResolutionMultiplier;
            rectangle.Y = rectangle.Y * GnrlVars.intResolutionMultiplier;
            rectangle.Height = rectangle.Height * GnrlVars.intResolutionMultiplier;
            rectangle.Width = rectangle.Width * GnrlVars.intResolutionMultiplier;


            graphics.FillRectangle(boxStyle.BackColorBrush, rectangle);

            int x = rectangle.X;
            int y = rectangle.Y;
            int width = rectangle.Width;
            int height = rectangle.Height;

            Point p1 = new Point(x, y);
            Point p2 = new Point(x + width, y);
            Point p3 = new Point(x, y + height);
            Point[] p = { p1, p2, p3 };

            if (ImageValue != null)
                graphics.DrawImage(ImageValue, p);

            if (ImageValue != null)
                graphics.DrawImage(ImageValue, rectangle);

            // Lines in white are not drawn.
            if (boxStyle.HorizontalLineIsPrintable && boxStyle.HorizontalLineColor != Color.White) {
                graphics.DrawLine(boxStyle.HorizontalLinePen, x, y, x + width, y);
                graphics.DrawLine(boxStyle.HorizontalLinePen, x, y + height, x + width, y + height);
            }
            if (boxStyle.VerticalLineIsPrintable && boxStyle.VerticalLineColor != Color.White) {
                graphics.DrawLine(boxStyle.VerticalLinePen, x, y, x, y + height);
                graphics.DrawLine(boxStyle.VerticalLinePen, x + width, y, x + width, y + height);
            }
            // A null or whitespace-only value leaves just the box, lines and image.
            if (value == null) return;
            string strValue = value.ToString().Trim();
            if (strValue == "") return;

            Rectangle destRectangle = new Rectangle(x, y, width, height);
            // When any of the five license flags is false, the text is drawn in white.
            if (!GnrlVars.IsLicValid1 || !GnrlVars.IsLicValid2 || !GnrlVars.IsLicValid3 || !GnrlVars.IsLicValid4 || !GnrlVars.IsLicValid5) 
                boxStyle.ForeColor = Color.White;

            graphics.DrawString(strValue, boxStyle.Font, boxStyle.ForeColorBrush, destRectangle, stringFormat);
        }

        /// <summary>
        /// Draws a Box and the value it contains according to passed parameters.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="x">Current X position of drawing object.</param>
        /// <param name="y">Current Y position of drawing object.</param>
        /// <param name="width">Width of the cell to be drawn.</param>
        /// <param name="height">Height of the cell to be drawn.</param>
        /// <param name="value">String to be printed in the cell as cell text.</param>
        /// <param name="boxStyle">BoxStyle object containing box properties.</param>
        /// <param name="stringFormatAlignment">StringFormatAlignment object containing cell text properties.</param>
        public static void PrintBoxAndContent(Graphics graphics, int x, int y, int width, int height,
            object value, Image ImageValue, bool rightToLeft, BoxStyle boxStyle, StringFormatAlignment stringFormatAlignment,ReadCtrlTextEvenArgs printArgs)
        {
            // In right to left layout x is the box's right edge: x 700 with width 100 draws from
            // 600 to 700.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = stringFormatAlignment.HorizontalAlignment;
            stringFormat.LineAlignment = stringFormatAlignment.VerticalAlignment;
            if (rightToLeft)
            {
                x -= width;
                stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }

            Rectangle rectangle = new Rectangle(x, y, width, height);
            // An image from printArgs replaces the one passed in.
            if (printArgs.Image != null)
                ImageValue = printArgs.Image;

            // DisplayText false clears the text but still draws the box and image.
            if (!printArgs.DisplayText)
                value = "";

            PrintBoxLevel2(graphics, value,ImageValue, boxStyle, rectangle, stringFormat, rightToLeft);
        }

        public static void PrintBoxAndContentFooter(Graphics graphics, int x, int y, int width, int height,
           object value, Image ImageValue, bool rightToLeft, BoxStyle boxStyle, StringFormatAlignment stringFormatAlignment, ReadCtrlTextEvenArgs printArgs) {
               StringFormat stringFormat = new StringFormat();
               stringFormat.Alignment = stringFormatAlignment.HorizontalAlignment;
               stringFormat.LineAlignment = stringFormatAlignment.VerticalAlignment;
               if (rightToLeft) {
                   x -= width;
                   stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
               }

            Rectangle rectangle = new Rectangle(x, y, width, height);
            if (printArgs.Image != null)
                ImageValue = printArgs.Image;

            if (!printArgs.DisplayText)
                value = "";

            PrintBoxLevel2(graphics, value,ImageValue, boxStyle, rectangle, stringFormat, rightToLeft);
        }

        /// <summary>
        /// Prints a set of stright lines on the corner of each empty page when both page and print margin are visible.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangle"></param>
        protected static void PrintRectangleOverPageMargin(Graphics graphics,Rectangle rectangle)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            graphics.DrawRectangle(pen, rectangle);
        }

        /// <summary>
        /// Prints a cell which contains the title of the column.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="column"></param>
        /// <param name="style"></param>
        /// <param name="rectangle"></param>
        protected virtual void PrintColumnTitleCell(Graphics graphics, Column column, RowStyle style, Rectangle rectangle)
        {
            object value = column.HeaderText;
            BoxStyle boxStyle = new BoxStyle(style);
            StringFormat stringFormat = GetStringFormatOfColTitlesColumn();

            PrintBoxLevel2(graphics, value,null, boxStyle, rectangle, stringFormat, true);
        }


        protected virtual bool PrintColumnTitles(Graphics graphics, int dataGridViewIndex, int firstRelatedRowHeight, ref int maxWidth, out int intHeightOfHeaderRow)
        {
            intHeightOfHeaderRow = GetHeightOfTitle(graphics, dataGridViewIndex);

            int paddingOfColumnTitlesRow = 0;
            // Titles away from the page top get 8 units of space above them.
            if (CheckWeAreInTopOfThePage() == false)
                paddingOfColumnTitlesRow = 8;

            int lineSpaceBeforeColumnTitlesRow = 0;
            // The first data row is included, so titles are not left alone at a page bottom. With
            // padding 8, titles 25 and a row of 20, 53 units are needed.
            int totHeightNeeded = paddingOfColumnTitlesRow + intHeightOfHeaderRow + lineSpaceBeforeColumnTitlesRow + firstRelatedRowHeight;

            if (CheckNeedMorePages(totHeightNeeded))
                return true;

            //Padding from ColumnTitles to edge of the page is biger than padding of page
            //We don't want this padding on the top of page
            CurrentY += paddingOfColumnTitlesRow;
            CurrentX = ResetCurrentX(graphics, dataGridViewIndex);

            List<Column> cols = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;

            for (int intColIndex = 0; intColIndex <= cols.Count - 1; intColIndex++)
            {
                Column column = cols[intColIndex];
                if (column.IsPrintable)
                {
                    int x = CurrentX;
                    if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                        x -= column.Width;

                    Rectangle rect = new Rectangle(x, CurrentY, column.Width, intHeightOfHeaderRow);
                    PrintColumnTitleCell(graphics, column,
                                         MyAllSettings.MyGridRowSettings[dataGridViewIndex].TitleRowStyle, rect);

                    if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                        CurrentX -= column.Width;
                    else
                        CurrentX += column.Width;
                }
            }
            CurrentY += (intHeightOfHeaderRow + lineSpaceBeforeColumnTitlesRow);

            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft) {
                if (maxWidth < (int)graphics.VisibleClipBounds.Width - CurrentX)
                    maxWidth = (int)graphics.VisibleClipBounds.Width - CurrentX;
            } else {
                if (maxWidth < CurrentX)
                    maxWidth = CurrentX;
            }
            return false;

        }

        protected virtual bool PrintOfReportFooterNeedsAnotherPage()
        {
            int height = GetMaxHeightOfReportFooter();
            int lineSpaceBeforeReportFooter = 0;
            int paddingOfReportFooter = 0;
            int totHeightNeeded = height + lineSpaceBeforeReportFooter + paddingOfReportFooter;

            if (CheckNeedMorePages(totHeightNeeded))
                return true;
            else
                return false;
        }


        protected virtual bool PrintOfReportHeaderNeedsAnotherPage()
        {
            int height = GetMaxHeightOfReportHeader();
            int lineSpaceBeforeReportHeader = 0;
            int paddingOfReportHeader = 0;
            int totHeightNeeded = height + lineSpaceBeforeReportHeader + paddingOfReportHeader;

            if (CheckNeedMorePages(totHeightNeeded)) {
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Prints a cell in the footer.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="control"></param>
        /// <param name="rightToLeft"></param>
        /// <param name="rect"></param>
        protected virtual void OLDDrawPrintableCtrl(Graphics graphics, PrintableControl control, bool rightToLeft, Rectangle rect)
        {
            int x = ResetCurrentX(graphics, rightToLeft, 0);
            int width = control.Width;
            int height = control.Height;
            int y = rect.Top + control.Top;

            int controlLeft = 0;
            if (rightToLeft == true)
                controlLeft = rect.Left - (control.Parent.Width - control.Left - control.Width);
            else
                controlLeft = x + control.Left;

            StringFormatAlignment formatAlg = GetStringFormatAlignment(control.TextAlign);
            BoxStyle style = new BoxStyle(control);

            ReadCtrlTextEvenArgs evenArgs = control.ControlPrintBehaviour;

            if (evenArgs.IsPrintable == false)
                return;

            PrintBoxAndContent(graphics, controlLeft, y, width, height, control.Value, control.Image, rightToLeft, style, formatAlg, evenArgs);
        }

        /// <summary>
        /// When footer height is not fixed, varying height footers should be printed on the last page of the report.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rect"></param>
        protected virtual void OLDPrintReportFooterForEachPage(Graphics graphics, Rectangle rect)
        {
            int maxHeight = 0;
            foreach (Control control in MyDesignFooter.PrintableControlaOnZOrder)
            {
                PrintableControl ContainerCtrl = control as PrintableControl;
                if (ContainerCtrl != null && ContainerCtrl.Printable)
                {
                    int tempHeight = ContainerCtrl.Top + ContainerCtrl.Height;
                    if (tempHeight > maxHeight)
                        maxHeight = tempHeight;

                    PrintPrintableControlOfHeaderFooter(graphics, ContainerCtrl, MyAllSettings.MyGeneralSettings.PrintRightToLeft, true);
                }
            }
        }

        /// <summary>
        /// Prints the page number on the top or bottom of the page.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="destination">Rectangle of the page slice on which the page number is placed.</param>
        protected virtual void PrintPageNoOnTopOrBottom(Graphics graphics, Rectangle destination)
        {
            if (PageNoStyle.IsPrintable == false)
                return;

            Point pnt = GetPageNoLocation(MyAllSettings.MyGeneralSettings.PageNoStyle, destination);
            Rectangle rectangle = new Rectangle(pnt.X, pnt.Y,
                                                 MyAllSettings.MyGeneralSettings.PageNoStyle.Size.Width, MyAllSettings.MyGeneralSettings.PageNoStyle.Size.Height);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
          

            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;

            // An empty mask falls back to PageNoStyle.DefaultMask. {PageText} and {SeriText} take
            // the style's texts, {S} is the slice number within a wide image and {P} the page
            // number.
            string strMask = MyAllSettings.MyGeneralSettings.PageNoStyle.MaskText;
            if (string.IsNullOrEmpty(strMask))
                strMask = PageNoStyle.DefaultMask;
            strMask = strMask.Replace("{PageText}", MyAllSettings.MyGeneralSettings.PageNoStyle.PageText);

            // The slice parts stay empty unless GnrlVars.intMaxSerieOfPages is above 0.
            if (GnrlVars.intMaxSerieOfPages > 0) {
                strMask = strMask.Replace("{SeriText}", MyAllSettings.MyGeneralSettings.PageNoStyle.SeriText);
                strMask = strMask.Replace("{S}", SeriIndex.ToString());
            }
            else {
                strMask = strMask.Replace("{SeriText}", "");
                strMask = strMask.Replace("{S}", "");
            }

            // Integer division by the widest slice count. PageIndex 6 with _maxSeri 3 gives page
            // 2.
            int p = PageIndex / _maxSeri;
            strMask = strMask.Replace("{P}", p.ToString());

            PrintBoxLevel2(graphics, strMask, null, new BoxStyle(MyAllSettings.MyGeneralSettings.PageNoStyle),
                        rectangle, stringFormat, true);
        }

        /// <summary>
        /// Prints summary of each page based on header and footer settings, when there is only one grid.
        /// Also the page number will be printed on top or bottom of the page
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="srcRect">Rectangle of the page slice being saved.</param>
        protected virtual void PrintPageSummaryAndPageNo(Graphics graphics, Rectangle srcRect)
        {
            Rectangle footerDestRect = GetFooterPageRectangle(srcRect);

            int maxWidth = 0;
            int firstIndex = FirstPrintableGridNoIfSingleGrid();
            // Per-page totals print only for a non-negative firstIndex, when the report footer is
            // not on this page and the setting is on.
            if (firstIndex >= 0 && CurPage.PrintedReportFooter == false && MyAllSettings.MyGeneralSettings.PrintSummaryForEachPageWhenSingleGrid)
                PrintPageSummaryForSingleGrids(graphics, firstIndex, ref maxWidth, footerDestRect);

            PrintPageNoOnTopOrBottom(MyGraphics, srcRect);
        }

        /// <summary>
        /// Prints a cell with specified parameters in summary region.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="GridRowSettingsLocal">GridRowSettings object containg grid settings.</param>
        /// <param name="rightToLeft">A value determining whether or not the direction should be from Right to left</param>
        /// <param name="column">Column object containing column settings.</param>
        /// <param name="currentX">Current X position of drawing object.</param>
        /// <param name="currentY">Current Y position of drawing object.</param>
        protected virtual void PrintPageSummaryCell(Graphics graphics, GridRowSettings GridRowSettingsLocal,
            bool rightToLeft, Column column, int currentX, int currentY)
        {
            // FooterMask formats the per-page total. Currency columns use the application
            // culture's currency format instead, so under en-US 1500 becomes $1,500.00.
            string strText = Convert.ToDecimal(column.TotalPerPage).ToString(column.FooterMask);
            if (column.Currency) {
                strText = column.TotalPerPage.ToString("c", Application.CurrentCulture.NumberFormat);
            }

            int x = currentX;
            int y = currentY;
            int width = column.FooterWidth;
            int height = GridRowSettingsLocal.ReportSummaryRowStyle.Height;

            BoxStyle boxStyle = new BoxStyle(GridRowSettingsLocal.ReportSummaryRowStyle);
            StringFormatAlignment stringFormatAlignment = new StringFormatAlignment(StringAlignment.Near,StringAlignment.Center);

            PrintBoxAndContent(graphics, x, y, width, height, strText,null, rightToLeft,
                               boxStyle, stringFormatAlignment, new ReadCtrlTextEvenArgs(strText, true, true, null));
        }

        /// <summary>
        /// Prints a title for summary column.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="x">X position of the cell.</param>
        /// <param name="y">Y position of the cell.</param>
        /// <param name="width">Width of the cell.</param>
        /// <param name="height">Height of the cell.</param>
        /// <param name="value">Title text.</param>
        /// <param name="rtl">A value determining whether or not the direction should be from Right to left</param>
        /// <param name="GridRowSettingsLocal">GridRowSettings object containg grid settings.</param>
        protected virtual void PrintPageSummaryTitleCell(Graphics graphics, int x, int y, int width, int height,string value,bool rtl,GridRowSettings GridRowSettingsLocal)
        {
            DataGridViewContentAlignment contentAlign = DataGridViewContentAlignment.MiddleCenter;
            StringFormatAlignment stringFormatAlignment = GetStringFormatAlignment(contentAlign);
            
            BoxStyle boxStyle = new BoxStyle(GridRowSettingsLocal.ReportSummaryRowStyle);
            PrintBoxAndContent(graphics, x, y, width, height, value, null, rtl, boxStyle, stringFormatAlignment, new ReadCtrlTextEvenArgs("", true, true, null));
            
        }

        /// <summary>
        /// Prints a row which contains the total of each column per page
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="dataGridViewIndex">Index of the grid.</param>
        /// <param name="maxWidth">MaxWidth of the grids.</param>
        /// <param name="rectangle">Rectangle of the assigned page margin to the current grid.</param>
        protected virtual void PrintPageSummaryForSingleGrids(Graphics graphics, int dataGridViewIndex, ref int maxWidth, Rectangle rectangle)
        {
            int height = MyAllSettings.MyGridRowSettings[dataGridViewIndex].ReportSummaryRowStyle.Height;

            CurrentX = ResetCurrentX(graphics, dataGridViewIndex);

            List<Column> colls = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;

            int y;
            int titleHeight;

            foreach (Column column in colls)
            {
                // Every column starts 5 units below the footer rectangle top, so all summary
                // titles share one line and the values sit just under them.
                y = rectangle.Top + 5;
                
                if(column.IsPrintable && column.Summary && column.IsRowNumber == false)
                {
                    titleHeight = GetHeightOfPageSummaryTitle(MyGraphics, FirstPrintableGridNoIfSingleGrid());

                    if (!string.IsNullOrEmpty(column.SummaryTitle) )
                    {
                        PrintPageSummaryTitleCell(graphics, CurrentX, y, column.FooterWidth, titleHeight, column.SummaryTitle, MyAllSettings.MyGeneralSettings.PrintRightToLeft, MyAllSettings.MyGridRowSettings[dataGridViewIndex]);
                    }
                    
                    y += titleHeight;

                    // Drawn FooterWidth wide, while X still advances by the column's Width.
                    PrintPageSummaryCell(graphics, MyAllSettings.MyGridRowSettings[dataGridViewIndex], MyAllSettings.MyGeneralSettings.PrintRightToLeft, column, CurrentX, y);
                }

                if (!column.IsPrintable)
                {
                }
                else if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                    CurrentX -= column.Width;
                else
                {
                    CurrentX += column.Width;
                    
                }
            }
            CurrentY += height;
            
            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
            {
                if (maxWidth < ((int)graphics.VisibleClipBounds.Width - CurrentX))
                {
                    maxWidth = (int)graphics.VisibleClipBounds.Width - CurrentX;
                }
            }
            else
            {
                if (maxWidth < CurrentX)
                {
                    maxWidth = CurrentX;
                }
            }
        }

        /// <summary>
        /// Prints each control belongs to header and footer containers.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="control">The current control to be drawn.</param>
        /// <param name="rightToLeft">A value determining whether or not the direction should be from Right to left</param>
        /// <param name="isFooter">Determines whether or not the control belongs to footer container.</param>
        protected virtual void PrintPrintableControlOfHeaderFooter(Graphics graphics, PrintableControl control, bool rightToLeft, bool isFooter)
        {
        
            int x = ResetCurrentX(graphics, rightToLeft, 0);
            int width = control.Width;
            int height = control.Height;
            // Controls are placed relative to CurrentY, so headers and footers follow whatever was
            // drawn above them.
            int y = CurrentY + control.Top;

            int controlLeft = 0;

            // Right to left mirrors the control by measuring its gap to the parent's right edge
            // back from x. With x 1000, a parent 800 wide and a control at left 50, width 100, the
            // gap is 650. The right edge is then 350 and the box spans 250 to 350.
            if (rightToLeft == true)
                controlLeft = x - (control.Parent.Width - control.Left - control.Width);
            else
            {
                controlLeft = x + control.Left;
            }

            StringFormatAlignment formatAlg = GetStringFormatAlignment(control.TextAlign);
            BoxStyle boxStyle = new BoxStyle(control);

            ReadCtrlTextEvenArgs evenArgs = control.ControlPrintBehaviour;

            if (evenArgs.IsPrintable == false)
                return;
            
            string strValue = control.Text;

            // Footer values other than plain labels that parse as whole numbers get group
            // separators, with negatives in parentheses: -1500 prints as (1,500). Text such as
            // 12.5 fails the conversion and prints trimmed.
            if (control.IsJustLabel == false && isFooter == true) {
                try {
                    strValue = Convert.ToInt64(control.Text.Trim()).ToString("#,##0;(#,##0)");
                }
                catch {
                    strValue = control.Text.Trim();
                }
            }

            PrintBoxAndContent(graphics, controlLeft, y, width, height, strValue, control.Image, rightToLeft,
                               boxStyle, formatAlg, evenArgs);
        }

        /// <summary>
        /// Prints blank rows for the last grid,
        /// <b>ONLY</b> if the last grid printable row setting is set to a fixed number of rows per page
        /// and there is more that one grid.
        /// </summary>
        /// <param name="intGridIndex">IntGridIndex of grid before printing row</param>
        /// <param name="intRowIndex">Number of the current row before printing row and after printing</param>
        /// <param name="intLastRowIndexOfCurrentDataGridView">Index number of the last row before printing row</param>
        protected virtual void PrintExtraBlankLinesIfNecessary(int intGridIndex, int intRowIndex, int intLastRowIndexOfCurrentDataGridView)
        {
            // Runs only after the last row of the last printable grid, and only when that grid has
            // a fixed row count.
            if (intRowIndex == intLastRowIndexOfCurrentDataGridView && blnLastGridHasFixNoOfRows && intGridIndex == GnrlVars.intLastPrintableGridIndex)
            {
                int firstRelatedRowHeight = GetSpaceNeededForBottomOfPage();
                // With 5 rows per page and a last row index of 7 (8 rows), 5 minus (8 mod 5) gives 2
                // blank rows. A full last page, 10 rows, gets none.
                int numberOfBlankRows = (MyAllSettings.MyGridRowSettings[intGridIndex].NumberOfRowsPerPage - (int)decimal.Remainder(intLastRowIndexOfCurrentDataGridView + 1, MyAllSettings.MyGridRowSettings[intGridIndex].NumberOfRowsPerPage)) % MyAllSettings.MyGridRowSettings[intGridIndex].NumberOfRowsPerPage;
                for (int j = 1; j <= numberOfBlankRows; j++)
                {
                    // Each blank row reuses the height of the row just printed and stops at the
                    // space reserved for the page bottom. Blank rows still count toward the page's
                    // rows.
                    if (CurrentY + HeightOfRowPrinted <= DrawablePageSize.Height - firstRelatedRowHeight)
                    {
                        CurrentY += HeightOfRowPrinted;
                        CurPage.NoRowsPrintedFromAllGrids += 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }

        }



        /// <summary>
        /// Checks whether a new page should be started before printing a new row.
        /// And saves current page (Image) and starts a new one if necessary.
        /// </summary>
        /// <param name="intGridIndex">Index of the grid that we about to print one of it's rows</param>
        /// <param name="intRowIndex">Index number of the row we about to add to new page</param>
        /// <param name="MaxWidth">Gets or sets maximum grid width among all grids (including caption) defined in this form</param>
        /// <param name="intLastRowIndex">Index number of the last row retreived from the db</param>
        protected virtual void GotoNewPageIfNecessary(int intGridIndex, int intRowIndex, int MaxWidth, int intLastRowIndex)
        {
            bool blnOpenNewImage = false;
            if (MyAllSettings.MyGridRowSettings[intGridIndex].NumberOfRowsPerPage != 0)
            {
                //If the code was not submitted in this way then, "with the third gridview, 
                // the first row appeared on two next pages", when the first two grids have 5 rows and the printer is setting for at most 5 rows per page
                if (intRowIndex != 0)
                {
                    //If reminder=0, it means that current printed row is the last row on current page 
                    //= since setting says number of rows printed in each page is 5, and we are about to print the 6st row => it should be printed on next page
                    decimal remained = decimal.Remainder((MyAllSettings.MyGridRowSettings[intGridIndex].PrintedRowIndex + 1),
                                                         MyAllSettings.MyGridRowSettings[intGridIndex].NumberOfRowsPerPage);
                    // PrintedRowIndex + 1 is the count of rows printed so far in this grid. With 5
                    // per page, PrintedRowIndex 4 means 5 are printed, so the next row opens a new
                    // page.
                    if (remained == 0)
                        blnOpenNewImage = true;
                }
                // When the last grid has a fixed row count, every row after the first in the grid
                // just above it starts a new page, so each group of last-grid rows begins its own
                // page.
                if (!blnOpenNewImage)
                    if (intGridIndex == GnrlVars.intLastPrintableGridIndex - 1 && blnLastGridHasFixNoOfRows && intRowIndex > 0)
                        blnOpenNewImage = true;
            }
            else
            {
                //this Force a form feed before printing of each row of master grid when the first grid has Number of Rows Printed in each page = 0
                if (MyAllSettings.MyGeneralSettings.PrintEachRowOfMasterInNewPage && intGridIndex == GnrlVars.intFirstPrintableGridIndex && MyAllSettings.MyGridRowSettings[intGridIndex].PrintedRowIndex != -1)
                    blnOpenNewImage = true;
            }
            //حالت سطر به سطر for the Master Grid
            if (blnOpenNewImage)
                SaveWideImageAndCreateNew(MaxWidth);
        }

        protected virtual void XPrintReportHeader(Graphics graphics)
        {
        }

        protected virtual void XPrintReportFooter(Graphics graphics)
        {
        }

        /// <summary>
        /// Prints only one time the ReportHeader.
        /// </summary>
        /// <param name="graphics"></param>
        protected virtual void PrintHeader(Graphics graphics)
        {
            // Advances CurrentY by the lowest control bottom, so the next row starts below the
            // header.
            int maxHeight = 0;
            int tempHeight;
            foreach (PrintableControl control in MyDesignHeader.PrintableControlaOnZOrder)
            {
                if (control != null && control.Printable)
                {
                    tempHeight = control.Top + control.Height;
                    if (tempHeight > maxHeight)
                        maxHeight = tempHeight;
                    PrintPrintableControlOfHeaderFooter(graphics, control, MyAllSettings.MyGeneralSettings.PrintRightToLeft, false);

                }
            }
            CurrentY += maxHeight;

            CurPage.PrintedReportHeader = true;
        }

        /// <summary>
        /// Print each controls on the footer
        /// </summary>
        /// <param name="graphics"></param>
        protected virtual void PrintFooter(Graphics graphics)
        {
            // Advances CurrentY by the lowest control bottom, so anything after the footer starts
            // below it.
            int maxHeight = 0;
            int tempHeight;
            foreach (PrintableControl control in MyDesignFooter.PrintableControlaOnZOrder)
            {
                if (control != null && control.Printable)
                {
                    tempHeight = control.Top + control.Height;
                    if (tempHeight > maxHeight)
                        maxHeight = tempHeight;

                    PrintPrintableControlOfHeaderFooter(graphics, control, MyAllSettings.MyGeneralSettings.PrintRightToLeft, true);
                }
            }
            CurrentY += maxHeight;

            CurPage.PrintedReportFooter = true;
        }

        /// <summary>
        /// Prints the header if it should be printed before the current row.
        /// </summary>
        /// <param name="intGridIndex">Current grid index</param>
        /// <param name="intRowIndex">Current row index</param>
        /// <param name="intFirstRowIndexOfGrid">Index of the first row</param>
        protected virtual void PrintHeaderIfNecessary(int intGridIndex, int intRowIndex, int intFirstRowIndexOfGrid)
        {
            bool blnNeedToPRintReportHeader = false;

            // With one grid, the header prints once, before its first row. With several grids, it
            // prints before the first grid's first row, and before each of that grid's rows when
            // PrintReportHeaderForEachRowOfMasterGrid is set.
            if (GnrlVars.intNumberOfPrintableGrids == 1)
            {
                if (intRowIndex == intFirstRowIndexOfGrid && MyAllSettings.MyGeneralSettings.PrintReportHeader)
                    blnNeedToPRintReportHeader = true;
            }
            else
            {
                if (intGridIndex == GnrlVars.intFirstPrintableGridIndex)
                {
                    if (intRowIndex == intFirstRowIndexOfGrid && MyAllSettings.MyGeneralSettings.PrintReportHeader)
                        blnNeedToPRintReportHeader = true;
                    else if (MyAllSettings.MyGeneralSettings.PrintReportHeaderForEachRowOfMasterGrid)
                        blnNeedToPRintReportHeader = true;
                }
            }
            if (blnNeedToPRintReportHeader )
            {
                // A header that does not fit starts a new page first.
                if (PrintOfReportHeaderNeedsAnotherPage())
                    SaveWideImageAndCreateNew(0);

                PrintHeader(MyGraphics);
            }
        }

        /// <summary>
        /// Prints the footer if it should be printed after the current row.
        /// </summary>
        /// <param name="intGridIndex">Current grid index</param>
        /// <param name="IntRowIndex">Current row index</param>
        /// <param name="intLastRowIndexOfGrid">Index of the last row</param>
        protected virtual void PrintFooterIfNecessary(int intGridIndex, int IntRowIndex, int intLastRowIndexOfGrid)
        {
            bool blnNeedToPRintReportFooter = false;

            if (GnrlVars.intNumberOfPrintableGrids == 1)
            {
                if (IntRowIndex == intLastRowIndexOfGrid && MyAllSettings.MyGeneralSettings.PrintReportFooter)
                    blnNeedToPRintReportFooter = true;
            }
            else
            {
                // With several grids, the footer prints once after the first grid's last row,
                // unless footers for each master row are set. In that case it prints after the
                // last grid's last row while blnDetailsOfLastRowOf2ndGrid is true.
                if (intGridIndex == GnrlVars.intFirstPrintableGridIndex && IntRowIndex == intLastRowIndexOfGrid && MyAllSettings.MyGeneralSettings.PrintReportFooter && !MyAllSettings.MyGeneralSettings.PrintReportFooterForEachRowOfMasterGrid)
                    blnNeedToPRintReportFooter = true;
                else if (intGridIndex == GnrlVars.intLastPrintableGridIndex && IntRowIndex == intLastRowIndexOfGrid && MyAllSettings.MyGeneralSettings.PrintReportFooterForEachRowOfMasterGrid && blnDetailsOfLastRowOf2ndGrid)
                    blnNeedToPRintReportFooter = true;
            }

            if (blnNeedToPRintReportFooter  )
            {
                // A footer that does not fit starts a new page first.
                if (PrintOfReportFooterNeedsAnotherPage())
                    SaveWideImageAndCreateNew(0);

                PrintFooter(MyGraphics);
            }
        }


        /// <summary>
        /// Prints a DataGridViewCell.
        /// </summary>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="GridRowSettingsLocal">GridRowSettings object containing grid print settings.</param>
        /// <param name="rightToLeft">A value determining whether or not the direction should be from Right to left</param>
        /// <param name="columnIndex">Index of the eventual cell's column.</param>
        /// <param name="currentX">Current X position of drawing object.</param>
        /// <param name="currentY">Current Y position of drawing object.</param>
        /// <param name="height">Height of the cell</param>
        /// <param name="cell">The DataGridViewCell from which the printable information must be extracted</param>
        protected virtual void PrintDataGridViewCell(Graphics graphics, GridRowSettings GridRowSettingsLocal, bool rightToLeft, int columnIndex, int currentX, int currentY, int height, DataGridViewCell cell, string cellData)
        {
            Column column = GridRowSettingsLocal.Columns[columnIndex];

            object value = null;
            if (column.IsRowNumber)
            {
                // PrintedRowIndex is -1 while the first row prints and grows by one after each
                // printed row, so adding 2 gives 1, 2, 3...
                int rowNumber = GridRowSettingsLocal.PrintedRowIndex + 2;
                value = rowNumber.ToString("#,##0;(#,##0)");
            }
            else
            {
                value = cellData;
                if (value == null || value is DBNull)
                    value = " ";
                else if (IsNumber(value)) {
                    value = Convert.ToInt64(value).ToString("#,##0");
                }
            }
            int width = column.Width;
            StringFormatAlignment stringFormatAlignment = null;
            if (column.IsRowNumber)
                stringFormatAlignment = new StringFormatAlignment(StringAlignment.Center,
                                                                  StringAlignment.Center);
            else
                stringFormatAlignment = GetStringFormatAlignment(cell.Style.Alignment);

            BoxStyle boxStyle = new BoxStyle(GetRowStyleByPrintedRowIndex(GridRowSettingsLocal));

            Image img = null;
            // Image cells print their picture instead of text; row number columns always print
            // text.
            if (cell.GetType() == typeof(DataGridViewImageCell) && column.IsRowNumber==false) {
                img = (Image)cell.Value;

                value = null;
            }

            PrintBoxAndContent(graphics, currentX, currentY, width, height, value,img, rightToLeft,
                               boxStyle, stringFormatAlignment, new ReadCtrlTextEvenArgs("", true, true, null));
        }

      

       
        /// <summary>
        /// Prints a row in each grid.
        /// </summary>
        /// <param name="dataGridViewIndex">OF DataGridView that should be printed.</param>
        /// <param name="rowIndex">Index number of the row.</param>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="row">DataGridViewRow obejct. This is the row that should be printed.</param>
        /// <param name="printCalculatedRow">Determines whether or not this row is the last row which is calculated.</param>
        /// <param name="calculatedRowHeight">Height of the calculated row, if printCalculatedRow is true.</param>
        /// <param name="maxWidth">Max width of the images.</param>
        /// <returns>Returns true if we have to start printing on a new page.</returns>
        protected virtual bool PrintGridRowLevel2(int dataGridViewIndex, int rowIndex, Graphics graphics,
                                       DataGridViewRow row, bool printCalculatedRow, int calculatedRowHeight,
                                       ref int maxWidth)
        {
            if (row == null || graphics == null)
                return false;

            int height;
            // Even rows use the even style's height and odd rows the odd style's height when it is
            // set; a height of 0 means the row is measured.
            if (decimal.Remainder(rowIndex, 2) == 0 && MyAllSettings.MyGridRowSettings[dataGridViewIndex].EvenDataRowStyle.Height != 0)
                height = MyAllSettings.MyGridRowSettings[dataGridViewIndex].EvenDataRowStyle.Height;
            else if (decimal.Remainder(rowIndex, 2) == 1 && MyAllSettings.MyGridRowSettings[dataGridViewIndex].OddDataRowStyle.Height != 0)
                height = MyAllSettings.MyGridRowSettings[dataGridViewIndex].OddDataRowStyle.Height;
            else
                //We should check the height of the row even if the row height is predefined, because height of cell may differ, due to cell's image height 
                height = GetHeightOfDataRow(graphics, dataGridViewIndex, row);

            // The summary height is added, so the last row and its summary move to a new page
            // together.
            int totHeightNeeded = height + calculatedRowHeight;

            // Returns before anything is drawn or added to totals, so a row tried again on the
            // next page is counted once.
            if (CheckNeedMorePages(totHeightNeeded))
                return true;

            CurrentX = ResetCurrentX(graphics, dataGridViewIndex);

            if (MyAllSettings == null)
                return false;

            object value = 0;

            List<Column> cols = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;
            for (int intColIndex = 0; intColIndex <= cols.Count - 1; intColIndex++)
            {
                Column column = cols[intColIndex];

                if (column == null)
                    return false;

                if (column.IsPrintable)
                {
                    decimal tempTotalCell;
                    if (printCalculatedRow == true && column.Summary == true)
                    {
                        tempTotalCell = 0;
                        value = row.Cells[cols[intColIndex].Index].Value;
                        if (value != null)
                        {
                              // Values that cannot be converted to decimal count as 0.
                              try {
                                  tempTotalCell = Convert.ToDecimal(value);
                              } catch {
                              }
                           
                        }
                        column.Total += tempTotalCell;
                        column.TotalPerPage += tempTotalCell;
                    }

                    string strCellValue = (row.Cells[column.Index].FormattedValue ?? "").ToString();
                    // Check box cells print "√" when checked and nothing otherwise, padded to
                    // three characters.
                    if (row.Cells[column.Index].GetType() == typeof(DataGridViewCheckBoxCell)) {
                        if (strCellValue == "True")
                            strCellValue = "√";
                        else
                            strCellValue = "";
                        strCellValue = strCellValue.PadLeft(3);
                    }
                    GridCellTextEventArgs args = new GridCellTextEventArgs(strCellValue,true,true,true);

                    // The designer hook may replace the text, hide it (DisplayText false) or skip
                    // the cell (IsPrintable false).
                    MyDesignFooter.Designer.GetGridCellText(this, dataGridViewIndex, row.Index, column.Index, row.Cells[column.Index],row,args);
                    strCellValue = args.Text;
                    if (!args.DisplayText)
                        strCellValue = "";
                    
                    if (args.IsPrintable)
                        PrintDataGridViewCell(graphics, MyAllSettings.MyGridRowSettings[dataGridViewIndex], MyAllSettings.MyGeneralSettings.PrintRightToLeft, intColIndex, CurrentX, CurrentY, height, row.Cells[column.Index],strCellValue);

                    // X advances for every printable column, even a skipped cell, so the later
                    // columns stay aligned.
                    if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
                        CurrentX -= column.Width;
                    else
                        CurrentX += column.Width;
                }
            }

            CurrentY += height;

            // In right to left layout X moves left from the clip width, so the used width is the
            // clip width minus the final X. A clip 1000 wide that ends at 350 gives 650.
            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
            {
                if (maxWidth < ((int)graphics.VisibleClipBounds.Width - CurrentX))
                {
                    maxWidth = (int)graphics.VisibleClipBounds.Width - CurrentX;
                }
            }
            else
            {
                if (maxWidth < CurrentX)
                {
                    maxWidth = CurrentX;
                }
            }
            return false;
        }

        /// <summary>
        /// Prints row number rowIndex of valid grid.
        /// </summary>
        /// <param name="dataGridViewIndex">OF grid that should be printed.</param>
        /// <param name="rowIndex">Index number of the row.</param>
        /// <param name="firstRowIndex">Index number of the first row.</param>
        /// <param name="lastRowIndex">Index number of the last row.</param>
        /// <param name="graphics">Graphics object used for drawing.</param>
        /// <param name="printCalculatedRow">Determines whether or not this row is the last row which is calculated.</param>
        /// <param name="maxWidth">Max width of the images.</param>
        /// <param name="HeightOfPrintedRow">
        /// Out parameter containg the height of the row in which the row itself had been printed
        /// in order to contain it's height in List.
        /// </param>
        /// <returns>Returns true if we have to start printing on a new page.</returns>
        protected virtual bool PrintRow(Graphics graphics, int dataGridViewIndex, int rowIndex,
                                        int firstRowIndex, int lastRowIndex, bool printCalculatedRow, ref int maxWidth, out int HeightOfPrintedRow)
        {
            // Lays out one row, with column titles when needed and the grid summary after the last
            // row. Returns true when the page is full; the caller then opens a new page and calls
            // again with the same row.
            try {
                HeightOfPrintedRow = 0;

                int intHeightOfHeaderRow = 0;

                if (_canceledPrinting) return false;

                // Read before the row counter is raised below.
                bool blnThisIsFirstRowToBePrintedOnCurrentPage = CurPage.NoRowsPrintedFromAllGrids == 0;
                bool blnSetColTitlesPrintableY = false; //در صفحه اول
                bool blnSetColTitlesPrintableY2 = false; //در صفحات دوم به بعد
                // When the last grid has a fixed number of rows per page, the first page records
                // the Y positions of a grid's titles and first row. The first row of each later
                // page jumps back to those positions, so rows line up on every page.
                if (blnLastGridHasFixNoOfRows)
                {
                    // A stored 0 means no position has been recorded yet for this grid.
                    if (rowIndex == firstRowIndex && LstFirstRowYPos[dataGridViewIndex] == 0) //checking  LstFirstRowYPos[dataGridViewIndex] == 0 is for managing 3rd gridview
                        blnSetColTitlesPrintableY = true; //صفحه نخست
                    else if (blnThisIsFirstRowToBePrintedOnCurrentPage) //For setting printable for second page and onward..
                        blnSetColTitlesPrintableY2 = true; //صفحه دوم به بعد
                }
                if (blnSetColTitlesPrintableY) //برای صفحه نخست
                    LstTitleYPos[dataGridViewIndex] = CurrentY;
                else if (blnSetColTitlesPrintableY2) //برای صفحات دوم و بعد
                    CurrentY = LstTitleYPos[dataGridViewIndex];

                // Counted before the title decision, so a count of 1 below means this is the first
                // row on the page.
                CurPage.NoRowsPrintedFromAllGrids += 1;

                DataGridView currentGridView = GetDataGridViewByIndex(dataGridViewIndex);
                DataGridViewRow row = currentGridView.Rows[rowIndex];

                // Measured here so the title check can reserve room for the titles and this row
                // together.
                int rowHeight = GetHeightOfDataRow(graphics, dataGridViewIndex, row);


                bool needTitles = false;
                if (GnrlVars.intNumberOfPrintableGrids == 1)
                {
                    // With a single grid, titles repeat only above the first row of each page.
                    if (CurPage.NoRowsPrintedFromAllGrids == 1)
                        if (MyAllSettings.MyGridRowSettings[dataGridViewIndex].IsColTitlesPrintable)
                            needTitles = true;
                        else
                        {
                            // Without titles, 8 units of space are added once, at the grid's first
                            // row.
                            if (rowIndex == 0) CurrentY = CurrentY + 8; // Ensure no coloumn title = باید فاصله بالای دیتا گرید از حاشیه صفحه به بالا بیاد
                        }
                }
                else if (MyAllSettings.MyGridRowSettings[dataGridViewIndex].IsColTitlesPrintable)
                {
                    needTitles = true;
                    // The last grid prints its titles only before its first row.
                    if (rowIndex > 0 && dataGridViewIndex == GnrlVars.intLastPrintableGridIndex)
                        needTitles = false;
                }
                else
                {
                    //باید فاصله بالای دیتا گرید از حاشیه صفحه به بالا بیاد
                    if (rowIndex == 0)
                        CurrentY = CurrentY + 8; // Ensure no coloumn title
                    //باید فاصله بند اول کالم تایتل ها از دیتا گرید بالایی بیاد
                    else
                        if ((dataGridViewIndex < MyAllSettings.MyGridRowSettings.Count - 1 && blnLowerGridWasPrinted) || (dataGridViewIndex < MyAllSettings.MyGridRowSettings.Count - 1 && !blnLowerGridWasPrinted && CurPage.NoRowsPrintedFromAllGrids == 1)) //برای بند اول ار صفحه 2، بند چهارم از جدل اول  
                            CurrentY = CurrentY + 8; // Ensure no coloumn title
                }
                // blnLowerGridWasPrinted comes from the most recent PrintGrid call. When that grid
                // was skipped, titles appear only for the first row on the page.
                if (!blnLowerGridWasPrinted && CurPage.NoRowsPrintedFromAllGrids > 1)
                    needTitles = false;

                if (needTitles)
                {
                    bool pageIsFull =  PrintColumnTitles(graphics, dataGridViewIndex, rowHeight, ref maxWidth, out intHeightOfHeaderRow);

                    if (pageIsFull)
                        return pageIsFull;
                }
 
                if (rowIndex == 0 && LstFirstRowYPos[dataGridViewIndex] == 0) {
                    LstFirstRowYPos[dataGridViewIndex] = CurrentY;
                }
                if (blnSetColTitlesPrintableY)
                    LstFirstRowYPos[dataGridViewIndex] = CurrentY;
                else if (blnSetColTitlesPrintableY2)
                    CurrentY = LstFirstRowYPos[dataGridViewIndex];

                bool printSummaryRow = false;
                int summaryRowHeight = 0;
                // Room for the summary row is reserved only on the grid's last row, so that row is
                // not left on a page without its summary.
                if (rowIndex == lastRowIndex && printCalculatedRow == true) {
                    printSummaryRow = true;
                    summaryRowHeight = MyAllSettings.MyGridRowSettings[dataGridViewIndex].ReportSummaryRowStyle.Height;
                }

                // printCalculatedRow, not printSummaryRow, is passed, so column totals grow on
                // every row while the summary itself prints only after the last one.
                bool rowPageIsFull = PrintGridRowLevel2(dataGridViewIndex, rowIndex, graphics, row, printCalculatedRow, summaryRowHeight, ref maxWidth);

                if (rowPageIsFull) {
                    return rowPageIsFull;
                }
                // Left at 0 when the row did not fit, because nothing was printed.
                HeightOfPrintedRow = rowHeight;
                if (printSummaryRow)
                {
                    bool isFull = PrintSummary(graphics, dataGridViewIndex, ref maxWidth);

                    if (isFull)
                        return isFull;
                }
                return false;
            }
            catch (Exception)
            {
                // Any failure counts as a printed row of height 20, so generation goes on with the
                // next row.
                HeightOfPrintedRow = 20;
                return false;
            }
        }


        /// <summary>
        /// Prints Selected Grid and child grids recursively.
        /// </summary>
        /// <param name="dataGridViewIndex">Index of the grid that should be printed</param>
        /// <param name="maxWidth">Max width of the images.</param>
        /// <param name="successfulPrinting">Out parameter determining whether or not printing has been successful.</param>
        protected virtual void PrintGrid(int dataGridViewIndex, ref int maxWidth, out bool successfulPrinting)
        {
            // Prints this grid's rows in order. After each printed row, it prints the whole next
            // grid, so grids nest as master and details down to intLastPrintableGridIndex.
            successfulPrinting = true;


            if (_canceledPrinting || !MyAllSettings.MyGridRowSettings[dataGridViewIndex].Printable)
            {
                // Read by PrintRow for the caller's next row to decide titles and spacing.
                blnLowerGridWasPrinted = false;
                return;
            }
            blnLowerGridWasPrinted = true;
            DataGridView dataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            try {
                // The grid is disabled and its layout suspended while its rows are read. The
                // finally block restores both, even after a cancel or an error.
                dataGridView.SuspendLayout();
                dataGridView.Enabled = false;

                int firstRowIndex = GetFirstRowIndex(dataGridViewIndex);
                int lastRowIndex = GetLastRowIndex(dataGridViewIndex);

                // Called before PrintedRowIndex is reset below, so totals are cleared only when
                // the previous pass left it at -1.
                bool printCalculatedRow = CheckReportSummaryNeededAndResetIt(dataGridViewIndex);

                // -1 means no row of this grid has printed yet in this pass. It is raised only for
                // rows that are printed.
                MyAllSettings.MyGridRowSettings[dataGridViewIndex].PrintedRowIndex = -1;

                if (lastRowIndex != -1 && firstRowIndex != -1) {
                    for (int intRowIndex = firstRowIndex; intRowIndex <= lastRowIndex; intRowIndex++) {
                        if (dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex)
                            blnDetailsOfLastRowOf2ndGrid = false;
                        else if (dataGridViewIndex == (GnrlVars.intFirstPrintableGridIndex + 1) && intRowIndex == lastRowIndex)
                            blnDetailsOfLastRowOf2ndGrid = true;

                        // Set by CancelPrinting and by closing the preview form; checked once per
                        // row.
                        if(GnrlVars.blnReportGenerationCanceledByUser)
                            return;
                        
                        if (dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex)
                            CreateListOfSelectedRows(dataGridViewIndex, intRowIndex);

                        if (UserHasSelectedThisRowForPrint(dataGridViewIndex, intRowIndex, lastRowIndex)) {

                            // Pauses briefly on every row, letting the printing and preview side
                            // run.
                            Thread.Sleep(2);

                            bool pageFull;
                            // Repeats until the row fits: a full page is saved, a new one is
                            // opened, and the same row is tried again.
                            do {

                                if (!SuccessfulScrollOnDataGridView(dataGridViewIndex, intRowIndex)) {
                                    MessageBox.Show("ZN1004: شما قبلا تولید گزارش را متوقف کرده اید و صفحه پیغام داده شده را نبسته اید ، لطفا پیام : 'The thread was being aborted' را ببندید");
                                    successfulPrinting = false;
                                    return;
                                }

                                // The first grid's last index is read again on each row, so rows
                                // added during generation are included.
                                if (dataGridViewIndex == 0)
                                    lastRowIndex = GetLastRowIndex(dataGridViewIndex);

                                // Breaks for fixed rows per page and for each master row happen
                                // before the header and the row are drawn.
                                GotoNewPageIfNecessary(dataGridViewIndex, intRowIndex, maxWidth, lastRowIndex);
                                



                                PrintHeaderIfNecessary(dataGridViewIndex, intRowIndex, firstRowIndex);

                                //ایجاد ردیف جدول و شاید برش و ایجاد صفحه جدید در صورد نیاز
                                pageFull = PrintRow(MyGraphics, dataGridViewIndex, intRowIndex, firstRowIndex, lastRowIndex,
                                                    printCalculatedRow, ref maxWidth, out HeightOfRowPrinted);

                                if (pageFull) {
                                    SaveWideImageAndCreateNew(maxWidth);
                                    // A new page starts at width 0, so each page's width is
                                    // measured from its own rows.
                                    maxWidth = 0;

                                    if (MyAllSettings.MyGeneralSettings.PrintReportHeaderForEachPageWhenSingleGrid) {
                                        PrintHeader(MyGraphics);
                                    }

                                }
                            } while (pageFull);

                            //For cases that the underlying dataGridView row is not selected
                            MyAllSettings.MyGridRowSettings[dataGridViewIndex].PrintedRowIndex =
                                MyAllSettings.MyGridRowSettings[dataGridViewIndex].PrintedRowIndex + 1;

                            // Detail grids print only under rows that were selected for print,
                            // after PrintedRowIndex has advanced.
                            if (dataGridViewIndex < GnrlVars.intLastPrintableGridIndex) {
                                bool printFinishedSuccessfully;
                                PrintGrid(dataGridViewIndex + 1, ref maxWidth, out printFinishedSuccessfully);
                                if (!printFinishedSuccessfully) {
                                    successfulPrinting = false;
                                    return;
                                }
                            }
                            //حالت لاتی در مورد چاپ کردن سطرهای خالی در کنار هم
                            PrintExtraBlankLinesIfNecessary(dataGridViewIndex, intRowIndex, lastRowIndex);
                            // The blank padding runs first, so the footer lands below the padded
                            // rows.
                            PrintFooterIfNecessary(dataGridViewIndex, intRowIndex, lastRowIndex);
                        }
                    }
                    blnLowerGridWasPrinted = true;
                }
            }
            catch {
                successfulPrinting = false;
            }
            finally {
                GnrlVars.IsLicValid5 = true;
                dataGridView.ResumeLayout();
                dataGridView.Enabled = true;
            }
        }

        #endregion

        #endregion

        #region PrintAllGrids

        /// <summary>
        /// Shows version and license info dialogs
        /// </summary>
        #region LogicNP license

        private void CheckLicenseShowActivationForm_LogicNP() {
            
            LogicNP.CryptoLicensing.CryptoLicense license = new LogicNP.CryptoLicensing.CryptoLicense();

            // [i] Specify the public license validation key.
            license.ValidationKey = GnrlVars.CryptoLicenseValidationKey;

            if (GnrlVars.blnCryptoLicenseSaveToRegistry) {
                // [i] Specify the registry license storage mode. 
                license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;
            }
            else {
                // [i] Specify the local file license storage mode.
                license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToFile;
            }

            // [i] Specify the license file path.
            license.FileStoragePath = GnrlVars.CryptoLicenseFileName;

            // [i] The license service URL.
            license.LicenseServiceURL = GnrlVars.CryptoLicenseServiceURL;

            if (!license.Load())
            {
                license.LicenseCode = "";
                license.Save();
            }

            if (license.Status != LogicNP.CryptoLicensing.LicenseStatus.Valid)
            {
                if (!license.ShowEvaluationInfoDialog("CydeZo", "http://www.reportdesigner.example"))
                {
                    throw new Exception("Evaluation expired");
                }

                if (license.IsEvaluationLicense())
                {
                }

            }
            license.Dispose();
          
        }

        #endregion
        /// <summary>
        /// Its aim is to envelope throw exceptions
        /// </summary>
        public void CheckLicense3() {
            GnrlVars.IsLicValid3 = true;
        }

        /// <summary>
        /// Its aim is to envelope throw exceptions
        /// </summary>
        private void CheckLicense4() {
            GnrlVars.IsLicValid4 = true;
        }

        /// <summary>
        /// Body of the generator thread. It writes every page file into Path and then sets
        /// IsCreatingFilesFinished. Any exception ends generation without a message, and sets it
        /// too, so the print side stops waiting.
        /// </summary>
        public virtual void PrintAllGrids()
        {
            try
            {
                CheckLicense3();
                if (!GnrlVars.IsLicValid3) return;
                
                // Cleared first, so a cancel left from an earlier run does not stop this one.
                GnrlVars.blnReportGenerationCanceledByUser = false;
                IsCreatingFilesFinished = false;

                GnrlVars.intFirstPrintableGridIndex = GetFirstPrintableGridNo();
                // With no printable grid, nothing is generated and IsCreatingFilesFinished is set,
                // so the print side stops waiting.
                if (GnrlVars.intFirstPrintableGridIndex == -1)
                {
                    IsCreatingFilesFinished = true;
                    return;
                }

                GnrlVars.intLastPrintableGridIndex = GetLastPrintableGridNo();
                GnrlVars.intNumberOfPrintableGrids = GetNumberOfPrintableGrids();

                GnrlVars.intMaxNumberOfGrids = GetMaxNumberOfGrids;
                LstFirstRowYPos = new List<int>(GetMaxNumberOfGrids);
                LstTitleYPos = new List<int>(GnrlVars.intMaxNumberOfGrids);

                // A fixed row count on the last grid turns on Y alignment in PrintRow and blank
                // padding after the last row.
                if (MyAllSettings.MyGridRowSettings[GnrlVars.intLastPrintableGridIndex].NumberOfRowsPerPage != 0)
                    blnLastGridHasFixNoOfRows = true;
                else
                    blnLastGridHasFixNoOfRows = false;

                // One 0 per grid, where 0 marks a Y position not yet recorded.
                for (int i = 0; i <= GetMaxNumberOfGrids - 1; i++)
                {
                    LstFirstRowYPos.Add(0);
                    LstTitleYPos.Add(0);
                }

                int maxWidth = 0;
                // Opens the first page image before any row is drawn.
                SaveWideImageAndCreateNew(0);

                CheckLicense4();

                if (GnrlVars.intFirstPrintableGridIndex >= 0) {
                    bool successfulPrinting;
                    PrintGrid(GnrlVars.intFirstPrintableGridIndex, ref maxWidth, out successfulPrinting);
                }
                // The last page is saved and the finished flag set under one hold of printMutex,
                // so CalculatePagePrinted sees both together. SaveWideImage takes the mutex again,
                // which re-entry allows.
                printMutex.WaitOne();
 
                SaveWideImage(GetMaxWidthOfReport());
                LstFirstRowYPos = null;
                LstTitleYPos = null;

                IsCreatingFilesFinished = true;

                FinalizeAfterPrint();
                printMutex.ReleaseMutex();
                GC.Collect();

            }
            catch
            {
                IsCreatingFilesFinished = true;
            }
        }

        #endregion

        /// <summary>
        /// Prints all grids in this form based on MyAllSettings,Report header and footer is not Saved in Page as One picture.
        /// </summary>
        public virtual bool XPrint(bool AskInDialog ,Form owner)
        {
            // Runs the print job synchronously: Print raises BeginPrint, which starts page
            // generation, then PrintPage for each page. Returns false when the dialog is canceled,
            // an error occurs or printing was canceled.
            bool printedSuccessfully = false;
            try {
                // Print pages are rendered at three times 100 dpi; preview uses 1.
                GnrlVars.intResolutionMultiplier = 3;
             
                SetImageFormatPrint();

                if (owner == null)
                    owner = _reportDesigner.DataForm.MyForm;


                PrintDialog pd = GetPrintDialog();

                DialogResult usersChoice;
                if (AskInDialog) {
                    // The copy count from settings applies only when the dialog is shown;
                    // otherwise the 1 from GetPrintDialog stays.
                    _printDialog.PrinterSettings.Copies = MyAllSettings.MyPrinterSettings.Copies;
                    if (pd.ShowDialog() == DialogResult.OK )
                        usersChoice = DialogResult.OK;
                    else
                        usersChoice = DialogResult.Cancel;
                }
                else
                    usersChoice = DialogResult.OK;

                if (usersChoice == DialogResult.OK) {
                    StartPrintSignal1 = 1;
                    InitializeBeforePrint();

                    oThreadStart = new ThreadStart(PrintAllGrids);
                    oThread = new Thread(oThreadStart);

                    MyPrintDocument.PrinterSettings = pd.PrinterSettings;


                    _count = 0;
                    PrintTopage = MyPrintDocument.PrinterSettings.ToPage;
                    if (GnrlVars.blnCheckLicense) {
                        // With an evaluation license, a To page above 5 is lowered to 5.
                        if (GnrlVars.GlobalLicense.IsEvaluationLicense() && PrintTopage > 5)
                            PrintTopage = 5;
                    }

                    PrintFromPage = MyPrintDocument.PrinterSettings.FromPage;
                    PrintedPageIndex = PrintFromPage;

                    MyPrintDocument.Print();

                    // If user cancels print we need to set this flag since no Disposed event raised when cancel occured
                    printMutex.WaitOne();
                    printedSuccessfully = !_canceledPrinting;
                    printMutex.ReleaseMutex();
                }
            }
            catch {
            }
            finally {
                // The temp folder is removed even when printing failed or was canceled.
                XBasePrinter.DeleteSubDirectoriesAndFiles(GnrlVars.strReportTempFilesFullPath);
            }

            return printedSuccessfully;
        }

        /// <summary>
        /// Prints preview of all grids in this form based on MyAllSettings,Report header and footer is not Saved in Page as One picture.
        /// </summary>
        public virtual void XPrintPreview(ReportDesignForm MyReportDesignerForm)
        {
            try
            {
                GnrlVars.intResolutionMultiplier = 1;
           
                SetImageFormatPreview();

                oThreadStart = new ThreadStart(PrintAllGrids);
                oThread = new Thread(oThreadStart);


                PreviewForm printPreview = new PreviewForm(this, MyAllSettings.MyPrinterSettings.ImageFormat,MyReportDesignerForm);
                PrintableForm frm = _reportDesigner.DataForm;

                // Reading Path creates the temp folder before the generator thread starts.
                printPreview.Path = Path;
                printPreview.Owner = Owner;
                printPreview.MyImageGeneratorThread = oThread;
                printPreview.MyPrintableForm = frm;
                // Closing the preview sets the cancel flag, which PrintGrid checks once per row.
                printPreview.Closed += PreviewFormClose;
                oThread.Start();
                // Modal; generation keeps running on its own thread while the preview is open.
                printPreview.ShowDialog();


                if (MyBitmap != null)
                    MyBitmap.Dispose();

                if (MyGraphics != null)
                    MyGraphics.Dispose();

                printPreview.Path = "";
                if (printPreview != null)
                    printPreview.Dispose();

            }
            finally {
                XBasePrinter.DeleteSubDirectoriesAndFiles(GnrlVars.strReportTempFilesFullPath);

            }
            
        }
    }
}

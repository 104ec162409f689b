/*
 * Serves as the shared base for printing one or more data grids as reports, holding the report
 * settings, the header and footer designers and the grid containers. The constructor derives the
 * drawable page size and rectangle from the printer page settings, then resets the page count and
 * the summary column totals. The print document is created on first use and wired to virtual event
 * handlers that do nothing here, so the actual drawing comes from overrides. While drawing,
 * CurrentY moves down the page and CheckNeedMorePages compares it with the space reserved at the
 * bottom for page numbers, per-page summaries and the report footer. Other helpers pick the first
 * and last grid rows to print, measure title, data and summary heights, place the page number, and
 * offer static utilities for logging, folder cleanup, file copying and alignment mapping.
 */
namespace CydeZo
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    using Drawing;
    using Enums;
    using Settings;
    using Toolbox;
    using Util;
    using Rectangle = System.Drawing.Rectangle;

    #endregion

    /// <summary>
    /// </summary>
    internal abstract class XBasePrinter
    {
        #region Fields

        /// <summary>
        /// Backing field for MyPrintDocument; it stays null until the property is first read, which
        /// is where the event handlers are attached.
        /// </summary>
        private PrintDocumentNew _myPrintDocument;

        /// <summary>
        /// Backing field for CurPage; filled on the first read of the property.
        /// </summary>
        private Page _curPage;

        /// <summary>
        /// Row visitor for the first printable grid, shared by GetFirstRowIndex and GetLastRowIndex
        /// so both read their bounds from one instance. Whichever of them runs first with a rows
        /// option other than CurRows creates it, and nothing in this class clears it again.
        /// </summary>
        private DataGridViewVisitor _dataGridViewVisitor;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets DrawablePageRectangle.
        /// </summary>
        protected virtual Rectangle DrawablePageRectangle { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Width and height of the area inside the margins, in the same units as the page settings.
        /// It is set once in the constructor and used by the page-break test, wide-image splitting
        /// and the report width.
        /// </summary>
        protected virtual Size DrawablePageSize { get; set; }

        /// <summary>
        /// Gets CurPage.
        /// </summary>
        protected Page CurPage
        {
            get
            {
                // Created on the first read, so callers never see null.
                if (_curPage == null)
                {
                    _curPage = new Page();
                }
                return _curPage;
            }
        }

        /// <summary>
        /// Gets or sets CurrentX.
        /// </summary>
        protected virtual int CurrentX { get; set; }

        /// <summary>
        /// Gets or sets CurrentY.
        /// </summary>
        protected virtual int CurrentY { get; set; }

        /// <summary>
        /// Gets HeightOfPageSummaryTitleAndRow.
        /// </summary>
        protected virtual int HeightOfPageSummaryTitleAndRow
        {
            get
            {
                // The page summary area only has a size when exactly one grid is printable; with
                // none or several, the index is -1 and the height is 0.
                int firstPrintableGridNo = FirstPrintableGridNoIfSingleGrid();
                if (firstPrintableGridNo < 0) return 0;
                int heightOfRow = MyAllSettings.MyGridRowSettings[firstPrintableGridNo].ReportSummaryRowStyle.Height;
                int headerHeight = GetHeightOfPageSummaryTitle(MyGraphics, firstPrintableGridNo);
                // Example: a summary title that measures 18 plus a summary row style height of 22
                // gives 40.
                return headerHeight + heightOfRow;
            }
        }

        /// <summary>
        /// Gets FileFilter.
        /// </summary>
        protected string FileFilter
        {
            get
            {
                // Uses the enum name as written, so the Png format gives the filter "*.Png".
                return string.Format("*.{0}", ImageExtName);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XBasePrinter"/> class.
        /// </summary>
        public XBasePrinter(AllSettings myAllSettings, HeaderFooterDesigner myDesignHeader, HeaderFooterDesigner myDesignFooter,
                            List<DataGridViewContainer> myDataGridViews)
        {
            // This is a process-wide switch: with it off, Windows Forms no longer raises its
            // debug-time error when grids and designer panels are read from a thread other than
            // the one that created them.
            Control.CheckForIllegalCrossThreadCalls = false;
            MyAllSettings = myAllSettings;
            MyDesignHeader = myDesignHeader;
            MyDesignFooter = myDesignFooter;
            MyDataGridViews = myDataGridViews;
            // DrawablePageSize has to be set before the rectangle below, which takes its width and
            // height and places them at the left and top margins.
            DrawablePageSize = GetDrawablePageSize(MyAllSettings.MyPrinterPageSettings);
            DrawablePageRectangle = new Rectangle(MyAllSettings.MyPrinterPageSettings.Margins.Left,
                                                  MyAllSettings.MyPrinterPageSettings.Margins.Top, DrawablePageSize.Width,
                                                  DrawablePageSize.Height);
            // Runs last because ResetTotals reads the grid settings assigned above. Being virtual,
            // an override in a subclass runs here before that subclass's own constructor body.
            InitializeInXbasePrinter();
        }

        /// <summary>
        /// Gets HeightOfReportFooter.
        /// </summary>
        protected virtual int HeightOfReportFooter
        {
            get
            {
                int height = 0;
                // Only PrintableControl instances marked Printable count; other controls are
                // skipped, and an empty footer panel gives 0.
                foreach (Control control in MyDesignFooter.MyDesignerPanel.Controls)
                {
                    var printableControl = control as PrintableControl;
                    if (printableControl != null && printableControl.Printable)
                    {
                        // The height is the lowest bottom edge measured from the panel top; a
                        // control at Top 40 with Height 25 reaches 65.
                        int bottom = printableControl.Top + printableControl.Height;
                        if (bottom > height)
                        {
                            height = bottom;
                        }
                    }
                }
                return height;
            }
        }

        /// <summary>
        /// Gets or sets IsCreatingFilesFinished.
        /// </summary>
        protected virtual bool IsCreatingFilesFinished { get; set; }

        /// <summary>
        /// Gets or sets MyAllSettings.
        /// </summary>
        protected virtual AllSettings MyAllSettings { get; set; }

        /// <summary>
        /// Gets or sets MyDataGridViews.
        /// </summary>
        protected virtual List<DataGridViewContainer> MyDataGridViews { get; set; }

        /// <summary>
        /// Gets or sets MyDesignFooter.
        /// </summary>
        protected virtual HeaderFooterDesigner MyDesignFooter { get; set; }

        /// <summary>
        /// Gets or sets MyDesignHeader.
        /// </summary>
        protected virtual HeaderFooterDesigner MyDesignHeader { get; set; }

        /// <summary>
        /// Gets or sets MyGraphics.
        /// </summary>
        protected virtual Graphics MyGraphics { get; set; }

        /// <summary>
        /// Gets MyPrintDocument.
        /// </summary>
        protected PrintDocumentNew MyPrintDocument
        {
            get
            {
                // The handlers are attached only when the document is created, so reading the
                // property again does not subscribe them twice.
                if (_myPrintDocument == null)
                {
                    _myPrintDocument = new PrintDocumentNew();
                    _myPrintDocument.PrintPage += MyPrintDocument_PrintPage;
                    // Page settings come from the shared printer page settings, the same source
                    // used for DrawablePageSize.
                    _myPrintDocument.DefaultPageSettings = MyAllSettings.MyPrinterPageSettings;
                    _myPrintDocument.Disposed += MyPrintDocument_Disposed;
                    _myPrintDocument.BeginPrint += MyPrintDocument_BeginPrint;
                    _myPrintDocument.EndPrint += MyPrintDocument_EndPrint;
                }
                return _myPrintDocument;
            }
        }

        /// <summary>
        /// Gets or sets PageCount.
        /// </summary>
        protected virtual int PageCount { get; set; }

        /// <summary>
        /// Gets PageNoStyle.
        /// </summary>
        protected virtual PageNoStyle PageNoStyle
        {
            get
            {
                // Reads through to the general settings on every access, so a later change there
                // is seen at once.
                return MyAllSettings.MyGeneralSettings.PageNoStyle;
            }
        }

        /// <summary>
        /// Gets or sets PrintedPageIndex.
        /// </summary>
        protected virtual int PrintedPageIndex { get; set; }

        /// <summary>
        /// Gets or sets PrintedPageIndexafter.
        /// </summary>
        protected virtual int PrintedPageIndexafter { get; set; }

        /// <summary>
        /// Gets ImageExtName.
        /// </summary>
        protected string ImageExtName { get { return MyAllSettings.MyPrinterSettings.ImageFormat.ToString(); } }
        #endregion

        #region Methods

        /// <summary>
        /// Chooses the intermediate image format for preview from the preview quality: Jpg for
        /// fast, lower-quality output and Bmp for any other value. Writing the shared printer
        /// settings changes ImageExtName, FileFilter and, unless exporting, DefaultImageFormat for
        /// every later call.
        /// </summary>
        public void SetImageFormatPreview()
        {
            if (MyAllSettings.MyGeneralSettings.PreviewQuality == EnmQualityOrSpeed.FastSpeedLowerQuality)
                MyAllSettings.MyPrinterSettings.ImageFormat = EnmImageFormatType.Jpg;
            else MyAllSettings.MyPrinterSettings.ImageFormat = EnmImageFormatType.Bmp;
        }

        /// <summary>
        /// Same rule as for preview, driven by the print quality setting instead.
        /// </summary>
        public void SetImageFormatPrint()
        {
            if (MyAllSettings.MyGeneralSettings.PrintQuality == EnmQualityOrSpeed.FastSpeedLowerQuality)
                MyAllSettings.MyPrinterSettings.ImageFormat = EnmImageFormatType.Jpg;
            else MyAllSettings.MyPrinterSettings.ImageFormat = EnmImageFormatType.Bmp;
        }
        /// <summary>
        /// Base page handler does nothing, so HasMorePages keeps its default of false and the
        /// document stops after one page unless a subclass overrides this.
        /// </summary>
        protected virtual void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// The my print document_ begin print.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void MyPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// The my print document_ end print.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void MyPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// The my print document_ disposed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void MyPrintDocument_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The add to log file.
        /// </summary>
        /// <param name="LogStr">
        /// The log str.
        /// </param>
        public static void AddToLogFile(string LogStr)
        {
            // The log lives in cydeZo\Log\logfile.txt under the common application data folder;
            // the trailing separator lets the file name be appended by plain concatenation.
            string commonApplicationDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string logDir = Path.Combine(commonApplicationDataDir, "cydeZo", "Log") + Path.DirectorySeparatorChar;
            string logFile = logDir + "logfile.txt";
            // The folder is created on first use only.
            if (!Directory.Exists(logDir))
            {
                try
                {
                    Directory.CreateDirectory(logDir);
                }
                catch (Exception ex)
                {
                    // A thread abort leaves without logging; any other failure is shown in a
                    // message box with code 1103 and then rethrown to the caller.
                    if (ex is ThreadAbortException) return;
                    MessageBox.Show(@"Error 1103: " + ex.Message);
                    throw;
                }
            }
            StreamWriter sw;
            // A missing file is created, an existing one is appended to.
            if (!File.Exists(logFile))
            {
                sw = new StreamWriter(logFile);
            }
            else
            {
                sw = File.AppendText(logFile);
            }
            // Each entry is three lines: the local time, the message and a separator line.
            sw.WriteLine(DateTime.Now);
            sw.WriteLine(LogStr);
            sw.WriteLine("================================");
            sw.Close();
        }

        /// <summary>
        /// The delete sub directories and files.
        /// </summary>
        /// <param name="dir">
        /// The dir.
        /// </param>
        public static void DeleteSubDirectoriesAndFiles(string dir)
        {
            // Any exception in the walk is caught and dropped, so deletion can stop partway
            // without the caller knowing.
            try
            {
                string[] dirs = Directory.GetDirectories(dir);
                foreach (string subDir in dirs)
                {
                    // A subdirectory that holds further subdirectories is handed to the recursive
                    // call, which deletes its files and then itself; continue skips the direct
                    // deletion below for it.
                    if (Directory.GetDirectories(subDir).Length != 0)
                    {
                        DeleteSubDirectoriesAndFiles(subDir);
                        continue;
                    }
                    // A leaf subdirectory has its files removed first, because Directory.Delete
                    // without the recursive flag only removes an empty directory.
                    string[] files = Directory.GetFiles(subDir);
                    foreach (string file in files) File.Delete(file);
                    Directory.Delete(subDir);
                }
                // After the subdirectories, the files directly in dir are removed and then dir
                // itself.
                foreach (string file in Directory.GetFiles(dir)) File.Delete(file);
                if (Directory.Exists(dir)) Directory.Delete(dir);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The copy source files to destination.
        /// </summary>
        /// <param name="SourcePath">
        /// The source path.
        /// </param>
        /// <param name="DestinationPath">
        /// The destination path.
        /// </param>
        public static void CopySourceFilesToDestination(string SourcePath, string DestinationPath)
        {
            // An empty destination string means nothing is copied.
            if (DestinationPath == "") return;
            // The destination folder is created even when the source folder does not exist.
            if (!Directory.Exists(DestinationPath))
                Directory.CreateDirectory(DestinationPath);
            if (Directory.Exists(SourcePath))
            {
                // Only files directly in the source folder are copied; subfolders are not.
                string[] files = Directory.GetFiles(SourcePath);

                foreach (string s in files)
                {
                    // Use static Path methods to extract only the file name from the path.
                    string fileName = Path.GetFileName(s);
                    string destFile = Path.Combine(DestinationPath, fileName);

                    // Overwrite is true, so a file of the same name at the destination is
                    // replaced.
                    File.Copy(s, destFile, true);
                }
            }
        }

        /// <summary>
        /// The reset totals.
        /// </summary>
        public void ResetTotals()
        {
            // For every grid, only columns flagged Summary are touched, and both the running
            // report total and the per-page total go back to zero.
            for (int i = 0; i <= MyAllSettings.MyGridRowSettings.Count - 1; i++)
            {
                List<Column> collColumns = MyAllSettings.MyGridRowSettings[i].Columns;
                foreach (Column column in collColumns)
                {
                    if (column.Summary)
                    {
                        column.Total = 0;
                        column.TotalPerPage = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the page count and resets the totals.
        /// </summary>
        public virtual void InitializeInXbasePrinter()
        {
            // Page numbering starts at 1 for each printer instance.
            PageCount = 1;
            ResetTotals();
        }

        /// <summary>
        /// The calculate source rectangle info.
        /// </summary>
        /// <param name="image">
        /// The image.
        /// </param>
        /// <param name="DrawablePageSize">
        /// The DrawablePageSize.
        /// </param>
        /// <param name="rightToLeft">
        /// The right to left.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <returns>
        /// </returns>
        public static Rectangle CalculateSourceRectangleInfo(Image image, Size DrawablePageSize, bool rightToLeft, int index)
        {
            // Cuts a wide image into page-wide strips from left to right, and the result is the
            // same whichever value rightToLeft has.
            Rectangle srcRect;
            if (!rightToLeft)
            {
                // Example: with a drawable size of 700 by 1000 and index 2, the strip starts at x
                // 1400 and is 700 wide and 1000 high.
                srcRect = new Rectangle(index * DrawablePageSize.Width, 0, DrawablePageSize.Width, DrawablePageSize.Height);
            }
            else
            {
                srcRect = new Rectangle((index) * DrawablePageSize.Width, 0, DrawablePageSize.Width, DrawablePageSize.Height);
            }
            return srcRect;
        }

        /// <summary>
        /// The set graphics properties.
        /// </summary>
        /// <param name="graphics">
        /// The graphics.
        /// </param>
        public static void SetGraphicsProperties(Graphics graphics)
        {
            // TextContrast accepts 0 to 12.
            graphics.TextContrast = 4;
            // Display units are 1/100 inch on printers and pixels on video displays.
            graphics.PageUnit = GraphicsUnit.Display;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        }

        /// <summary>
        /// Makes calculation of total number of printable grids. Then returns FirstPrintableGridNo if countPrintableGrids
        /// = 1,
        /// otherwise returns -1.
        /// </summary>
        /// <returns>
        /// </returns>
        protected int FirstPrintableGridNoIfSingleGrid()
        {
            // Two passes: the first counts printable grids, the second reuses the counter as an
            // index to find the only printable one.
            int countPrintableGrids = 0;
            foreach (GridRowSettings gridRowSettings in MyAllSettings.MyGridRowSettings)
            {
                if (gridRowSettings.Printable) countPrintableGrids++;
            }
            if (countPrintableGrids == 1)
            {
                // Example: Printable flags false, true, false give a count of 1, and the second
                // pass returns index 1. Flags true, true or all false return -1.
                countPrintableGrids = 0;
                foreach (GridRowSettings gridRowSettings in MyAllSettings.MyGridRowSettings)
                {
                    if (gridRowSettings.Printable) return countPrintableGrids;
                    countPrintableGrids++;
                }
            }
            return -1;
        }

        /// <summary>
        /// The default image format.
        /// </summary>
        /// <value>
        /// The default image format.
        /// </value>
        protected ImageFormat DefaultImageFormat
        {
            get
            {
                EnmImageFormatType imageFormatType;
                // When preview was opened for export, the global export format wins over the
                // printer setting chosen by SetImageFormatPreview or SetImageFormatPrint.
                if (GnrlVars.ReasonToCallPreview == EnmReasonToCallPreview.Export)
                    imageFormatType = GnrlVars.ExportImageFormat;
                else imageFormatType = MyAllSettings.MyPrinterSettings.ImageFormat;
                // Each of the five enum values maps to its GDI+ format; any other value throws
                // ArgumentOutOfRangeException.
                switch (imageFormatType)
                {
                    case EnmImageFormatType.Png:
                        return ImageFormat.Png;
                    case EnmImageFormatType.Bmp:
                        return ImageFormat.Bmp;
                    case EnmImageFormatType.Jpg:
                        return ImageFormat.Jpeg;
                    case EnmImageFormatType.Tif:
                        return ImageFormat.Tiff;
                    case EnmImageFormatType.Gif:
                        return ImageFormat.Gif;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The is number.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The is number.
        /// </returns>
        public static bool IsNumber(object obj)
        {
            // Null and DBNull are not numbers.
            if (obj == null || obj == DBNull.Value)
            {
                return false;
            }
            // Only boxed built-in numeric types pass; a string holding digits, a char or a bool
            // returns false.
            if (obj is int || obj is uint || obj is byte || obj is sbyte || obj is long ||
                obj is ulong || obj is short || obj is ushort || obj is float || obj is double || obj is decimal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets CurrentX for the given grid.
        /// </summary>
        protected virtual int ResetCurrentX(Graphics graphics, int dataGridViewIndex)
        {
            // Takes the right-to-left flag from the general settings and the indent from this
            // grid's row settings.
            int x = ResetCurrentX(graphics, MyAllSettings.MyGeneralSettings.PrintRightToLeft, MyAllSettings.MyGridRowSettings[dataGridViewIndex].Indent);
            return x;
        }

        /// <summary>
        /// Calculates the starting X position.
        /// </summary>
        /// <param name="graphics">
        /// The graphics.
        /// </param>
        /// <param name="rightToLeft">
        /// The right to left.
        /// </param>
        /// <param name="indent">
        /// The indent.
        /// </param>
        /// <returns>
        /// </returns>
        public static int ResetCurrentX(Graphics graphics, bool rightToLeft, int indent)
        {
            int x;
            if (!rightToLeft)
            {
                x = indent;
            }
            else
            {
                // Right to left, the start is measured back from the right edge of the visible
                // clip scaled down by the resolution multiplier; a clip width of 2400, a
                // multiplier of 3 and an indent of 20 give 780. Left to right it is just the
                // indent.
                x = (int)(graphics.VisibleClipBounds.Width / GnrlVars.intResolutionMultiplier) - indent;
            }
            return x;
        }

        /// <summary>
        /// Resets the per page totals of the summary columns.
        /// </summary>
        protected virtual void ResetColumnsTotalSummary()
        {
            // Only grids whose summary is printable are visited, and report totals are kept; only
            // the per-page totals are cleared.
            foreach (GridRowSettings settings in MyAllSettings.MyGridRowSettings)
            {
                if (settings.IsSummaryPrintable)
                {
                    foreach (Column column in settings.Columns)
                    {
                        // A summary column without ResetOnNewPage keeps accumulating across pages.
                        if (column.Summary && column.ResetOnNewPage)
                            column.TotalPerPage = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of pages needed for a wide image.
        /// </summary>
        protected virtual int GetNoPagesInWideImage(Size paperSize, Size DrawablePageSize, int maxWidth)
        {
            // Rounds the page count up. With a drawable width of 700, a maxWidth of 1400 needs 2
            // pages and 1401 needs 3.
            if (maxWidth > DrawablePageSize.Width)
            {
                var n = maxWidth / DrawablePageSize.Width;
                if (n * DrawablePageSize.Width == maxWidth)
                {
                    return n;
                }
                // A partial last strip still needs a page. Any width up to one page, zero or
                // negative included, counts as 1, and paperSize plays no part.
                return n + 1;
            }
            return 1;
        }

        /// <summary>
        /// The get max series in grids.
        /// </summary>
        /// <param name="MaxSerie">
        /// The MaxSerie.
        /// </param>
        protected void GetMaxSeriesInGrids(ref int MaxSerie)
        {
            // The result is passed back through the ref parameter and starts at 0.
            MaxSerie = 0;
            int GridCountLastIndex = MyAllSettings.MyGridRowSettings.Count - 1;
            for (int iGrid = 0; iGrid <= GridCountLastIndex; iGrid++)
            {
                int countColumnsLastIndex = MyAllSettings.MyGridRowSettings[iGrid].Columns.Count - 1;
                // Only each grid's last column is read, so this relies on that column carrying the
                // highest PrintSeriesIndex of its grid. A grid with no columns gives index -1 and
                // the list access throws.
                if (MaxSerie < MyAllSettings.MyGridRowSettings[iGrid].Columns[countColumnsLastIndex].PrintSeriesIndex)
                    MaxSerie = MyAllSettings.MyGridRowSettings[iGrid].Columns[countColumnsLastIndex].PrintSeriesIndex;
            }
        }

        /// <summary>
        /// The get number of printable grids.
        /// </summary>
        /// <returns>The get number of printable grids.</returns>
        protected virtual int GetNumberOfPrintableGrids()
        {
            int cnt = 0;
            // Counts only inside the global first-to-last printable range, both ends inclusive, so
            // those globals must be set first; if first is greater than last, the result is 0.
            for (int iGridRow = GnrlVars.intFirstPrintableGridIndex; iGridRow <= GnrlVars.intLastPrintableGridIndex; iGridRow++)
            {
                if (MyAllSettings.MyGridRowSettings[iGridRow].Printable)
                    cnt += 1;
            }
            return cnt;
        }

        /// <summary>
        /// The get first printable grid no.
        /// </summary>
        /// <returns>The get first printable grid no.</returns>
        protected virtual int GetFirstPrintableGridNo()
        {
            int GridRowsLastIndex;
            int iRow;
            int firstPrintableGridNo = -1;
            // Holds the count rather than the last index, which is why the loop runs to count
            // minus one. If no grid is printable, -1 is returned.
            GridRowsLastIndex = MyAllSettings.MyGridRowSettings.Count;
            for (iRow = 0; iRow <= GridRowsLastIndex - 1; iRow++)
            {
                if (MyAllSettings.MyGridRowSettings[iRow].Printable)
                {
                    firstPrintableGridNo = iRow;
                    break; 
                }
            }
            return firstPrintableGridNo;
        }

        /// <summary>
        /// The get last printable grid no.
        /// </summary>
        /// <returns>The get last printable grid no.</returns>
        protected virtual int GetLastPrintableGridNo()
        {
            int iRow;
            int lastPrintableGridNo = -1;
            bool breaked = false;
            // Walks forward from the first printable grid and stops at the first one that is not
            // printable, so the result is the end of the first unbroken run. Example: flags F, T,
            // T, F, T give 2, and the grid at index 4 is not reached.
            for (iRow = GetFirstPrintableGridNo(); iRow <= MyAllSettings.MyGridRowSettings.Count - 1; iRow++)
            { if (!MyAllSettings.MyGridRowSettings[iRow].Printable) { breaked = true; lastPrintableGridNo = iRow - 1; break; } }
            // Without a break, every grid from the first printable one to the end is printable, so
            // the last index of the list is returned.
            if (!breaked)
            { lastPrintableGridNo = MyAllSettings.MyGridRowSettings.Count - 1; }
            return lastPrintableGridNo;
        }

        /// <summary>
        /// The get max width of report.
        /// </summary>
        /// <returns>The get max width of report.</returns>
        protected virtual int GetMaxWidthOfReport()
        {
            // The report width is one drawable page width per page series; 700 and 3 series give
            // 2100.
            return DrawablePageSize.Width * GnrlVars.intMaxSerieOfPages;
        }

        /// <summary>
        /// The get page no point.
        /// </summary>
        /// <param name="pageNoStyle">
        /// The page no style.
        /// </param>
        /// <param name="destination">
        /// The destination.
        /// </param>
        /// <returns>
        /// The <see cref="Point"/>.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// </exception>
        protected virtual Point GetPageNoPoint(PageNoStyle pageNoStyle, Rectangle destination)
        {
            // Top positions measure from y 0 rather than destination.Top, while bottom positions
            // measure from destination.Bottom.
            var p = new Point();
            // Determine left, right, top and bottom of draw rectangle.
            float l = destination.Left;
            float r = destination.Right;
            const float t = 0;
            float b = destination.Bottom;

            switch (pageNoStyle.Position)
            {
                case EnmPageNoPositions.TopLeft:
                    {
                        p.X = (int)l;
                        p.Y = (int)t;
                        p.X += pageNoStyle.Margin.Left;
                        p.Y += pageNoStyle.Margin.Top;
                        break;
                    }
                case EnmPageNoPositions.TopCenter:
                    {
                        // Centered: half the destination width minus half the label width, then
                        // shifted by the left edge. With left 50, right 750 and a label 100 wide,
                        // X is 350 - 50 + 50 = 350. The left and right margins are not used for
                        // centered labels.
                        p.X = ((int)((r - l) / 2) - (pageNoStyle.Size.Width / 2));
                        p.Y = (int)t;
                        p.X += (int)l;
                        p.Y += pageNoStyle.Margin.Top;
                        break;
                    }
                case EnmPageNoPositions.TopRight:
                    {
                        // Right-aligned: the label's right edge sits at the destination's right
                        // edge, pulled in by the right margin.
                        p.X = ((int)r - pageNoStyle.Size.Width);
                        p.Y = (int)t;
                        p.X -= pageNoStyle.Margin.Right;
                        p.Y += pageNoStyle.Margin.Top;
                        break;
                    }
                case EnmPageNoPositions.BottomLeft:
                    {
                        p.X = (int)l;
                        // Bottom positions lift the label by its height and the bottom margin; a
                        // bottom of 1000, a height of 20 and a margin of 10 give Y 970.
                        p.Y = ((int)b - pageNoStyle.Size.Height);
                        p.X += pageNoStyle.Margin.Left;
                        p.Y -= pageNoStyle.Margin.Bottom;
                        break;
                    }
                case EnmPageNoPositions.BottomCenter:
                    {
                        p.X = ((int)((r - l) / 2) - (pageNoStyle.Size.Width / 2));
                        // The centered X is computed as in TopCenter; only Y differs.
                        p.Y = ((int)b - pageNoStyle.Size.Height);
                        p.X += (int)l;
                        p.Y -= pageNoStyle.Margin.Bottom;
                        break;
                    }
                case EnmPageNoPositions.BottomRight:
                    {
                        p.X = ((int)r - pageNoStyle.Size.Width);
                        p.Y = ((int)b - pageNoStyle.Size.Height);
                        p.X -= pageNoStyle.Margin.Right;
                        p.Y -= pageNoStyle.Margin.Bottom;
                        break;
                    }
                default:
                    // A position outside the six known values throws ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException();
            }
            return p;
        }

        /// <summary>
        /// The get page no rectangle area.
        /// </summary>
        /// <param name="pageNoStyle">
        /// The page no style.
        /// </param>
        /// <param name="destination">
        /// The destination.
        /// </param>
        /// <returns>
        /// The <see cref="Rectangle"/>.
        /// </returns>
        protected virtual Rectangle GetPageNoRectangleArea(PageNoStyle pageNoStyle, Rectangle destination)
        {
            // Determine left, right, top and bottom of draw rectangle.
            float l = destination.Left;
            float r = destination.Right;
            const float t = 0;
            float b = destination.Bottom;

            // The band always starts at the destination's left edge and spans its full width.
            var p = new Point((int)l, (int)t);

            EnmPageNoPositions position = pageNoStyle.Position;
            // Height is the label height plus both vertical margins; 20 with margins of 5 and 10
            // gives 35.
            int height = pageNoStyle.Size.Height + pageNoStyle.Margin.Bottom + pageNoStyle.Margin.Top;
            // Bottom bands end at destination.Bottom, so with a bottom of 1000 the band above
            // starts at 965. Top bands stay at y 0.
            if (position == EnmPageNoPositions.BottomRight || position == EnmPageNoPositions.BottomLeft || position == EnmPageNoPositions.BottomCenter)
                p.Y = (int)b - height;
            return new Rectangle(p.X, p.Y, destination.Width, height);
        }

        /// <summary>
        /// The get page no location.
        /// </summary>
        /// <param name="pageNoStyle">
        /// The page no style.
        /// </param>
        /// <param name="destination">
        /// The destination.
        /// </param>
        /// <returns>
        /// The <see cref="Point"/>.
        /// </returns>
        protected virtual Point GetPageNoLocation(PageNoStyle pageNoStyle, Rectangle destination)
        {
            // Besides returning the point, this moves CurrentY down by the label height for top
            // positions, so content drawn next starts below the label. Calling it twice on one
            // page moves CurrentY twice.
            Point p = GetPageNoPoint(pageNoStyle, destination);
            // The top margins are not added to CurrentY here, only the label height.
            if (pageNoStyle.Position == EnmPageNoPositions.TopLeft || pageNoStyle.Position == EnmPageNoPositions.TopRight
                || pageNoStyle.Position == EnmPageNoPositions.TopCenter)
                CurrentY += pageNoStyle.Size.Height;
            return p;
        }

        /// <summary>
        /// The get footer page rectangle.
        /// </summary>
        /// <param name="destination">
        /// The destination.
        /// </param>
        /// <returns>
        /// The <see cref="Rectangle"/>.
        /// </returns>
        protected virtual Rectangle GetFooterPageRectangle(Rectangle destination)
        {
            int pgHeight = 0;
            PageNoStyle pageNoStyle = MyAllSettings.MyGeneralSettings.PageNoStyle;

            // The band is reserved only for a printable page number placed at the bottom;
            // otherwise pgHeight stays 0.
            if (pageNoStyle != null &&
                PageNoStyle.IsPrintable &&
                    (pageNoStyle.Position == EnmPageNoPositions.BottomRight
                     || pageNoStyle.Position == EnmPageNoPositions.BottomLeft
                     || pageNoStyle.Position == EnmPageNoPositions.BottomCenter))
            {
                pgHeight = GetPageNoRectangleArea(pageNoStyle, destination).Height;
            }

            // The summary rectangle sits above the page number band with a gap of 10, matching the
            // 10 that GetSpaceNeededForBottomOfPage reserves. Example: a bottom of 1000, a band of
            // 35 and a summary height of 40 give a top of 915 and a height of 40.
            return new Rectangle(destination.Left, destination.Bottom - pgHeight
                                                   - HeightOfPageSummaryTitleAndRow - 10, destination.Width, HeightOfPageSummaryTitleAndRow);
        }

        /// <summary>
        /// </summary>
        /// <param name="dataGridView">
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        protected int GetMinSelectedRowsIndex(DataGridView dataGridView)
        {
            // SelectedRows is not ordered by row index, so all entries are scanned. At least one
            // row has to be selected, or reading entry 0 throws.
            int noOfSelRows = dataGridView.SelectedRows.Count;
            int minIndex = dataGridView.SelectedRows[0].Index;
            for (int iRows = 1; iRows < noOfSelRows; iRows++)
            {
                if (dataGridView.SelectedRows[iRows].Index < minIndex)
                    minIndex = dataGridView.SelectedRows[iRows].Index;
            }
            return minIndex;
        }

        /// <summary>
        /// </summary>
        /// <param name="dataGridView">
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        protected int GetMaxSelectedRowsIndex(DataGridView dataGridView)
        {
            // Same scan as the minimum, keeping the largest index; it also needs at least one
            // selected row.
            int noOfSelRows = dataGridView.SelectedRows.Count;
            int maxIndex = dataGridView.SelectedRows[0].Index;
            for (int iRows = 1; iRows < noOfSelRows; iRows++)
            {
                if (dataGridView.SelectedRows[iRows].Index > maxIndex)
                    maxIndex = dataGridView.SelectedRows[iRows].Index;
            }
            return maxIndex;
        }

        /// <summary>
        /// The get first row index.
        /// </summary>
        /// <param name="dataGridViewIndex">
        /// The dataGridView index.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        protected virtual int GetFirstRowIndex(int dataGridViewIndex)
        {
            // Returns the first grid row to print, or -1 when GetLastRowIndex reports nothing to
            // print.
            DataGridView dataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            int rowIndex = 0;
            // Calling GetLastRowIndex first also creates the shared visitor for the first
            // printable grid when the rows option is not CurRows.
            if (GetLastRowIndex(dataGridViewIndex) == -1) return -1;

            // Every grid other than the first printable one is printed from row 0.
            if (dataGridViewIndex != GnrlVars.intFirstPrintableGridIndex) return rowIndex;

            // For the first printable grid, any rows option other than CurRows takes its start
            // from the shared visitor, matching the end that GetLastRowIndex read from it.
            if (dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex && _dataGridViewVisitor != null &&
                MyAllSettings.MyGeneralSettings.RowsPrintOption != EnmRowsPrintOptions.CurRows)
                return _dataGridViewVisitor.FirstRowIndex;
            if (_dataGridViewVisitor == null && dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex &&
                (MyAllSettings.MyGeneralSettings.RowsPrintOption != EnmRowsPrintOptions.CurRows))
            {
                _dataGridViewVisitor = new DataGridViewVisitor(dataGridView);
                rowIndex = _dataGridViewVisitor.FirstRowIndex;
                return rowIndex;
            }
            // With the CurRows option, printing starts at the grid's current row.
            return dataGridView.CurrentRow.Index;
        }

        /// <summary>
        /// The get last row index.
        /// </summary>
        /// <param name="dataGridViewIndex">
        /// The dataGridView index.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        protected virtual int GetLastRowIndex(int dataGridViewIndex)
        {
            DataGridView dataGridView = GetDataGridViewByIndex(dataGridViewIndex);
            if (dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex && _dataGridViewVisitor != null &&
                MyAllSettings.MyGeneralSettings.RowsPrintOption != EnmRowsPrintOptions.CurRows)
                return _dataGridViewVisitor.LastRowIndex;
            int rowIndex;
            if (_dataGridViewVisitor == null && dataGridViewIndex == GnrlVars.intFirstPrintableGridIndex &&
                (MyAllSettings.MyGeneralSettings.RowsPrintOption != EnmRowsPrintOptions.CurRows))
            {
                _dataGridViewVisitor = new DataGridViewVisitor(dataGridView);
                rowIndex = _dataGridViewVisitor.LastRowIndex;
                return rowIndex;
            }
            // When the grid shows the new-row placeholder, that last row is left out: a RowCount
            // of 10 gives 8 with it and 9 without it.
            if (!dataGridView.AllowUserToAddRows)
            { rowIndex = dataGridView.RowCount - 1; }
            else
            { rowIndex = dataGridView.RowCount - 2; }
            // Grids other than the first printable one end at their last data row.
            if (dataGridViewIndex != GnrlVars.intFirstPrintableGridIndex) return rowIndex;
            // For the first printable grid under CurRows, start and end are both the current row,
            // so one row is printed. An empty grid gives -1, which also makes GetFirstRowIndex
            // return -1.
            if (dataGridView.Rows.Count > 0)
                return dataGridView.CurrentRow.Index;
            else return -1;
        }

        /// <summary>
        /// The get drawable page size.
        /// Used in assigning DrawablePageSize.
        /// </summary>
        /// <param name="pageSettings">
        /// The page settings.
        /// </param>
        /// <returns>
        /// The <see cref="Size"/>.
        /// </returns>
        public Size GetDrawablePageSize(PageSettings pageSettings)
        {
            int marginTop = pageSettings.Margins.Top;
            int marginLeft = pageSettings.Margins.Left;
            int marginRight = pageSettings.Margins.Right;
            int marginBottom = pageSettings.Margins.Bottom;
            int width;
            int height;
            // In landscape, paper width and height are swapped before the margins are taken off. A
            // paper of 850 by 1100 with margins of 100 gives 650 by 900 in portrait and 900 by 650
            // in landscape.
            if (pageSettings.Landscape)
            {
                // Left and right margins come off the paper height here because that side runs
                // across the landscape page.
                width = pageSettings.PaperSize.Height - marginLeft - marginRight;
                height = pageSettings.PaperSize.Width - marginTop - marginBottom;
            }
            else
            {
                width = pageSettings.PaperSize.Width - marginLeft - marginRight;
                height = pageSettings.PaperSize.Height - marginTop - marginBottom;
            }
            return new Size(width, height);
        }

        /// <summary>
        /// The get string format alignment.
        /// Used in PrintFromGrid method.
        /// </summary>
        /// <param name="alignment">
        /// The alignment.
        /// </param>
        /// <returns>
        /// The <see cref="StringFormatAlignment"/>.
        /// </returns>
        public static StringFormatAlignment GetStringFormatAlignment(ContentAlignment alignment)
        {
            // The row part of the alignment sets the vertical value (Top Near, Middle Center,
            // Bottom Far) and the column part sets the horizontal value (Left Near, Center Center,
            // Right Far). A value outside the nine leaves the result as first constructed.
            var result = new StringFormatAlignment();
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case ContentAlignment.MiddleLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case ContentAlignment.BottomLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
                case ContentAlignment.TopCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case ContentAlignment.MiddleCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case ContentAlignment.BottomCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
                case ContentAlignment.TopRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case ContentAlignment.MiddleRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case ContentAlignment.BottomRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// The get string format of col titles column.
        /// Used in PrintFromGrid method.
        /// </summary>
        /// <returns>
        /// </returns>
        protected virtual StringFormat GetStringFormatOfColTitlesColumn()
        {
            // A new StringFormat is built on each call, and StringFormat is disposable, so the
            // caller owns it. Titles are centered both across and down.
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            if (MyAllSettings.MyGeneralSettings.PrintRightToLeft)
            {
                // Assigning FormatFlags replaces all flags with right-to-left only.
                sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }
            return sf;
        }

        /// <summary>
        /// The get max height of report footer.
        /// </summary>
        /// <returns>
        /// </returns>
        protected virtual int GetMaxHeightOfReportFooter()
        {
            int height = 0;
            // Walks the footer's printable controls in z-order and returns the lowest bottom edge;
            // null entries and controls not marked Printable are skipped, and an empty list gives
            // 0.
            foreach (PrintableControl control in MyDesignFooter.PrintableControlaOnZOrder)
            {
                if (control != null && control.Printable)
                {
                    int bottom = control.Top + control.Height;
                    if (bottom > height)
                    {
                        height = bottom;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// The get max height of report header.
        /// </summary>
        /// <returns>
        /// </returns>
        protected virtual int GetMaxHeightOfReportHeader()
        {
            int height = 0;
            // Same rule as for the footer, applied to the header designer's printable controls.
            foreach (PrintableControl control in MyDesignHeader.PrintableControlaOnZOrder)
            {
                if (control != null && control.Printable)
                {
                    int bottom = control.Top + control.Height;
                    if (bottom > height)
                    {
                        height = bottom;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// Get space needed for footer rectangle, and total of report footer height
        /// </summary>
        /// <returns>Footer rectangle height, and total of report footer height</returns>
        protected virtual int GetSpaceNeededForBottomOfPage()
        {
            int heightOfReportFooter = 0;
            PageNoStyle pns = PageNoStyle;

            // Sums up to three reserves: the bottom page number band, the report footer, and the
            // per-page summary with its gap of 10. Example: 20 with margins of 5 and 10 gives 35,
            // a footer of 60 and a summary of 40 plus 10 give 145 in all.
            if (pns != null && PageNoStyle.IsPrintable &&
                (pns.Position == EnmPageNoPositions.BottomRight
                 || pns.Position == EnmPageNoPositions.BottomLeft
                 || pns.Position == EnmPageNoPositions.BottomCenter))
                heightOfReportFooter += pns.Size.Height
                + pns.Margin.Top + pns.Margin.Bottom;

            // The footer is reserved on every page only when the setting is on and the global
            // printable-grid count is 1.
            if (MyAllSettings.MyGeneralSettings.AssumeSpaceOfFooterOnEachPageWhenSingleGrid && GnrlVars.intNumberOfPrintableGrids == 1)
                heightOfReportFooter += HeightOfReportFooter;

            // The single-grid test here counts from the settings list itself rather than the
            // global count used above.
            if (FirstPrintableGridNoIfSingleGrid() >= 0 && MyAllSettings.MyGeneralSettings.PrintSummaryForEachPageWhenSingleGrid)
                heightOfReportFooter += HeightOfPageSummaryTitleAndRow + 10;
            return heightOfReportFooter;
        }

        /// <summary>
        /// The get page margin of top.
        /// </summary>
        /// <returns>The get page margin of top.</returns>
        protected virtual int GetPageMarginOfTop()
        {
            int pgHeight = 0;

            // header for PageNo
            PageNoStyle pageNoStyle = PageNoStyle;
            {
                // Only a printable page number at the top reserves space, its label height plus
                // both margins; otherwise the top reserve is 0.
                if (pageNoStyle != null && PageNoStyle.IsPrintable &&
                    (pageNoStyle.Position == EnmPageNoPositions.TopRight
                     || pageNoStyle.Position == EnmPageNoPositions.TopLeft
                     || pageNoStyle.Position == EnmPageNoPositions.TopCenter))
                    pgHeight = pageNoStyle.Size.Height
                    + pageNoStyle.Margin.Top + pageNoStyle.Margin.Bottom;
            }
            return pgHeight;
        }

        /// <summary>
        /// The get row style by printed row index.
        /// </summary>
        /// <param name="GridRowSettingsLocal">
        /// The grid row settings local.
        /// </param>
        /// <returns>
        /// </returns>
        protected virtual RowStyle GetRowStyleByPrintedRowIndex(GridRowSettings GridRowSettingsLocal)
        {
            // The choice follows PrintedRowIndex held in the grid settings, not a row passed in,
            // so index 0 and other even values take the even style.
            if (GridRowSettingsLocal.PrintedRowIndex % 2 == 0)
            {
                // even
                return GridRowSettingsLocal.EvenDataRowStyle;
            }
            // odd
            return GridRowSettingsLocal.OddDataRowStyle;
        }

        protected Bitmap GetImageFileAsBitmap(string file)
        {
            // GDI+ keeps the file open for the bitmap's lifetime, so it stays locked until the
            // caller disposes the bitmap.
            return new Bitmap(file);
        }

        protected DataGridView GetDataGridViewByIndex(int index)
        {
            // The other helpers use the same index for MyGridRowSettings, so the two lists are
            // expected to be in the same order.
            return MyDataGridViews[index].MyDataGridView;
        }

        /// <summary>
        /// Gets MaxNumberOfGrids.
        /// </summary>
        protected int GetMaxNumberOfGrids { get { return MyAllSettings.MyGridRowSettings.Count; } }

        /// <summary>
        /// The get height of page summary title.
        /// </summary>
        /// <param name="graphics">
        /// The graphics.
        /// </param>
        /// <param name="gridViewIndex">The grid View Index.</param>
        /// <returns>The height of page summary title as integer value</returns>
        protected virtual int GetHeightOfPageSummaryTitle(Graphics graphics, int gridViewIndex)
        {
            // Only summary columns with a non-empty title are measured, in the title row font;
            // with none, the result is 0.
            List<Column> collColumns = MyAllSettings.MyGridRowSettings[gridViewIndex].Columns;
            int height = 0;
            foreach (Column column in collColumns)
            {
                if (column.Summary && !string.IsNullOrEmpty(column.SummaryTitle))
                {
                    Font font = MyAllSettings.MyGridRowSettings[gridViewIndex].TitleRowStyle.Font;
                    // Text wraps at the column width scaled up by the resolution multiplier, so
                    // the measured height grows with the number of wrapped lines.
                    SizeF sizeF = graphics.MeasureString(column.SummaryTitle, font, column.Width * GnrlVars.intResolutionMultiplier);
                    // Dividing by the multiplier brings the height back to page units; 57 with a
                    // multiplier of 3 gives 19. Convert.ToInt32 rounds halves to even.
                    sizeF.Height = Convert.ToInt32(sizeF.Height / GnrlVars.intResolutionMultiplier);
                    if (sizeF.Height > height)
                        height = Convert.ToInt32(sizeF.Height);
                }
            }
            return height;
        }

        /// <summary>
        /// Purpose: to calculate height of any passed row
        /// </summary>
        /// <param name="graphics">
        /// </param>
        /// <param name="dataGridViewIndex">
        /// </param>
        /// <param name="row">
        /// </param>
        /// <returns>
        /// </returns>
        protected virtual int GetHeightOfDataRow(Graphics graphics, int dataGridViewIndex, DataGridViewRow row)
        {
            // The row is as tall as its tallest printable cell; blank, null and DBNull values are
            // ignored, so an all-blank row gives 0.
            List<Column> collColumns = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;
            int height = 0;
            for (int iCol = 0; iCol <= collColumns.Count - 1; iCol++)
            {
                Column column = collColumns[iCol];
                if (column.IsPrintable)
                {
                    // Cells are looked up by column.Index, so that value is the grid's cell index,
                    // not the position in the settings list.
                    object value = row.Cells[column.Index].FormattedValue;
                    if (value != null && value != DBNull.Value && value.ToString().Trim() != string.Empty)
                    {
                        string itemValue = value.ToString().Trim();
                        // The font comes from the even or odd style for the current
                        // PrintedRowIndex, so the height has to be measured while that index
                        // points at this row.
                        RowStyle rowStyle = GetRowStyleByPrintedRowIndex(MyAllSettings.MyGridRowSettings[dataGridViewIndex]);
                        Font font = rowStyle.Font;
                        SizeF sizeF = graphics.MeasureString(itemValue, font, column.Width * GnrlVars.intResolutionMultiplier);
                        sizeF.Height = Convert.ToInt32(sizeF.Height / GnrlVars.intResolutionMultiplier);
                        int sizeFHeight = Convert.ToInt32(Math.Round(sizeF.Height));
                        if (sizeFHeight > height) height = sizeFHeight;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// The get height of title.
        /// </summary>
        /// <param name="graphics">
        /// The graphics.
        /// </param>
        /// <param name="dataGridViewIndex">
        /// The dataGridView index.
        /// </param>
        /// <returns>
        /// </returns>
        protected virtual int GetHeightOfTitle(Graphics graphics, int dataGridViewIndex)
        {
            // Every printable column header is measured in the title row font and the tallest
            // wins; no printable columns give 0.
            List<Column> collColumns = MyAllSettings.MyGridRowSettings[dataGridViewIndex].Columns;
            int height = 0;
            for (int iCol = 0; iCol <= collColumns.Count - 1; iCol++)
            {
                Column column = collColumns[iCol];
                if (column.IsPrintable)
                {
                    Font font = MyAllSettings.MyGridRowSettings[dataGridViewIndex].TitleRowStyle.Font;
                    SizeF sizeF = graphics.MeasureString(column.HeaderText, font, column.Width * GnrlVars.intResolutionMultiplier);
                    sizeF.Height = Convert.ToInt32(sizeF.Height / GnrlVars.intResolutionMultiplier);
                    if (sizeF.Height > height) height = Convert.ToInt32(sizeF.Height);
                }
            }
            return height;
        }

        /// <summary>
        /// Check if we need to get more pages
        /// </summary>
        /// <param name="height">
        /// The height.
        /// </param>
        /// <returns>
        /// </returns>
        protected virtual bool CheckNeedMorePages(int height)
        {
            // The next block fits as long as it ends no lower than the drawable height less the
            // bottom reserve. Example: a height of 1000, a reserve of 145 and CurrentY 800 leave
            // room up to 855, so a block of 60 needs a new page and one of 55 does not.
            if (CurrentY + height > DrawablePageSize.Height - GetSpaceNeededForBottomOfPage())
                return true;
            return false;
        }

        /// <summary>
        /// The check we are in top of the page.
        /// </summary>
        /// <returns>
        /// </returns>
        protected virtual bool CheckWeAreInTopOfThePage()
        {
            // Exact equality with the top reserve, so CurrentY has to be reset to that value at
            // each page start and any drawing moves it off the top.
            if (CurrentY == GetPageMarginOfTop()) return true;
            return false;
        }

        /// <summary>
        /// The get string format alignment.
        /// </summary>
        /// <param name="alignment">
        /// The alignment.
        /// </param>
        /// <returns>
        /// The <see cref="StringFormatAlignment"/>.
        /// </returns>
        protected static StringFormatAlignment GetStringFormatAlignment(DataGridViewContentAlignment alignment)
        {
            // Same mapping as the ContentAlignment overload, for grid cell alignments. NotSet and
            // any other value leave the result as first constructed.
            var result = new StringFormatAlignment();
            switch (alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case DataGridViewContentAlignment.MiddleLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case DataGridViewContentAlignment.BottomLeft:
                    {
                        result.HorizontalAlignment = StringAlignment.Near;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
                case DataGridViewContentAlignment.TopCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case DataGridViewContentAlignment.MiddleCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case DataGridViewContentAlignment.BottomCenter:
                    {
                        result.HorizontalAlignment = StringAlignment.Center;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
                case DataGridViewContentAlignment.TopRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Near;
                        break;
                    }
                case DataGridViewContentAlignment.MiddleRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Center;
                        break;
                    }
                case DataGridViewContentAlignment.BottomRight:
                    {
                        result.HorizontalAlignment = StringAlignment.Far;
                        result.VerticalAlignment = StringAlignment.Far;
                        break;
                    }
            }
            return result;
        }
        #endregion
    }
}

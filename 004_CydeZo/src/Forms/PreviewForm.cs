/*
 * Previews a report whose pages are written as image files named "Page" plus an eight-digit number
 * in the folder held by Path, and prints those files. A 50 ms timer, started on Load, counts the
 * files of the chosen image format into PageCount. The first nonzero count shows page 1. Setting
 * CurrentPageIndex loads that page's file and disposes the previous image. Pages are treated as
 * rows of GnrlVars.intMaxSerieOfPages pages: buttons, keys and the mouse wheel move one page, or
 * one row by repeated single steps, and ShowPageNumbers writes the row and column back to GnrlVars
 * and the labels.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CydeZo.Enums;
using CydeZo.Toolbox.UserControls;
using CydeZo.Util;
using PrintDocument=System.Drawing.Printing.PrintDocument;
using Application=System.Windows.Forms.Application;
using Message=System.Windows.Forms.Message;

#endregion

namespace CydeZo.Forms
{
	internal class PreviewForm : BaseForm
	{
		#region Constructors

		/// <summary>
		/// The image format names both the files that are counted and the files that are loaded;
		/// MyReportDesignForm receives the print button's request.
		/// </summary>
		public PreviewForm(XPrinter printer, Enums.EnmImageFormatType imageFormatType, ReportDesignForm MyReportDesignForm)
		{
			InitializeComponent();

			_printer = printer;
			// Cleared so that the first time the timer finds pages with no image shown, page 1 is
			// displayed.
			IsTheImageDisplayedForTheFirstTime = false;
			_imageFormat = imageFormatType;
			ReportDesignFormLocal = MyReportDesignForm;
		}

		#endregion

        #region Private Declarations

        #region Variables

		/// <summary>
		/// Win32 scroll-bar request codes. SB_LINELEFT and SB_LINERIGHT go out with WM_SCROLL from
		/// the key handler, and SB_ENDSCROLL is also reused as the 8-unit step of ScrollUp and
		/// ScrollDown.
		/// </summary>
		private const int SB_ENDSCROLL = 8;
		private const int SB_LEFT = 6;
		private const int SB_LINEDOWN = 1;
		private const int SB_LINELEFT = 0;
		private const int SB_LINERIGHT = 1;
		private const int SB_LINEUP = 0;
		private const int SB_PAGEBOTTOM = 7;
		private const int SB_PAGEDOWN = 3;
		private const int SB_PAGELEFT = 2;
		private const int SB_PAGERIGTH = 3;
		private const int SB_PAGETOP = 6;
		private const int SB_PAGEUP = 2;
		private const int SB_RIGHT = 7;
		private const int WM_SCROLL = 276; // Horz
		private const int WM_VSCROLL = 277; // Vert
		/// <summary>
		/// Sends a window message synchronously; the key handler uses it to pass horizontal
		/// line-scroll requests to the page text box.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
		private CydeZo.Toolbox.PanelNew pnlTop;
		private CydeZo.Toolbox.SplitterNew splTop;
		private CydeZo.Toolbox.ButtonNew btnMoveFirst;
		private CydeZo.Toolbox.ButtonNew btnMoveLast;
		private CydeZo.Toolbox.ButtonNew btnMoveNext;
		private CydeZo.Toolbox.ButtonNew btnMovePrevious;
		private System.Windows.Forms.Timer tmrPageCount;
		private CydeZo.Toolbox.LabelNew lblPageCount;
		private CydeZo.Toolbox.LabelNew lblCurrentPageIndex;
		private CydeZo.Toolbox.UserControls.XPictureBoxUserControl picReportPreview;
		private CydeZo.Toolbox.MenuStripNew myMenuStrip;
		private HScrollBar hsbZoom;
		private CydeZo.Toolbox.TextBoxNew txtPageIndex;
		private CydeZo.Toolbox.LabelNew lblGoTo;
		private CydeZo.Toolbox.LabelNew lblZoom;
		private CydeZo.Toolbox.LabelNew lblTotalPageLabel;
		private CydeZo.Toolbox.LabelNew lblOfPage;
		private CydeZo.Toolbox.ButtonNew btnMoveRightMost;
		private CydeZo.Toolbox.ButtonNew btnMoveLeftMost;
		private CydeZo.Toolbox.ButtonNew btnMoveRight;
		private CydeZo.Toolbox.ButtonNew btnMoveLeft;
		private ToolTip toolTip1;
		/// <summary>
		/// One-based page number; 0 means no page is selected.
		/// </summary>
		private int _currentPageIndex;
		private CydeZo.Toolbox.ButtonNew btnPrintReport;
		private ToolStripComboBox toolStripComboBox1;
		private CydeZo.Toolbox.LabelNew lblOfSubPage;
		private CydeZo.Toolbox.LabelNew lblSerieLabel;
		private CydeZo.Toolbox.LabelNew lblPageLineLabel;
		private CydeZo.Toolbox.LabelNew lblOfSerie;
		private CydeZo.Toolbox.LabelNew lblMaxSerieNo;
		private CydeZo.Toolbox.LabelNew lblSerieNoLabel;
		private CydeZo.Toolbox.LabelNew lblMaxPageLines;
		private CydeZo.Toolbox.LabelNew lblPageLineNumber;
		private Enums.EnmImageFormatType _imageFormat;
		private int _pageCount;
		private XPrinter _printer;
		private ReportDesignForm ReportDesignFormLocal;
		/// <summary>
		/// A value of 0 means up to the last file found, or from the first page, when printing.
		/// </summary>
		public int PrintTopage = 0;
		public int PrintFromPage = 0;
		/// <summary>
		/// Static, so one value is shared by every preview form. While it is 0, each PrintPage call
		/// restarts at the first page to print.
		/// </summary>
		public static int StartPrintSignal = 0;
		/// <summary>
		/// Counts PrintPage calls. It is only incremented here, so a nonzero StartPrintSignal lets
		/// only the first call of the form's life reset the start page.
		/// </summary>
		private int _count;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

		/// <summary>
		/// Scroll offset kept from the very top or bottom when MoveToLocationOfPage jumps;
		/// subclasses may change it.
		/// </summary>
		protected virtual int Gap { get { return (1); } }
		/// <summary>
		/// Number of the last page drawn by PrintPage, one-based.
		/// </summary>
		protected int PrintedPageIndex { get; set; }

		/// <summary>
		/// Setting it updates the label and then shows or clears the picture, so every assignment,
		/// including each single step in the row moves, loads a file from disk.
		/// </summary>
		public int CurrentPageIndex
		{
			get { return (_currentPageIndex); }
			set
			{
				_currentPageIndex = value;
				if (value < 0)
				{
					lblCurrentPageIndex.Text = "0";
				}
				else
				{
					lblCurrentPageIndex.Text = value.ToString("#,##0");
				}

				// Only exactly 0 clears the picture. Any other value, negative ones too, tries to
				// load the file built from that number.
				if (CurrentPageIndex == 0)
				{
					DisplayNothing();
				}
				else
				{
					DisplayPictureByCurrentPageIndex();
				}
			}
		}
        /// <summary>
        /// Set true by the PageCount setter once it sees an image shown; after that, an empty
        /// picture is no longer refilled with page 1 automatically.
        /// </summary>
        public bool IsTheImageDisplayedForTheFirstTime { get; set; }
        public Thread MyImageGeneratorThread { get; set; }
        public PrintableForm MyPrintableForm { get; set; }

		/// <summary>
		/// Written by the timer every tick with the current file count. Only the first tick that
		/// finds files with no image shown moves to page 1.
		/// </summary>
		public int PageCount
		{
			get { return (_pageCount); }
			set
			{
				_pageCount = value;
				// A negative count is stored and displayed as 0.
				if (value < 0)
				{
					lblPageCount.Text = "0";
					_pageCount = 0;
				}
				else
				{
					int PreviousPageCount = Convert.ToInt32(lblPageCount.Text.Replace(",", ""));
					lblPageCount.Text = value.ToString("#,##0");
					if (_pageCount == 0)
					{
						DisplayNothing();
					}
					else
					{
					    // The page 1 auto-display only happens while no image is shown and no
					    // image has been seen before.
					    if (picReportPreview.Image == null)
					    {
					        if (!IsTheImageDisplayedForTheFirstTime)
					        {
					            CurrentPageIndex = 1;
					        }
					    }
					    else
					    {
					        IsTheImageDisplayedForTheFirstTime = true;
					    }
					}
				}
			}
		}

        /// <summary>
        /// Folder the page images are read from; the timer creates it if it is missing.
        /// </summary>
        public string Path { get; set; }
        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container, which owns the timer and the tooltip.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            this.pnlTop = new CydeZo.Toolbox.PanelNew();
            this.lblOfSerie = new CydeZo.Toolbox.LabelNew();
            this.lblMaxSerieNo = new CydeZo.Toolbox.LabelNew();
            this.lblSerieNoLabel = new CydeZo.Toolbox.LabelNew();
            this.lblMaxPageLines = new CydeZo.Toolbox.LabelNew();
            this.lblPageLineNumber = new CydeZo.Toolbox.LabelNew();
            this.lblOfSubPage = new CydeZo.Toolbox.LabelNew();
            this.lblSerieLabel = new CydeZo.Toolbox.LabelNew();
            this.lblPageLineLabel = new CydeZo.Toolbox.LabelNew();
            this.btnPrintReport = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveRight = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveLeft = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveLeftMost = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveRightMost = new CydeZo.Toolbox.ButtonNew();
            this.lblTotalPageLabel = new CydeZo.Toolbox.LabelNew();
            this.lblOfPage = new CydeZo.Toolbox.LabelNew();
            this.lblZoom = new CydeZo.Toolbox.LabelNew();
            this.txtPageIndex = new CydeZo.Toolbox.TextBoxNew();
            this.lblGoTo = new CydeZo.Toolbox.LabelNew();
            this.hsbZoom = new System.Windows.Forms.HScrollBar();
            this.lblPageCount = new CydeZo.Toolbox.LabelNew();
            this.lblCurrentPageIndex = new CydeZo.Toolbox.LabelNew();
            this.btnMoveLast = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveNext = new CydeZo.Toolbox.ButtonNew();
            this.btnMovePrevious = new CydeZo.Toolbox.ButtonNew();
            this.btnMoveFirst = new CydeZo.Toolbox.ButtonNew();
            this.splTop = new CydeZo.Toolbox.SplitterNew();
            this.tmrPageCount = new System.Windows.Forms.Timer(this.components);
            this.myMenuStrip = new CydeZo.Toolbox.MenuStripNew();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picReportPreview = new CydeZo.Toolbox.UserControls.XPictureBoxUserControl();
            this.pnlTop.SuspendLayout();
            this.myMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlTop.Controls.Add(this.lblOfSerie);
            this.pnlTop.Controls.Add(this.lblMaxSerieNo);
            this.pnlTop.Controls.Add(this.lblSerieNoLabel);
            this.pnlTop.Controls.Add(this.lblMaxPageLines);
            this.pnlTop.Controls.Add(this.lblPageLineNumber);
            this.pnlTop.Controls.Add(this.lblOfSubPage);
            this.pnlTop.Controls.Add(this.lblSerieLabel);
            this.pnlTop.Controls.Add(this.lblPageLineLabel);
            this.pnlTop.Controls.Add(this.btnPrintReport);
            this.pnlTop.Controls.Add(this.btnMoveRight);
            this.pnlTop.Controls.Add(this.btnMoveLeft);
            this.pnlTop.Controls.Add(this.btnMoveLeftMost);
            this.pnlTop.Controls.Add(this.btnMoveRightMost);
            this.pnlTop.Controls.Add(this.lblTotalPageLabel);
            this.pnlTop.Controls.Add(this.lblOfPage);
            this.pnlTop.Controls.Add(this.lblZoom);
            this.pnlTop.Controls.Add(this.txtPageIndex);
            this.pnlTop.Controls.Add(this.lblGoTo);
            this.pnlTop.Controls.Add(this.hsbZoom);
            this.pnlTop.Controls.Add(this.lblPageCount);
            this.pnlTop.Controls.Add(this.lblCurrentPageIndex);
            this.pnlTop.Controls.Add(this.btnMoveLast);
            this.pnlTop.Controls.Add(this.btnMoveNext);
            this.pnlTop.Controls.Add(this.btnMovePrevious);
            this.pnlTop.Controls.Add(this.btnMoveFirst);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 27);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1028, 63);
            this.pnlTop.TabIndex = 0;
            // 
            // lblOfSerie
            // 
            this.lblOfSerie.AutoSize = true;
            this.lblOfSerie.Location = new System.Drawing.Point(658, 16);
            this.lblOfSerie.Name = "lblOfSerie";
            this.lblOfSerie.Size = new System.Drawing.Size(12, 13);
            this.lblOfSerie.TabIndex = 28;
            this.lblOfSerie.Text = "/";
            // 
            // lblMaxSerieNo
            // 
            this.lblMaxSerieNo.AutoSize = true;
            this.lblMaxSerieNo.Location = new System.Drawing.Point(678, 16);
            this.lblMaxSerieNo.Name = "lblMaxSerieNo";
            this.lblMaxSerieNo.Size = new System.Drawing.Size(0, 13);
            this.lblMaxSerieNo.TabIndex = 27;
            this.lblMaxSerieNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSerieNoLabel
            // 
            this.lblSerieNoLabel.AutoSize = true;
            this.lblSerieNoLabel.Location = new System.Drawing.Point(602, 16);
            this.lblSerieNoLabel.Name = "lblSerieNoLabel";
            this.lblSerieNoLabel.Size = new System.Drawing.Size(0, 13);
            this.lblSerieNoLabel.TabIndex = 26;
            this.lblSerieNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxPageLines
            // 
            this.lblMaxPageLines.AutoSize = true;
            this.lblMaxPageLines.Location = new System.Drawing.Point(479, 16);
            this.lblMaxPageLines.Name = "lblMaxPageLines";
            this.lblMaxPageLines.Size = new System.Drawing.Size(0, 13);
            this.lblMaxPageLines.TabIndex = 25;
            this.lblMaxPageLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPageLineNumber
            // 
            this.lblPageLineNumber.AutoSize = true;
            this.lblPageLineNumber.Location = new System.Drawing.Point(398, 16);
            this.lblPageLineNumber.Name = "lblPageLineNumber";
            this.lblPageLineNumber.Size = new System.Drawing.Size(0, 13);
            this.lblPageLineNumber.TabIndex = 24;
            this.lblPageLineNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOfSubPage
            // 
            this.lblOfSubPage.AutoSize = true;
            this.lblOfSubPage.Location = new System.Drawing.Point(461, 16);
            this.lblOfSubPage.Name = "lblOfSubPage";
            this.lblOfSubPage.Size = new System.Drawing.Size(12, 13);
            this.lblOfSubPage.TabIndex = 23;
            this.lblOfSubPage.Text = "/";
            // 
            // lblSerieLabel
            // 
            this.lblSerieLabel.AutoSize = true;
            this.lblSerieLabel.Location = new System.Drawing.Point(553, 17);
            this.lblSerieLabel.Name = "lblSerieLabel";
            this.lblSerieLabel.Size = new System.Drawing.Size(43, 13);
            this.lblSerieLabel.TabIndex = 22;
            this.lblSerieLabel.Text = ", Serie :";
            // 
            // lblPageLineLabel
            // 
            this.lblPageLineLabel.AutoSize = true;
            this.lblPageLineLabel.Location = new System.Drawing.Point(354, 16);
            this.lblPageLineLabel.Name = "lblPageLineLabel";
            this.lblPageLineLabel.Size = new System.Drawing.Size(44, 13);
            this.lblPageLineLabel.TabIndex = 21;
            this.lblPageLineLabel.Text = "Page   :";
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintReport.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintReport.Image")));
            this.btnPrintReport.Location = new System.Drawing.Point(3, 1);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(68, 60);
            this.btnPrintReport.TabIndex = 20;
            this.btnPrintReport.UseVisualStyleBackColor = false;
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.Location = new System.Drawing.Point(155, 16);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(33, 32);
            this.btnMoveRight.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnMoveRight, "Right Page");
            this.btnMoveRight.UseVisualStyleBackColor = false;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.Location = new System.Drawing.Point(97, 15);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(29, 33);
            this.btnMoveLeft.TabIndex = 18;
            this.toolTip1.SetToolTip(this.btnMoveLeft, "Left Page");
            this.btnMoveLeft.UseVisualStyleBackColor = false;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveLeftMost
            // 
            this.btnMoveLeftMost.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveLeftMost.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftMost.Image")));
            this.btnMoveLeftMost.Location = new System.Drawing.Point(215, 17);
            this.btnMoveLeftMost.Name = "btnMoveLeftMost";
            this.btnMoveLeftMost.Size = new System.Drawing.Size(29, 29);
            this.btnMoveLeftMost.TabIndex = 17;
            this.toolTip1.SetToolTip(this.btnMoveLeftMost, "Leftmost Page");
            this.btnMoveLeftMost.UseVisualStyleBackColor = false;
            this.btnMoveLeftMost.Click += new System.EventHandler(this.btnMoveLeftMost_Click);
            // 
            // btnMoveRightMost
            // 
            this.btnMoveRightMost.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveRightMost.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRightMost.Image")));
            this.btnMoveRightMost.Location = new System.Drawing.Point(273, 17);
            this.btnMoveRightMost.Name = "btnMoveRightMost";
            this.btnMoveRightMost.Size = new System.Drawing.Size(29, 29);
            this.btnMoveRightMost.TabIndex = 16;
            this.toolTip1.SetToolTip(this.btnMoveRightMost, "Rightmost page");
            this.btnMoveRightMost.UseVisualStyleBackColor = false;
            this.btnMoveRightMost.Click += new System.EventHandler(this.btnMoveRightMost_Click);
            // 
            // lblTotalPageLabel
            // 
            this.lblTotalPageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPageLabel.AutoSize = true;
            this.lblTotalPageLabel.Location = new System.Drawing.Point(779, 47);
            this.lblTotalPageLabel.Name = "lblTotalPageLabel";
            this.lblTotalPageLabel.Size = new System.Drawing.Size(75, 13);
            this.lblTotalPageLabel.TabIndex = 15;
            this.lblTotalPageLabel.Text = "Total Page # :";
            // 
            // lblOfPage
            // 
            this.lblOfPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOfPage.AutoSize = true;
            this.lblOfPage.Location = new System.Drawing.Point(928, 47);
            this.lblOfPage.Name = "lblOfPage";
            this.lblOfPage.Size = new System.Drawing.Size(12, 13);
            this.lblOfPage.TabIndex = 14;
            this.lblOfPage.Text = "/";
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(857, 17);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(34, 13);
            this.lblZoom.TabIndex = 13;
            this.lblZoom.Text = "Zoom";
            // 
            // txtPageIndex
            // 
            this.txtPageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPageIndex.Location = new System.Drawing.Point(794, 13);
            this.txtPageIndex.Name = "txtPageIndex";
            this.txtPageIndex.Size = new System.Drawing.Size(57, 20);
            this.txtPageIndex.TabIndex = 12;
            this.txtPageIndex.TextChanged += new System.EventHandler(this.txtPageIndex_TextChanged);
            // 
            // lblGoTo
            // 
            this.lblGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoTo.AutoSize = true;
            this.lblGoTo.Location = new System.Drawing.Point(723, 16);
            this.lblGoTo.Name = "lblGoTo";
            this.lblGoTo.Size = new System.Drawing.Size(65, 13);
            this.lblGoTo.TabIndex = 11;
            this.lblGoTo.Text = "Go To Page";
            // 
            // hsbZoom
            // 
            this.hsbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbZoom.Location = new System.Drawing.Point(894, 12);
            this.hsbZoom.Maximum = 500;
            this.hsbZoom.Minimum = 1;
            this.hsbZoom.Name = "hsbZoom";
            this.hsbZoom.Size = new System.Drawing.Size(125, 21);
            this.hsbZoom.TabIndex = 10;
            this.hsbZoom.Value = 100;
            this.hsbZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbZoom_Scroll);
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageCount.Location = new System.Drawing.Point(946, 45);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(73, 15);
            this.lblPageCount.TabIndex = 5;
            this.lblPageCount.Text = "0";
            this.lblPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentPageIndex
            // 
            this.lblCurrentPageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentPageIndex.Location = new System.Drawing.Point(860, 45);
            this.lblCurrentPageIndex.Name = "lblCurrentPageIndex";
            this.lblCurrentPageIndex.Size = new System.Drawing.Size(62, 15);
            this.lblCurrentPageIndex.TabIndex = 4;
            this.lblCurrentPageIndex.Text = "0";
            this.lblCurrentPageIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveLast.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLast.Image")));
            this.btnMoveLast.Location = new System.Drawing.Point(244, 32);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.Size = new System.Drawing.Size(29, 29);
            this.btnMoveLast.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnMoveLast, "Bottommost Page");
            this.btnMoveLast.UseVisualStyleBackColor = false;
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveNext.Image")));
            this.btnMoveNext.Location = new System.Drawing.Point(126, 31);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Size = new System.Drawing.Size(29, 31);
            this.btnMoveNext.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnMoveNext, "Bottom Page");
            this.btnMoveNext.UseVisualStyleBackColor = false;
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMovePrevious
            // 
            this.btnMovePrevious.BackColor = System.Drawing.Color.Transparent;
            this.btnMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePrevious.Image")));
            this.btnMovePrevious.Location = new System.Drawing.Point(126, 3);
            this.btnMovePrevious.Name = "btnMovePrevious";
            this.btnMovePrevious.Size = new System.Drawing.Size(29, 29);
            this.btnMovePrevious.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnMovePrevious, "Top Page");
            this.btnMovePrevious.UseVisualStyleBackColor = false;
            this.btnMovePrevious.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveFirst.Image")));
            this.btnMoveFirst.Location = new System.Drawing.Point(244, 3);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.Size = new System.Drawing.Size(29, 29);
            this.btnMoveFirst.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnMoveFirst, "Topmost Page");
            this.btnMoveFirst.UseVisualStyleBackColor = false;
            this.btnMoveFirst.Click += new System.EventHandler(this.btnMoveFirst_Click);
            // 
            // splTop
            // 
            this.splTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.splTop.Location = new System.Drawing.Point(0, 90);
            this.splTop.Name = "splTop";
            this.splTop.Size = new System.Drawing.Size(1028, 3);
            this.splTop.TabIndex = 1;
            this.splTop.TabStop = false;
            // 
            // tmrPageCount
            // 
            this.tmrPageCount.Interval = 50;
            this.tmrPageCount.Tick += new System.EventHandler(this.tmrPageCount_Tick);
            // 
            // myMenuStrip
            // 
            this.myMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1});
            this.myMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.myMenuStrip.Name = "myMenuStrip";
            this.myMenuStrip.Size = new System.Drawing.Size(1028, 27);
            this.myMenuStrip.TabIndex = 3;
            this.myMenuStrip.Text = "menuStrip1";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 23);
            // 
            // picReportPreview
            // 
            this.picReportPreview.AutoScroll = true;
            this.picReportPreview.BackColor = System.Drawing.Color.White;
            this.picReportPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picReportPreview.Location = new System.Drawing.Point(0, 93);
            this.picReportPreview.Name = "picReportPreview";
            this.picReportPreview.Size = new System.Drawing.Size(1028, 392);
            this.picReportPreview.TabIndex = 4;
            this.picReportPreview.UserWantsChangePage += new CydeZo.Toolbox.UserControls.XHandler(this.picReportPreview_ChangePageByMouseWheeling);
            // 
            // PreviewForm
            // 
            this.AcceptButton = this.btnPrintReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1028, 485);
            this.Controls.Add(this.picReportPreview);
            this.Controls.Add(this.splTop);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.myMenuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.myMenuStrip;
            this.Name = "PreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XPrintPreviewForm_FormClosed);
            this.Load += new System.EventHandler(this.XPrintPreviewForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.XPrintPreviewForm_KeyUp);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.myMenuStrip.ResumeLayout(false);
            this.myMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#endregion

		#region Event Handlings
		/// <summary>
		/// Starting the timer here begins the page-count polling.
		/// </summary>
		private void XPrintPreviewForm_Load(object sender, EventArgs e)
		{
			tmrPageCount.Enabled = true;
			// This adds a second subscription beside the designer's, so the close handler runs
			// twice. Each of its steps can repeat harmlessly.
			FormClosed += XPrintPreviewForm_FormClosed;
		}

		/// <summary>
		/// Builds the file name from CurrentPageIndex and shows it, or clears the picture when the
		/// file does not exist.
		/// </summary>
		private void DisplayPictureByCurrentPageIndex()
		{
			string fullPathName = GetPathNameByPageIndex(CurrentPageIndex);
			if (!File.Exists(fullPathName))
				DisplayNothing();
			else
			{
				// The old image is disposed first, which releases its file, because Image.FromFile
				// keeps the file open until disposal.
				if (picReportPreview.Image != null)
					DisplayNothing();

				// A load failure, such as a half-written file, is swallowed and leaves the picture
				// empty.
				try
				{
					picReportPreview.Image = Image.FromFile(fullPathName);
				}
				catch (Exception ex)
				{
					string strMessage = ex.Message;
				}
			}
		}

		/// <summary>
		/// Runs every 50 ms. An empty Path reports 0 pages.
		/// </summary>
		private void tmrPageCount_Tick(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.Path))
			{
				PageCount = 0;
			}
			else
			{
				// Creating the folder keeps DirectoryInfo.GetFiles from throwing on a path that
				// does not exist yet.
				if (!Directory.Exists(this.Path))
					Directory.CreateDirectory(this.Path);
				PageCount = GetFileCount();
			}
		}

		private int GetFileCount()
		{
			var dirInfo = new DirectoryInfo(this.Path);
			string currentImageFormat = _imageFormat.ToString();
			// For a format whose name is png, the pattern is "*.png". Every matching file counts,
			// whatever its name.
			return dirInfo.GetFiles("*." + currentImageFormat).Length;
		}

		/// <summary>
		/// Jumps to the typed page only if its file exists. Empty or non-numeric text makes
		/// Convert.ToInt32 throw, which clears the picture. The row and column labels are not
		/// refreshed.
		/// </summary>
		private void txtPageIndex_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int PageIndex = Convert.ToInt32(txtPageIndex.Text);
				string FullPathName = GetPathNameByPageIndex(PageIndex);
				if (File.Exists(FullPathName))
					CurrentPageIndex = PageIndex;
				else
					DisplayNothing();
			}
			catch
			{
				DisplayNothing();
			}
		}

		/// <summary>
		/// On close, a running generator thread gets the cancel flag, the shown image is released,
		/// and a collection is forced.
		/// </summary>
		private void XPrintPreviewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (MyImageGeneratorThread != null)
			{
				if (MyImageGeneratorThread.IsAlive)
				{
					// The cancel flag is raised while the generator thread is alive, also while it
					// sleeps or waits.
					if (MyImageGeneratorThread.ThreadState != ThreadState.Stopped)
					{
						try
						{
							GnrlVars.blnReportGenerationCanceledByUser = true;
							DisplayNothing();
						}
						catch
						{ }
					}
				}
				DisplayNothing();
			}
			GC.Collect();
		}

		/// <summary>
		/// Steps CurrentPageIndex up by one and scrolls to the top of the page.
		/// </summary>
		private void btnMoveLeft_Click(object sender, EventArgs e)
		{
			MoveNext(EnmLocations.TopOfPage);
		}

		/// <summary>
		/// Steps CurrentPageIndex down by one and scrolls to the top of the page.
		/// </summary>
		private void btnMoveRight_Click(object sender, EventArgs e)
		{
			MovePrevious(EnmLocations.TopOfPage);
		}

		/// <summary>
		/// Moves to the last column of the current row. For example, page 5 with 3 per row gives 5
		/// mod 3 = 2, so one step lands on page 6. A page already in the last column stays put.
		/// </summary>
		private void btnMoveLeftMost_Click(object sender, EventArgs e)
		{
			decimal dblCnt;
			if (decimal.Remainder(CurrentPageIndex, GnrlVars.intMaxSerieOfPages) != 0)
			{
				dblCnt = GnrlVars.intMaxSerieOfPages - decimal.Remainder(CurrentPageIndex, GnrlVars.intMaxSerieOfPages);
				for (int i = 1; i <= dblCnt; i++)
					MoveNext(EnmLocations.TopOfPage);
			}
		}

		/// <summary>
		/// Moves to the first column of the current row. For example, page 5 with 3 per row gives
		/// (5-1) mod 3 = 1, so one step lands on page 4.
		/// </summary>
		private void btnMoveRightMost_Click(object sender, EventArgs e)
		{
			decimal k, offset;
			k = decimal.Remainder((CurrentPageIndex - 1), GnrlVars.intMaxSerieOfPages);
			for (offset = 1; offset <= k; offset++)
				MovePrevious(EnmLocations.TopOfPage);
		}

		/// <summary>
		/// Moves one row down in single steps. The steps stop counting up at PageCount, so a short
		/// last row ends on the last page.
		/// </summary>
		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			for (int i = 1; i <= GnrlVars.intMaxSerieOfPages; i++)
				MoveNext(EnmLocations.TopOfPage);
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			for (int i = 1; i <= GnrlVars.intMaxSerieOfPages; i++)
				MovePrevious(EnmLocations.TopOfPage);
		}

		private void btnMoveFirst_Click(object sender, EventArgs e)
		{
			MoveFirst(EnmLocations.TopOfPage);
			ShowPageNumbers();
		}

		private void btnMoveLast_Click(object sender, EventArgs e)
		{
			MoveLast(EnmLocations.TopOfPage);
		}

		/// <summary>
		/// Printing is handed to the owning design form.
		/// </summary>
		private void btnPrintReport_Click(object sender, EventArgs e)
		{
			ReportDesignFormLocal.PrintReport();
		}

		/// <summary>
		/// Disposing before clearing releases the image's memory and the file Image.FromFile held
		/// open.
		/// </summary>
		private void DisplayNothing()
		{
			if (picReportPreview.Image != null)
			{
				picReportPreview.Image.Dispose();
				picReportPreview.Image = null;
			}
		}

		/// <summary>
		/// For example, page 12 maps to Page00000012 plus a dot and the format's enum name, inside
		/// Path.
		/// </summary>
		private string GetPathNameByPageIndex(int pageIndex)
		{
			string fileName = string.Format("Page{0:D8}.{1}", pageIndex, _imageFormat);
			string returnString = System.IO.Path.Combine(this.Path, fileName);
			return returnString;
		}

		/// <summary>
		/// The bar's range is set in the designer to 1 through 500. If the control rejects a value,
		/// the zoom falls back to 100.
		/// </summary>
		private void hsbZoom_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				picReportPreview.ZoomInPercent = hsbZoom.Value;
			}
			catch
			{
				picReportPreview.ZoomInPercent = 100;
			}
		}

		/// <summary>
		/// Keeps the column and moves to row 1. For example, page 8 with 3 per row gives 8 mod 3 =
		/// 2, so page 2. Page 9 gives 0, which becomes page 3.
		/// </summary>
		private void MoveFirst(EnmLocations location)
		{
			CurrentPageIndex %= GnrlVars.intMaxSerieOfPages;
			if (CurrentPageIndex == 0)
				CurrentPageIndex = GnrlVars.intMaxSerieOfPages;
			MoveToLocationOfPage(location);
			ShowPageNumbers();
		}

		/// <summary>
		/// Keeps the column and moves to the last row when PageCount fills whole rows. For example,
		/// 9 pages, 3 per row, page 5: column 2, so 9 - (3 - 2) = 8.
		/// </summary>
		private void MoveLast(EnmLocations location)
		{
			if (GnrlVars.intMaxSerieOfPages == 1)
				CurrentPageIndex = PageCount;
			else
				CurrentPageIndex = PageCount - (GnrlVars.intMaxSerieOfPages - ((CurrentPageIndex - 1) % (GnrlVars.intMaxSerieOfPages) + 1));
			MoveToLocationOfPage(location);
			ShowPageNumbers();
		}

		/// <summary>
		/// With no pages, the index drops to 0 to clear the picture. Otherwise it advances only
		/// while below PageCount.
		/// </summary>
		private void MoveNext(EnmLocations location)
		{
			if (PageCount == 0)
			{
				if (CurrentPageIndex != 0)
				{
					CurrentPageIndex = 0;
					MoveToLocationOfPage(location);
				}
			}
			else
			{
				if (CurrentPageIndex < PageCount)
				{
					CurrentPageIndex += 1;
					MoveToLocationOfPage(location);
				}
			}
			ShowPageNumbers();
		}

		private void MovePrevious(EnmLocations location)
		{
			if (PageCount == 0)
			{
				if (CurrentPageIndex != 0)
				{
					CurrentPageIndex = 0;
					MoveToLocationOfPage(location);
				}
			}
			else
			{
				if (CurrentPageIndex > 1)
				{
					CurrentPageIndex -= 1;
					MoveToLocationOfPage(location);
				}
			}
			ShowPageNumbers();
		}

		/// <summary>
		/// A forward wheel moves one row on and shows the page top. A backward wheel moves one row
		/// back and shows the page bottom, so reading continues where it left off.
		/// </summary>
		private void picReportPreview_ChangePageByMouseWheeling(object sender, CydeZo.Toolbox.UserControls.XEventArgs e)
		{
			switch (e.Direction)
			{
				case EnmDirections.Forward:
					for (int i = 1; i <= GnrlVars.intMaxSerieOfPages; i++)
						MoveNext(EnmLocations.TopOfPage);
					break;
				case EnmDirections.Backward:
					for (int i = 1; i <= GnrlVars.intMaxSerieOfPages; i++)
						MovePrevious(EnmLocations.BottomOfPage);
					break;
			}
		}

		/// <summary>
		/// Splits CurrentPageIndex into a column and a row. For example, page 8 with 3 per row
		/// gives column 8 mod 3 = 2 and row (8-2)/3+1 = 3.
		/// </summary>
		private void ShowPageNumbers()
		{
			GnrlVars.intCurrentSerieNumber = CurrentPageIndex % GnrlVars.intMaxSerieOfPages;
			if (GnrlVars.intCurrentSerieNumber == 0)
				GnrlVars.intCurrentSerieNumber = GnrlVars.intMaxSerieOfPages;

			GnrlVars.intCurrentPageLineNumber = ((CurrentPageIndex - GnrlVars.intCurrentSerieNumber) / GnrlVars.intMaxSerieOfPages) + 1;
			// For page 0 the column becomes the row size, making the row (0-3)/3+1 = 0, which is
			// shown as 1.
			if (GnrlVars.intCurrentPageLineNumber == 0)
				GnrlVars.intCurrentPageLineNumber = 1;

			// A partly filled last row counts as a row. For example, 10 pages, 3 per row give 3+1
			// = 4 rows.
			var pagesInLastLine = PageCount % GnrlVars.intMaxSerieOfPages;
			if (pagesInLastLine == 0)
				GnrlVars.intMaxPageLines = PageCount / GnrlVars.intMaxSerieOfPages;
			else
				GnrlVars.intMaxPageLines = (PageCount / GnrlVars.intMaxSerieOfPages) + 1;

			lblPageLineNumber.Text = GnrlVars.intCurrentPageLineNumber.ToString();
			lblMaxPageLines.Text = GnrlVars.intMaxPageLines.ToString();
			lblSerieNoLabel.Text = GnrlVars.intCurrentSerieNumber.ToString();
			lblMaxSerieNo.Text = GnrlVars.intMaxSerieOfPages.ToString();
		}

		/// <summary>
		/// KeyPreview lets the form see these keys before its controls. Without Ctrl, PageUp and
		/// PageDown move rows and Up and Down scroll within the page. With Ctrl, the keys jump to
		/// the ends or step pages.
		/// </summary>
		private void XPrintPreviewForm_KeyUp(object sender, KeyEventArgs e)
		{
			if (!e.Control)
			{
				switch (e.KeyValue)
				{
					case 33: // PageUp
						btnMoveUp_Click(sender, e);
						break;
					case 34: // PageDown
						btnMoveDown_Click(sender, e);
						break;
					case 37: // LeftArrow
						// Left and Right arrows send a horizontal line-scroll message to the page
						// text box instead of changing the page.
						SendMessage(txtPageIndex.Handle, WM_SCROLL, (IntPtr) SB_LINELEFT, IntPtr.Zero);
						break;
					case 39: // RightArrow
						SendMessage(txtPageIndex.Handle, WM_SCROLL, (IntPtr) SB_LINERIGHT, IntPtr.Zero);
						break;
					case 38: // UpArrow
						MoveToLocationOfPage(EnmLocations.ScrollUp);
						break;
					case 40: // DownArrow
						MoveToLocationOfPage(EnmLocations.ScrollDown);
						break;
				}
			}
			else
			{
				switch (e.KeyValue)
				{
					case 33: // PageUp
					case 36: // Home
						btnMoveFirst_Click(sender, e);
						break;
					case 34: // PageDown
					case 35: // End
						btnMoveLast_Click(sender, e);
						break;
					case 37: // LeftArrow
						btnMoveLeft_Click(sender, e);
						break;
					case 38: // UpArrow
						btnMoveUp_Click(sender, e);
						break;
					case 39: // RightArrow
						btnMoveRight_Click(sender, e);
						break;
					case 40: // DownArrow
						btnMoveDown_Click(sender, e);
						break;
				}
			}
			// Every key is marked handled, whether or not it was mapped.
			e.Handled = true;
		}

		/// <summary>
		/// Sets the preview's vertical scroll position. Setting a value outside Minimum to Maximum
		/// throws, so the bottom and scroll-down cases check bounds first.
		/// </summary>
		protected virtual void MoveToLocationOfPage(EnmLocations location)
		{
			switch (location)
			{
				case EnmLocations.TopOfPage:
					picReportPreview.VerticalScroll.Value = Gap;
					break;
				case EnmLocations.BottomOfPage:
					if (picReportPreview.VerticalScroll.Maximum > Gap)
						picReportPreview.VerticalScroll.Value = (picReportPreview.VerticalScroll.Maximum - Gap);
					break;
				case EnmLocations.ScrollUp:
					// Scrolls up 8 units only when the position is above 8, so a position of 8 or
					// less stays where it is.
					if (picReportPreview.VerticalScroll.Value > SB_ENDSCROLL)
						picReportPreview.VerticalScroll.Value = picReportPreview.VerticalScroll.Value -
																  SB_ENDSCROLL;
					break;
				case EnmLocations.ScrollDown:
					// Scrolls down 8 units, clamped to Maximum.
					var scroll = picReportPreview.VerticalScroll;
					if ((scroll.Value + SB_ENDSCROLL) <= scroll.Maximum)
						scroll.Value = scroll.Value + SB_ENDSCROLL;
					else
						scroll.Value = scroll.Maximum;
					break;
			}
		}

		protected void MyPrintDocument_Disposed(object sender, EventArgs e)
		{
		}

		protected void MyPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
		}

		protected void MyPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
		}

		/// <summary>
		/// Draws one page image per call from PrintFromPage to PrintTopage. HasMorePages stays
		/// false unless a page was drawn with more still to come.
		/// </summary>
		protected void MyPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
            if (_count == 0 || StartPrintSignal == 0)
            {
                // For example, PrintFromPage 3 sets the index to 2, so the first increment draws
                // page 3. A PrintFromPage of 0 starts the index at 0, which also begins at page 1.
                if (PrintFromPage != 0)
                    PrintedPageIndex = PrintFromPage - 1;
                else PrintedPageIndex = PrintFromPage;
            }
		    _count++;

            int printTo;
            int fileCount = GetFileCount();
            // The file count is read on each call, so pages written while printing are included
            // when PrintTopage is 0.
            if (PrintTopage == 0) printTo = fileCount; else printTo = PrintTopage;
			e.HasMorePages = false;
			if (e.Cancel)
			{
				e.HasMorePages = false;
			}
			else
			{
				// Past the end, nothing is drawn and the job stops.
				if (PrintedPageIndex > printTo)
				{
					e.HasMorePages = false;
				}
				if (PrintedPageIndex < printTo)
				{
					PrintedPageIndex += 1;

					string fileName = string.Format("Page{0:D8}.{1}", PrintedPageIndex, _imageFormat);
					string fullFileName = System.IO.Path.Combine(this.Path, fileName);
					// The generator may not have written this page yet. This waits, pumping UI
					// messages, while the file is absent and the generator still runs; a page it
					// never wrote ends the job.
					while (!File.Exists(fullFileName) && MyImageGeneratorThread != null && MyImageGeneratorThread.IsAlive)
						Application.DoEvents();
					if (!File.Exists(fullFileName))
						return;

					// new Bitmap keeps the file open until the bitmap is disposed, which happens
					// right after drawing.
					Image myImage = new Bitmap(fullFileName);
					e.Graphics.DrawImage(myImage, new Point(0, 0));
					// For example, with pages 3 through 5, the calls draw 3, 4 and 5, and only
					// after 5 does this become false.
					e.HasMorePages = PrintedPageIndex < printTo;

					myImage.Dispose();
				}
			}
		}

		#endregion
	}
}

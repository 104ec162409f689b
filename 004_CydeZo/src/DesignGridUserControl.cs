/*
 * Edits the column settings of one report grid through two linked grids. The lower grid is bound
 * straight to the GridRowSettings column list and edits each column's properties. The upper
 * preview grid gets one column per printable column, and the user can drag its column widths,
 * column order and row-header width, which stands for the table's indent. Each change is written
 * back to the shared Column objects, and the change handlers then call
 * CalculatePrintSerieBasedOnCurrentDesignGridUserControl. That method splits the preview columns
 * into page-wide print series and labels them in the preview's only row. Setting MyGridRowSettings
 * does the binding and builds the preview.
 */
using System;
using System.Windows.Forms;
using CydeZo.Forms;
using CydeZo.Settings;
using CydeZo.Util;
using System.Collections.Generic;

namespace CydeZo
{
	/// <summary>
	/// Kept out of the designer toolbox and off the design surface.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
	internal class DesignGridUserControl : System.Windows.Forms.UserControl
	{

	#region Auto Generated Codes

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so here it stays null and only the
			// base disposal runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

#region Windows Form Designer generated code

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.DataGridView grdColumnsPropertiesSetting;
		/// <summary>
		/// The preview grid. It has no data source and gets its columns in code. Its only row is
		/// the new-row placeholder, which carries the series labels. Its row-header width is the
		/// indent plus 4.
		/// </summary>
		private System.Windows.Forms.DataGridView grdColumnsWidthSetting;
		private CydeZo.Toolbox.ButtonNew btnSettings;
		private CydeZo.Toolbox.PanelNew pnlSettings;
		private CydeZo.Toolbox.PanelNew pnlPreview;
		private CydeZo.Toolbox.PanelNew pnlData;
		private CydeZo.Toolbox.SplitterNew splPreview;
	    private DataGridViewTextBoxColumn ColumnName;
	    private DataGridViewCheckBoxColumn ColumnPrintable;
	    private DataGridViewTextBoxColumn ColumnHeaderText;
	    private DataGridViewTextBoxColumn ColumnWidth;
	    private DataGridViewTextBoxColumn ColumnPageTotal;
	    private DataGridViewTextBoxColumn ColumnReportTotal;
	    private DataGridViewTextBoxColumn ColumnPrintIndex;
	    private DataGridViewCheckBoxColumn ColumnSummary;
	    private DataGridViewTextBoxColumn ColumnOriginalIndex;
	    private DataGridViewCheckBoxColumn ColumnIsRowNumber;
	    private DataGridViewCheckBoxColumn Currency;
	    private DataGridViewCheckBoxColumn ColumnResetOnNewPage;
	    private DataGridViewTextBoxColumn FooterWidth;
	    private DataGridViewTextBoxColumn ColumnSummaryTitle;
	    private DataGridViewTextBoxColumn FooterMask;

	    /// <summary>
	    /// Designer layout. ColumnsUserControl_Load later replaces the anchoring with docking, adds
	    /// padding, removes borders and overrides several header texts.
	    /// </summary>
	    [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignGridUserControl));
			this.splPreview = new CydeZo.Toolbox.SplitterNew();
			this.pnlData = new CydeZo.Toolbox.PanelNew();
			this.grdColumnsPropertiesSetting = new System.Windows.Forms.DataGridView();
			this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPrintable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnHeaderText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPageTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnReportTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPrintIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSummary = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnOriginalIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnIsRowNumber = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Currency = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnResetOnNewPage = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.FooterWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSummaryTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FooterMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlPreview = new CydeZo.Toolbox.PanelNew();
			this.grdColumnsWidthSetting = new System.Windows.Forms.DataGridView();
			this.pnlSettings = new CydeZo.Toolbox.PanelNew();
			this.btnSettings = new CydeZo.Toolbox.ButtonNew();
			this.pnlData.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)this.grdColumnsPropertiesSetting ).BeginInit();
			this.pnlPreview.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)this.grdColumnsWidthSetting ).BeginInit();
			this.pnlSettings.SuspendLayout();
			this.SuspendLayout();
			//
			//splPreview
			//
			this.splPreview.BackColor = System.Drawing.Color.White;
			this.splPreview.Dock = System.Windows.Forms.DockStyle.Top;
			this.splPreview.Location = new System.Drawing.Point(0, 143);
			this.splPreview.Name = "splPreview";
			this.splPreview.Size = new System.Drawing.Size(876, 3);
			this.splPreview.TabIndex = 5;
			this.splPreview.TabStop = false;
			//
			//pnlData
			//
			this.pnlData.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.pnlData.Controls.Add(this.grdColumnsPropertiesSetting);
			this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlData.Location = new System.Drawing.Point(0, 143);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size(876, 124);
			this.pnlData.TabIndex = 4;
			//
			//grdColumnsPropertiesSetting
			//
			this.grdColumnsPropertiesSetting.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.grdColumnsPropertiesSetting.BackgroundColor = System.Drawing.Color.LemonChiffon;
			this.grdColumnsPropertiesSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnName,
			this.ColumnPrintable,
			this.ColumnHeaderText,
			this.ColumnWidth,
			this.ColumnPageTotal,
			this.ColumnReportTotal,
			this.ColumnPrintIndex,
			this.ColumnSummary,
			this.ColumnOriginalIndex,
			this.ColumnIsRowNumber,
			this.Currency,
			this.ColumnResetOnNewPage,
			this.FooterWidth,
			this.ColumnSummaryTitle,
			this.FooterMask});
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HotTrack;
			DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdColumnsPropertiesSetting.DefaultCellStyle = DataGridViewCellStyle1;
			this.grdColumnsPropertiesSetting.Location = new System.Drawing.Point(3, 6);
			this.grdColumnsPropertiesSetting.MultiSelect = false;
			this.grdColumnsPropertiesSetting.Name = "grdColumnsPropertiesSetting";
			this.grdColumnsPropertiesSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdColumnsPropertiesSetting.Size = new System.Drawing.Size(773, 115);
			this.grdColumnsPropertiesSetting.TabIndex = 0;
			this.grdColumnsPropertiesSetting.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdReportDesignPropertiesSetting_CellBeginEdit);
			this.grdColumnsPropertiesSetting.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdReportDesignPropertiesSetting_CellEndEdit);
			//
			//ColumnName
			//
			this.ColumnName.DataPropertyName = "Name";
			this.ColumnName.HeaderText = "Name";
			this.ColumnName.Name = "ColumnName";
			this.ColumnName.ReadOnly = true;
			this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnName.Visible = false;
			this.ColumnName.Width = 80;
			//
			//ColumnPrintable
			//
			this.ColumnPrintable.DataPropertyName = "IsPrintable";
			this.ColumnPrintable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ColumnPrintable.HeaderText = "Is Printable";
			this.ColumnPrintable.Name = "ColumnPrintable";
			this.ColumnPrintable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnPrintable.Width = 80;
			//
			//ColumnHeaderText
			//
			this.ColumnHeaderText.DataPropertyName = "HeaderText";
			this.ColumnHeaderText.HeaderText = "Column Title";
			this.ColumnHeaderText.Name = "ColumnHeaderText";
			this.ColumnHeaderText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			//ColumnWidth
			//
			this.ColumnWidth.DataPropertyName = "Width";
			this.ColumnWidth.HeaderText = "Width";
			this.ColumnWidth.Name = "ColumnWidth";
			this.ColumnWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnWidth.Width = 41;
			//
			//ColumnPageTotal
			//
			this.ColumnPageTotal.DataPropertyName = "PageTotal";
			this.ColumnPageTotal.HeaderText = "Page Total";
			this.ColumnPageTotal.Name = "ColumnPageTotal";
			this.ColumnPageTotal.ReadOnly = true;
			this.ColumnPageTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnPageTotal.Visible = false;
			//
			//ColumnReportTotal
			//
			this.ColumnReportTotal.DataPropertyName = "ReportTotal";
			this.ColumnReportTotal.HeaderText = "Report Total";
			this.ColumnReportTotal.Name = "ColumnReportTotal";
			this.ColumnReportTotal.ReadOnly = true;
			this.ColumnReportTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnReportTotal.Visible = false;
			//
			//ColumnPrintIndex
			//
			this.ColumnPrintIndex.DataPropertyName = "PrintIndex";
			this.ColumnPrintIndex.HeaderText = "Print Index";
			this.ColumnPrintIndex.Name = "ColumnPrintIndex";
			this.ColumnPrintIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnPrintIndex.Visible = false;
			this.ColumnPrintIndex.Width = 80;
			//
			//ColumnSummary
			//
			this.ColumnSummary.DataPropertyName = "Summary";
			this.ColumnSummary.HeaderText = "Calculate The Sum";
			this.ColumnSummary.Name = "ColumnSummary";
			this.ColumnSummary.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			//ColumnOriginalIndex
			//
			this.ColumnOriginalIndex.DataPropertyName = "Index";
			this.ColumnOriginalIndex.HeaderText = "Index";
			this.ColumnOriginalIndex.Name = "ColumnOriginalIndex";
			this.ColumnOriginalIndex.ReadOnly = true;
			this.ColumnOriginalIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnOriginalIndex.Visible = false;
			//
			//ColumnIsRowNumber
			//
			this.ColumnIsRowNumber.DataPropertyName = "IsRowNumber";
			this.ColumnIsRowNumber.HeaderText = "Row Number";
			this.ColumnIsRowNumber.Name = "ColumnIsRowNumber";
			this.ColumnIsRowNumber.ReadOnly = true;
			this.ColumnIsRowNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnIsRowNumber.Visible = false;
			//
			//Currency
			//
			this.Currency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Currency.DataPropertyName = "Currency";
			this.Currency.HeaderText = "Insert Currency Title";
			this.Currency.Name = "Currency";
			this.Currency.Visible = false;
			//
			//ColumnResetOnNewPage
			//
			this.ColumnResetOnNewPage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ColumnResetOnNewPage.DataPropertyName = "ResetOnNewPage";
			DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
			DataGridViewCellStyle2.NullValue = ((object)( false ));
			this.ColumnResetOnNewPage.DefaultCellStyle = DataGridViewCellStyle2;
			this.ColumnResetOnNewPage.HeaderText = "Calulate Again on Each New Page";
			this.ColumnResetOnNewPage.Name = "ColumnResetOnNewPage";
			this.ColumnResetOnNewPage.Width = 177;
			//
			//FooterWidth
			//
			this.FooterWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.FooterWidth.DataPropertyName = "FooterWidth";
			DataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
			this.FooterWidth.DefaultCellStyle = DataGridViewCellStyle3;
			this.FooterWidth.HeaderText = "Footer's Width";
			this.FooterWidth.Name = "FooterWidth";
			//
			//ColumnSummaryTitle
			//
			this.ColumnSummaryTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ColumnSummaryTitle.DataPropertyName = "SummaryTitle";
			DataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
			this.ColumnSummaryTitle.DefaultCellStyle = DataGridViewCellStyle4;
			this.ColumnSummaryTitle.HeaderText = "Summary Title";
			this.ColumnSummaryTitle.Name = "ColumnSummaryTitle";
			this.ColumnSummaryTitle.Width = 98;
			//
			//FooterMask
			//
			this.FooterMask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.FooterMask.DataPropertyName = "FooterMask";
			this.FooterMask.HeaderText = "Footer Mask";
			this.FooterMask.Name = "FooterMask";
			this.FooterMask.Visible = false;
			//
			//pnlPreview
			//
			this.pnlPreview.BackColor = System.Drawing.Color.Silver;
			this.pnlPreview.Controls.Add(this.grdColumnsWidthSetting);
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPreview.Location = new System.Drawing.Point(0, 47);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(876, 96);
			this.pnlPreview.TabIndex = 3;
			//
			//grdColumnsWidthSetting
			//
			this.grdColumnsWidthSetting.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.grdColumnsWidthSetting.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
			DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			DataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.HotTrack;
			DataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdColumnsWidthSetting.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle5;
			this.grdColumnsWidthSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			DataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			DataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			DataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.HotTrack;
			DataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdColumnsWidthSetting.DefaultCellStyle = DataGridViewCellStyle6;
			this.grdColumnsWidthSetting.Location = new System.Drawing.Point(3, 6);
			this.grdColumnsWidthSetting.Name = "grdColumnsWidthSetting";
			this.grdColumnsWidthSetting.Size = new System.Drawing.Size(387, 84);
			this.grdColumnsWidthSetting.TabIndex = 0;
			//
			//pnlSettings
			//
			this.pnlSettings.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnlSettings.Controls.Add(this.btnSettings);
			this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSettings.Location = new System.Drawing.Point(0, 0);
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new System.Drawing.Size(876, 47);
			this.pnlSettings.TabIndex = 2;
			//
			//btnSettings
			//
			this.btnSettings.BackColor = System.Drawing.Color.PeachPuff;
			this.btnSettings.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSettings.FlatAppearance.BorderSize = 3;
			this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 178 ) ));
			this.btnSettings.Image = ( (System.Drawing.Image)( resources.GetObject("btnSettings.Image") ) );
			this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSettings.Location = new System.Drawing.Point(0, 0);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(107, 47);
			this.btnSettings.TabIndex = 1;
			this.btnSettings.Text = "Grid Settings";
			this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			//
			//DesignGridUserControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.splPreview);
			this.Controls.Add(this.pnlData);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.pnlSettings);
			this.Name = "DesignGridUserControl";
			this.Size = new System.Drawing.Size(876, 267);
			this.Load += new System.EventHandler(this.ColumnsUserControl_Load);
			this.pnlData.ResumeLayout(false);
			( (System.ComponentModel.ISupportInitialize)this.grdColumnsPropertiesSetting ).EndInit();
			this.pnlPreview.ResumeLayout(false);
			( (System.ComponentModel.ISupportInitialize)this.grdColumnsWidthSetting ).EndInit();
			this.pnlSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}

#endregion

	#endregion

		/// <summary>
		/// Use this constructor when series will be calculated, because the calculation reads the
		/// paper size, margins and orientation from these settings.
		/// </summary>
		public DesignGridUserControl(PrintingPageSettings pageSettings)
		{

			//This call is required by the Windows Form Designer.        
			InitializeComponent();
            MyPageSettings = pageSettings;
			//Add any initialization after the InitializeComponent() call
		}

        /// <summary>
        /// Leaves MyPageSettings null, so it must be assigned before a series calculation runs with
        /// preview columns.
        /// </summary>
        public DesignGridUserControl()
		{

			//This call is required by the Windows Form Designer.        
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call

		}

	    /// <summary>
	    /// The Column objects in this list are shared by both grids and the series calculation, so
	    /// an edit anywhere changes the same instances.
	    /// </summary>
	    private GridRowSettings _myGridRowSettings;

	    public GridRowSettings MyGridRowSettings 
	    {
	        get 
	        { 
	            return _myGridRowSettings;
	        }
	        set
	        {
	            try
	            {
	                // The field is assigned before anything that can throw, so it holds the new
	                // value even if the rest of the setter fails and the failure is swallowed.
	                _myGridRowSettings = value;
	                // Clearing the source first makes the grid rebind even when the same list
	                // instance is assigned again.
	                grdColumnsPropertiesSetting.DataSource = null;
	                grdColumnsPropertiesSetting.DataSource = value.Columns;
	                // Rows[0] throws on an empty column list; the catch then swallows it, and the
	                // preview is not rebuilt.
	                grdColumnsPropertiesSetting.CurrentCell = grdColumnsPropertiesSetting.Rows[0].Cells[this.ColumnPrintable.Name];
	                DisplayColumnsInReportDesignGrid();
	            }
	            catch { }
	        }
	    }

	    private PrintingPageSettings _myPageSettings;

	    public PrintingPageSettings MyPageSettings 
	    { 
	        get 
	        {
	            return _myPageSettings; 
	        }
	        set 
	        { 
	            _myPageSettings = value; 
	        }
	    }

	    /// <summary>
	    /// The dialog edits the settings object in place. The indent is saved first so the
	    /// preview's row-header width changes only when the dialog actually changed it.
	    /// </summary>
	    private void btnSettings_Click(object sender, System.EventArgs e)
		{
		    var newColumnSettingsForm = new DisplayCultureForm();
		    int oldIndent = this.MyGridRowSettings.Indent;
		    newColumnSettingsForm.SelectedObject = this.MyGridRowSettings;
			newColumnSettingsForm.ShowDialog();
			newColumnSettingsForm.Dispose();

		    if (oldIndent != this.MyGridRowSettings.Indent)
		    {
		        // Changing the row-header width also raises RowHeadersWidthChanged, which
		        // recalculates and writes the indent back (width - 4). The explicit call below
		        // runs the calculation again.
		        this.UpdateRowHeadersWidthOfgrdColumnsWidth(this.MyGridRowSettings.Indent);
		    }

			this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();
		}

		private void ColumnsUserControl_Load(object sender, System.EventArgs e)
		{
			//add Padding
			this.pnlData.Padding = new System.Windows.Forms.Padding(6);
			this.pnlPreview.Padding = new System.Windows.Forms.Padding(6);
			this.pnlSettings.Padding = new System.Windows.Forms.Padding(6);

			//DockStyle.Fill
			this.grdColumnsPropertiesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			// Docking replaces the designer's anchoring so the grids and button follow the panels'
			// new padding. The second block then moves the button back to the left edge.
			this.grdColumnsWidthSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSettings.Dock = System.Windows.Forms.DockStyle.Fill;

			//Fill
			this.grdColumnsPropertiesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdColumnsWidthSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSettings.Dock = System.Windows.Forms.DockStyle.Left;

			//BorderStyle
			this.grdColumnsPropertiesSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdColumnsWidthSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;


			//Localization
			this.btnSettings.Text = "تنظیمات جدول";
			this.ColumnHeaderText.HeaderText = "عنوان";
			this.ColumnSummary.HeaderText = "محاسباتی";
			this.ColumnIsRowNumber.HeaderText = "شماره ردیف";
			this.ColumnName.HeaderText = "عنوان";
			this.ColumnPrintable.HeaderText = "چاپ شود";
			this.ColumnPrintIndex.HeaderText = "ترتیب چاپ";
			this.ColumnResetOnNewPage.HeaderText = "محاسبه از نو در صفحه جدید";
			this.ColumnSummaryTitle.HeaderText = "عنوان فیلد محاسباتی";

			// With no data source, this placeholder new row is the preview's only row; the series
			// labels and the indent caption are written into it.
			this.grdColumnsWidthSetting.AllowUserToAddRows = true;
			this.grdColumnsWidthSetting.AutoGenerateColumns = false;
			this.grdColumnsWidthSetting.AllowUserToDeleteRows = false;
			// Lets the user drag preview columns, which raises ColumnDisplayIndexChanged and
			// rewrites the print order.
			this.grdColumnsWidthSetting.AllowUserToOrderColumns = true;
			this.grdColumnsWidthSetting.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.grdColumnsWidthSetting.RowHeadersWidthChanged += grdColumnsWidth_RowHeadersWidthChanged;
			this.grdColumnsWidthSetting.ColumnWidthChanged += grdColumnsWidth_ColumnWidthChanged;
			this.grdColumnsWidthSetting.ColumnDisplayIndexChanged += grdColumnsWidth_ColumnDisplayIndexChanged;

			this.grdColumnsPropertiesSetting.AllowUserToAddRows = false;
			this.grdColumnsPropertiesSetting.AutoGenerateColumns = false;
			this.grdColumnsPropertiesSetting.AllowUserToDeleteRows = false;
			this.grdColumnsPropertiesSetting.MultiSelect = false;
			this.grdColumnsPropertiesSetting.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grdColumnsPropertiesSetting.CellEndEdit += grdReportDesignPropertiesSetting_CellEndEdit;
			this.grdColumnsPropertiesSetting.CellContentClick += this.grdReportDesignPropertiesSetting_CellContentClick;
			this.grdColumnsPropertiesSetting.CurrentCellDirtyStateChanged += grdReportDesignPropertiesSetting_CurrentCellDirtyStateChanged;
		}

		/// <summary>
		/// Commits check-box and other edits as soon as the cell becomes dirty, so the bound Column
		/// sees the value without the user leaving the cell.
		/// </summary>
		void grdReportDesignPropertiesSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.grdColumnsPropertiesSetting.IsCurrentCellDirty)
			{
				this.grdColumnsPropertiesSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Each test compares the edited column index with the index of the named column, read
		/// through the current row's cell.
		/// </summary>
		private void grdReportDesignPropertiesSetting_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			//پارامتر چاپ
			if (e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnPrintIndex.Name].ColumnIndex)
			{
				// Sorts with Column's own comparison. The current cell then returns to row 0 so
				// the selection does not point at a moved row.
				MyGridRowSettings.Columns.Sort();
				this.grdColumnsPropertiesSetting.Refresh();
				this.grdColumnsPropertiesSetting.CurrentCell = this.grdColumnsPropertiesSetting.Rows[0].Cells[this.ColumnPrintable.Name];

				DisplayColumnsInReportDesignGrid();
			}
			else if (e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnWidth.Name].ColumnIndex || e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnPrintable.Name].ColumnIndex || e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnHeaderText.Name].ColumnIndex)
			{
				// Width, printability and header text all change what the preview shows, so the
				// preview is rebuilt, which also recalculates the series.
				DisplayColumnsInReportDesignGrid();
			}
			else
			{
				// Other properties only need the series to be recalculated.
				this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();
			}
		}

		/// <summary>
		/// A click on the printable check box is committed and shown at once. Every content click,
		/// on any column, then goes through the end-of-edit logic too.
		/// </summary>
		protected void grdReportDesignPropertiesSetting_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			//پارامتر چاپ
			if (e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnPrintable.Name].ColumnIndex)
			{
				if (this.grdColumnsPropertiesSetting.IsCurrentCellDirty)
				{
					this.grdColumnsPropertiesSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
					this.DisplayColumnsInReportDesignGrid();
				}
			}
			// For the printable column this rebuilds the preview a second time through the
			// CellEndEdit branch.
			this.grdReportDesignPropertiesSetting_CellEndEdit(sender, e);
		}

		/// <summary>
		/// Rebuilds the preview from scratch: the old columns are removed, and one read-only,
		/// unsortable text column is added for each printable Column in list order.
		/// </summary>
		protected virtual void DisplayColumnsInReportDesignGrid()
		{
            List<Column> columns = this.MyGridRowSettings.Columns;

			this.grdColumnsWidthSetting.SuspendLayout();

			// Row-header width = Indent + 4, so an indent of 20 shows as a 24-pixel row header.
			this.UpdateRowHeadersWidthOfgrdColumnsWidth(this.MyGridRowSettings.Indent);

			this.grdColumnsWidthSetting.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
			this.grdColumnsWidthSetting.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

			this.grdColumnsWidthSetting.Columns.Clear();
            for (int i = 0; i <= columns.Count - 1; i++)
			{
			    var column = columns[i];

				if (column.IsPrintable)
				{
					DataGridViewColumn dataGridViewColumn = new DataGridViewColumn();
					dataGridViewColumn.Width = column.Width;
					// FillWeight mirrors the width, so in a fill layout the columns keep the same
					// proportions as their widths.
					dataGridViewColumn.FillWeight = column.Width;
					dataGridViewColumn.Frozen = false;
					dataGridViewColumn.ReadOnly = true;
					// The preview column takes the Column's exact name. The width, order and
					// series handlers find the Column again by this name.
					dataGridViewColumn.Name = column.Name;
					dataGridViewColumn.HeaderText = column.HeaderText;
					dataGridViewColumn.ToolTipText = column.HeaderText;
					dataGridViewColumn.HeaderCell.Style.BackColor = System.Drawing.Color.Khaki;
					dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
					dataGridViewColumn.Resizable = DataGridViewTriState.True;
					dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

					this.grdColumnsWidthSetting.Columns.Add(dataGridViewColumn);
				}
			}

			this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();

			this.grdColumnsWidthSetting.ResumeLayout();
		}

		/// <summary>
		/// Turns the preview's display order into PrintIndex values. A Column found in the preview
		/// gets its DisplayIndex; any other gets -1 for now.
		/// </summary>
		protected virtual void grdColumnsWidth_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
            List<Column> columns = this.MyGridRowSettings.Columns;

			//پارامتر چاپ

			for (int i = 0; i <= columns.Count - 1; i++)
			{
			    var column = columns[i];
				column.PrintIndex = -1;
				for (int j = 0; j <= this.grdColumnsWidthSetting.Columns.Count - 1; j++)
				{
					DataGridViewColumn dataGridViewColumn = this.grdColumnsWidthSetting.Columns[j];

					if (dataGridViewColumn.Name == column.Name)
					{
                        column.PrintIndex = dataGridViewColumn.DisplayIndex;
						break;
					}
				}
			}

			// Columns not in the preview are numbered after the last preview position, in list
			// order. Example: 3 preview columns (0 to 2) and two hidden columns give the hidden
			// ones 3 and 4.
			int index = this.grdColumnsWidthSetting.Columns.Count - 1;

			for (int i = 0; i <= columns.Count - 1; i++)
			{
                var column = columns[i];

				if (column.PrintIndex == -1)
				{
				    index = index + 1;
                    column.PrintIndex = index;
				}
			}
			// The list is sorted while it is unbound, then rebound so the properties grid shows
			// the new order.
			this.grdColumnsPropertiesSetting.DataSource = null;

			columns.Sort();

			this.grdColumnsPropertiesSetting.DataSource = this.MyGridRowSettings.Columns;

			this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();
		}

		/// <summary>
		/// Copies a dragged preview width back to the Column with the same name. The properties
		/// grid is refreshed only when the value changed.
		/// </summary>
		protected virtual void grdColumnsWidth_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
            List<Column> columns = this.MyGridRowSettings.Columns;

			for (int i = 0; i <= columns.Count - 1; i++)
			{
				if (e.Column.Name == columns[i].Name)
				{
					if (columns[i].Width != e.Column.Width)
					{
                        columns[i].Width = e.Column.Width;
						this.grdColumnsPropertiesSetting.Refresh();
					}
					break;
				}
			}
			this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();
		}

		/// <summary>
		/// Recalculates first, although the calculation itself already reads the new width through
		/// UpdateFirstRowHeaderCell.
		/// </summary>
		protected void grdColumnsWidth_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			this.CalculatePrintSerieBasedOnCurrentDesignGridUserControl();

			this.UpdateFirstRowHeaderCell(this.grdColumnsWidthSetting.RowHeadersWidth);
		}

		/// <summary>
		/// Turns a row-header width into the indent (width - 4) and stores it in the settings. For
		/// example, width 24 gives Indent 20 and the caption "[20]".
		/// </summary>
		protected void UpdateFirstRowHeaderCell(int value)
		{
			value = value - 4;
            MyGridRowSettings.Indent = value;

			// The caption is written only while the preview has exactly its single placeholder
			// row.
			if (this.grdColumnsWidthSetting.Rows.Count == 1)
			{
				this.grdColumnsWidthSetting.Rows[0].HeaderCell.Value = string.Format("[{0}]", value);
				this.grdColumnsWidthSetting.Rows[0].HeaderCell.ToolTipText = string.Format("The distance between report' table and edge of paper is {0}", value);
			}
		}
		
		/// <summary>
		/// Reads the indent from the settings, not from value. The 4 added here undoes the 4 taken
		/// off in UpdateFirstRowHeaderCell, and it makes an indent of 0 map to 4, the smallest
		/// row-header width the grid accepts.
		/// </summary>
		protected void UpdateRowHeadersWidthOfgrdColumnsWidth(int value)
		{
			this.grdColumnsWidthSetting.RowHeadersWidth = this.MyGridRowSettings.Indent + 4;
		}

		/// <summary>
		/// Splits the printable preview columns into page-wide series, left to right. The table
		/// starts at Indent, and each column is measured against the page width minus the left and
		/// right margins. Every column first gets PrintSeriesIndex 0, so a column that is not in
		/// the preview stays at 0. Example: width 700, Indent 20, widths 300, 300 and 200. The
		/// first two columns end at 320 and 620, both in series 1. The third ends at 820, so it is
		/// marked "&lt;[80][120]&gt;" and the count moves to series 2, starting at the 120 that
		/// spilled over (820 - 700).
		/// </summary>
		public void CalculatePrintSerieBasedOnCurrentDesignGridUserControl()
		{
		    // When the grid is not printable, nothing is reset, and PrintSeriesIndex keeps its
		    // earlier values.
		    if (MyGridRowSettings.Printable)
		    {
                foreach (var column in MyGridRowSettings.Columns)
                {
                    column.PrintSeriesIndex = 0;
                }

		        // Returning here also protects the Rows[0] access below, because the placeholder
		        // row exists only while the preview has columns.
		        if (this.grdColumnsWidthSetting.Columns.Count == 0)
		        {
		            return;
		        }

		        int printableWidth = 0;

		        // In landscape the paper's height is the horizontal extent. Only the left and
		        // right margins are subtracted.
		        if (MyPageSettings.Landscape)
		        {
		            printableWidth = MyPageSettings.PaperSize.Height - MyPageSettings.Margins.Left -
		                             MyPageSettings.Margins.Right;
		        }
		        else
		        {
		            printableWidth = MyPageSettings.PaperSize.Width - MyPageSettings.Margins.Left - MyPageSettings.Margins.Right;
		        }

		        int serieNo = 1;

		        int totalColumnWidth = 0;

		        // Syncs the indent from the current row-header width first, so the running total
		        // starts from the width on screen.
		        this.UpdateFirstRowHeaderCell(this.grdColumnsWidthSetting.RowHeadersWidth);
		        totalColumnWidth = this.MyGridRowSettings.Indent;

		        var currentRow = this.grdColumnsWidthSetting.Rows[0];

		        for (int i = 0; i <= this.grdColumnsWidthSetting.Columns.Count - 1; i++)
		        {
		            DataGridViewColumn dataGridViewColumnPreview = this.grdColumnsWidthSetting.Columns[i];

		            Column column = null;

		            foreach (var col in MyGridRowSettings.Columns)
		            {
		                // Case-insensitive name match ties the preview column back to its Column
		                // object.
		                if (string.Compare(col.Name, dataGridViewColumnPreview.Name, true) == 0)
		                {
		                    column = col;
		                    break;
		                }
		            }

		            // Labels the column with the current series and adds its width only while the
		            // running total is still below the page width.
		            if (totalColumnWidth < printableWidth)
		            {
		                column.PrintSeriesIndex = serieNo;

		                currentRow.Cells[i].Value = @"سری " + serieNo;
		                currentRow.Cells[i].ToolTipText = this.grdColumnsWidthSetting.Columns[i].HeaderText + @" - " +
		                                                  currentRow.Cells[i].Value;

		                // Odd series get a white background and even series light gray, so
		                // neighbouring series stand apart.
		                if ((serieNo + 1) % 2 == 0)
		                {
		                    currentRow.Cells[i].Style.ForeColor = System.Drawing.Color.Black;
		                    currentRow.Cells[i].Style.BackColor = System.Drawing.Color.White;
		                }
		                else
		                {
		                    currentRow.Cells[i].Style.ForeColor = System.Drawing.Color.Black;
		                    currentRow.Cells[i].Style.BackColor = System.Drawing.Color.LightGray;
		                }

		                System.Drawing.Font originalFont = currentRow.Cells[i].Style.Font;

		                if (originalFont == null)
		                {
		                    currentRow.Cells[i].Style.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
		                }
		                else
		                {
		                    currentRow.Cells[i].Style.Font = new System.Drawing.Font(
		                        originalFont.Name,
		                        originalFont.Size,
		                        System.Drawing.FontStyle.Regular
		                        );
		                }
		                totalColumnWidth = totalColumnWidth + dataGridViewColumnPreview.Width;
		            }
		            // The column crosses the page edge. The label gains the pixels that fit on
		            // this page and the pixels that move to the next. Because the branch above has
		            // just set a font, the mark normally comes out bold red.
		            if (totalColumnWidth > printableWidth)
		            {
		                currentRow.Cells[i].Value = currentRow.Cells[i].Value + @" <[" + (dataGridViewColumnPreview.Width - (totalColumnWidth - printableWidth)) + @"][" +
		                                            ((totalColumnWidth - printableWidth)) + @"]>";
		                currentRow.Cells[i].ToolTipText = this.grdColumnsWidthSetting.Columns[i].HeaderText + @" - " + currentRow.Cells[i].Value +
		                                                  @" - پيکسل در صفحه بعد";

		                currentRow.Cells[i].Style.ForeColor = System.Drawing.Color.Red;

		                System.Drawing.Font originalFont = currentRow.Cells[i].Style.Font;

		                if (originalFont == null)
		                {
		                    currentRow.Cells[i].Style.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
		                }
		                else
		                {
		                    currentRow.Cells[i].Style.Font = new System.Drawing.Font(
		                        originalFont.Name,
		                        originalFont.Size,
		                        System.Drawing.FontStyle.Bold
		                        );
		                }

		                // The next series starts with the part that spilled over (T - P).
		                serieNo = serieNo + 1;
		                // The two steps give the next series' start: width - (page - start of
		                // column). With 200, 700 and 620 this is 200 - 80 = 120.
		                totalColumnWidth = totalColumnWidth - dataGridViewColumnPreview.Width;
		                totalColumnWidth = dataGridViewColumnPreview.Width - (printableWidth - totalColumnWidth);
		            }
		            else
		            {
		                // A column ending exactly on the edge starts the next series at 0, with no
		                // indent. Example: page 700, indent 20, widths 380 and 300 end at 700, so
		                // the series moves to 2 and the total to 0; the final maximum stays 1.
		                if (totalColumnWidth == printableWidth)
		                {
		                    serieNo = serieNo + 1;
		                    totalColumnWidth = 0;
		                }
		            }
		        }

                // The series number reached after the last column is stored here, less the empty
                // series a last column ending exactly on the edge opened.
                GnrlVars.intMaxSerieOfPages = (totalColumnWidth == 0 && serieNo > 1) ? serieNo - 1 : serieNo;

			// Repaints the properties grid after the Column objects changed.
			this.grdColumnsPropertiesSetting.Refresh();
		    }

		}

		/// <summary>
		/// Blocks ticking the sum check box for a Column whose SummarizableTypes returns false; the
		/// message is shown and the edit is cancelled.
		/// </summary>
		private void grdReportDesignPropertiesSetting_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			//محاسباتی
			if (e.ColumnIndex == this.grdColumnsPropertiesSetting.CurrentRow.Cells[this.ColumnSummary.Name].ColumnIndex)
			{
			    // Indexing the list by grid row works because the grid is bound directly to this
			    // list, so row order and list order stay the same.
			    var column = this.MyGridRowSettings.Columns[this.grdColumnsPropertiesSetting.CurrentRow.Index];

			    if (column.SummarizableTypes())
			    {
			    }
			    else
			    {
                    MessageBox.Show("این ستون قابلیت جمع را دارا نمی باشد.");
			        e.Cancel = true;
			    }
			}
		}
	}

}

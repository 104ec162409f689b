namespace CydeZo
{
    partial class HeaderFooterDesigner
    {
        private System.ComponentModel.IContainer components = null;

        private CydeZo.Toolbox.StatusStripNew myStatusStrip;
        private CydeZo.Toolbox.ToolStripStatusLabelNew lblMessage;
        private CydeZo.Toolbox.MenuStripNew myMenuStrip;
        private CydeZo.Toolbox.ToolStripMenuItemNew mnuTools;
        private CydeZo.Toolbox.ToolStripMenuItemNew itmAddNewPrintableControl1;
        private CydeZo.Toolbox.PanelNew pnlMain;
        private CydeZo.Toolbox.SplitterNew splPropertyGrid;
        private CydeZo.Toolbox.PanelNew pnlPropertyGrid;
        private CydeZo.Commands.AddNewPrintableControlCommand myAddNewPrintableControlCommand;
        private CydeZo.Toolbox.ContextMenuStrip myContextMenuStrip;
        private CydeZo.Toolbox.PanelNew pnlBack;
        private CydeZo.Toolbox.PanelDesign pnlDesigner;
        private CydeZo.Toolbox.ToolStripMenuItemNew itmAddNewPrintableControl2;
        private System.Windows.Forms.TabControl tcDesigner;
        private System.Windows.Forms.TabPage tpProperties;
        private CydeZo.Toolbox.PropertyGridNew myPropertyGrid;
        private System.Windows.Forms.TabPage tpControls;
        private System.Windows.Forms.TreeView tvControls;
        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.TreeView tvReportControls;
        private System.Windows.Forms.ToolStripMenuItem beginToFrontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToBackToolStripMenuItem;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.TextBox txtGo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Report");
            this.pnlMain = new CydeZo.Toolbox.PanelNew();
            this.pnlBack = new CydeZo.Toolbox.PanelNew();
            this.pnlDesigner = new CydeZo.Toolbox.PanelDesign();
            this.myContextMenuStrip = new CydeZo.Toolbox.ContextMenuStrip();
            this.itmAddNewPrintableControl2 = new CydeZo.Toolbox.ToolStripMenuItemNew();
            this.myAddNewPrintableControlCommand = new CydeZo.Commands.AddNewPrintableControlCommand();
            this.myPropertyGrid = new CydeZo.Toolbox.PropertyGridNew();
            this.splPropertyGrid = new CydeZo.Toolbox.SplitterNew();
            this.pnlPropertyGrid = new CydeZo.Toolbox.PanelNew();
            this.tcDesigner = new System.Windows.Forms.TabControl();
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.tpControls = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGo = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.tvControls = new System.Windows.Forms.TreeView();
            this.tpReport = new System.Windows.Forms.TabPage();
            this.tvReportControls = new System.Windows.Forms.TreeView();
            this.myStatusStrip = new CydeZo.Toolbox.StatusStripNew();
            this.lblMessage = new CydeZo.Toolbox.ToolStripStatusLabelNew();
            this.myMenuStrip = new CydeZo.Toolbox.MenuStripNew();
            this.mnuTools = new CydeZo.Toolbox.ToolStripMenuItemNew();
            this.itmAddNewPrintableControl1 = new CydeZo.Toolbox.ToolStripMenuItemNew();
            this.beginToFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.myContextMenuStrip.SuspendLayout();
            this.pnlPropertyGrid.SuspendLayout();
            this.tcDesigner.SuspendLayout();
            this.tpProperties.SuspendLayout();
            this.tpControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpReport.SuspendLayout();
            this.myStatusStrip.SuspendLayout();
            this.myMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBack);
            this.pnlMain.Controls.Add(this.splPropertyGrid);
            this.pnlMain.Controls.Add(this.pnlPropertyGrid);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(612, 271);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlBack
            // 
            this.pnlBack.AutoScroll = true;
            this.pnlBack.AutoScrollMargin = new System.Drawing.Size(20, 20);
            this.pnlBack.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlBack.Controls.Add(this.pnlDesigner);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Padding = new System.Windows.Forms.Padding(20);
            this.pnlBack.Size = new System.Drawing.Size(397, 271);
            this.pnlBack.TabIndex = 2;
            // 
            // pnlDesigner
            // 
            this.pnlDesigner.AllowDrop = true;
            this.pnlDesigner.ContextMenuStrip = this.myContextMenuStrip;
            this.pnlDesigner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlDesigner.Location = new System.Drawing.Point(23, 22);
            this.pnlDesigner.Name = "pnlDesigner";
            this.pnlDesigner.SelectedControl = null;
            this.pnlDesigner.Size = new System.Drawing.Size(131, 129);
            this.pnlDesigner.TabIndex = 0;
            this.pnlDesigner.TabStop = true;
            this.pnlDesigner.SelectControls += new CydeZo.Deleagates.SelectControlsHandler(this.pnlDesigner_SelectControls);
            this.pnlDesigner.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlDesigner_DragDrop);
            this.pnlDesigner.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlDesigner_DragEnter);
            this.pnlDesigner.Leave += new System.EventHandler(this.pnlDesigner_Leave);
            // 
            // myContextMenuStrip
            // 
            this.myContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmAddNewPrintableControl2});
            this.myContextMenuStrip.Name = "myContextMenuStrip";
            this.myContextMenuStrip.Size = new System.Drawing.Size(217, 26);
            // 
            // itmAddNewPrintableControl2
            // 
            this.itmAddNewPrintableControl2.Command = this.myAddNewPrintableControlCommand;
            this.itmAddNewPrintableControl2.Name = "itmAddNewPrintableControl2";
            this.itmAddNewPrintableControl2.Size = new System.Drawing.Size(216, 22);
            this.itmAddNewPrintableControl2.Text = "Add New Printable Control";
            this.itmAddNewPrintableControl2.Click += new System.EventHandler(this.ICommandHolder_Click);
            // 
            // myAddNewPrintableControlCommand
            // 
            this.myAddNewPrintableControlCommand.Designer = null;
            this.myAddNewPrintableControlCommand.MyPanel = this.pnlDesigner;
            this.myAddNewPrintableControlCommand.MyPropertyGrid = this.myPropertyGrid;
            // 
            // myPropertyGrid
            // 
            this.myPropertyGrid.CommandsActiveLinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.myPropertyGrid.CommandsDisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.myPropertyGrid.CommandsLinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.myPropertyGrid.CommandsVisibleIfAvailable = false;
            this.myPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPropertyGrid.HelpVisible = false;
            this.myPropertyGrid.Location = new System.Drawing.Point(3, 3);
            this.myPropertyGrid.Name = "myPropertyGrid";
            this.myPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.myPropertyGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.myPropertyGrid.Size = new System.Drawing.Size(198, 239);
            this.myPropertyGrid.TabIndex = 1;
            this.myPropertyGrid.UseCompatibleTextRendering = true;
            // 
            // splPropertyGrid
            // 
            this.splPropertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.splPropertyGrid.Location = new System.Drawing.Point(397, 0);
            this.splPropertyGrid.Name = "splPropertyGrid";
            this.splPropertyGrid.Size = new System.Drawing.Size(3, 271);
            this.splPropertyGrid.TabIndex = 1;
            this.splPropertyGrid.TabStop = false;
            this.splPropertyGrid.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splPropertyGrid_SplitterMoving);
            // 
            // pnlPropertyGrid
            // 
            this.pnlPropertyGrid.Controls.Add(this.tcDesigner);
            this.pnlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPropertyGrid.Location = new System.Drawing.Point(400, 0);
            this.pnlPropertyGrid.Name = "pnlPropertyGrid";
            this.pnlPropertyGrid.Size = new System.Drawing.Size(212, 271);
            this.pnlPropertyGrid.TabIndex = 0;
            // 
            // tcDesigner
            // 
            this.tcDesigner.Controls.Add(this.tpProperties);
            this.tcDesigner.Controls.Add(this.tpControls);
            this.tcDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDesigner.Location = new System.Drawing.Point(0, 0);
            this.tcDesigner.Name = "tcDesigner";
            this.tcDesigner.SelectedIndex = 0;
            this.tcDesigner.Size = new System.Drawing.Size(212, 271);
            this.tcDesigner.TabIndex = 1;
            // 
            // tpProperties
            // 
            this.tpProperties.Controls.Add(this.myPropertyGrid);
            this.tpProperties.Location = new System.Drawing.Point(4, 22);
            this.tpProperties.Name = "tpProperties";
            this.tpProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperties.Size = new System.Drawing.Size(204, 245);
            this.tpProperties.TabIndex = 0;
            this.tpProperties.Text = "Properties";
            this.tpProperties.UseVisualStyleBackColor = true;
            // 
            // tpControls
            // 
            this.tpControls.Controls.Add(this.panel1);
            this.tpControls.Controls.Add(this.tvControls);
            this.tpControls.Location = new System.Drawing.Point(4, 22);
            this.tpControls.Name = "tpControls";
            this.tpControls.Padding = new System.Windows.Forms.Padding(3);
            this.tpControls.Size = new System.Drawing.Size(204, 245);
            this.tpControls.TabIndex = 1;
            this.tpControls.Text = "Controls";
            this.tpControls.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Linen;
            this.panel1.Controls.Add(this.txtGo);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 34);
            this.panel1.TabIndex = 4;
            // 
            // txtGo
            // 
            this.txtGo.Location = new System.Drawing.Point(3, 3);
            this.txtGo.Name = "txtGo";
            this.txtGo.Size = new System.Drawing.Size(100, 20);
            this.txtGo.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(143, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(33, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "C";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(109, 3);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(33, 23);
            this.btnGo.TabIndex = 2;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // tvControls
            // 
            this.tvControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvControls.Location = new System.Drawing.Point(3, -178);
            this.tvControls.Name = "tvControls";
            this.tvControls.Size = new System.Drawing.Size(198, 420);
            this.tvControls.TabIndex = 0;
            this.tvControls.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvControls_ItemDrag);
            // 
            // tpReport
            // 
            this.tpReport.Controls.Add(this.tvReportControls);
            this.tpReport.Location = new System.Drawing.Point(4, 22);
            this.tpReport.Name = "tpReport";
            this.tpReport.Padding = new System.Windows.Forms.Padding(3);
            this.tpReport.Size = new System.Drawing.Size(204, 245);
            this.tpReport.TabIndex = 2;
            this.tpReport.Text = "Report";
            this.tpReport.UseVisualStyleBackColor = true;
            // 
            // tvReportControls
            // 
            this.tvReportControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvReportControls.FullRowSelect = true;
            this.tvReportControls.LineColor = System.Drawing.Color.Empty;
            this.tvReportControls.Location = new System.Drawing.Point(3, 3);
            this.tvReportControls.Name = "tvReportControls";
            treeNode1.Checked = true;
            treeNode1.Name = "nodeReport";
            treeNode1.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode1.Text = "Report";
            this.tvReportControls.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvReportControls.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tvReportControls.RightToLeftLayout = true;
            this.tvReportControls.ShowNodeToolTips = true;
            this.tvReportControls.Size = new System.Drawing.Size(198, 239);
            this.tvReportControls.TabIndex = 1;
            this.tvReportControls.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvReportControls_ItemDrag);
            this.tvReportControls.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvReportControls_AfterSelect);
            // 
            // myStatusStrip
            // 
            this.myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage});
            this.myStatusStrip.Location = new System.Drawing.Point(0, 295);
            this.myStatusStrip.Name = "myStatusStrip";
            this.myStatusStrip.Size = new System.Drawing.Size(612, 22);
            this.myStatusStrip.TabIndex = 0;
            this.myStatusStrip.Text = "statusStrip1";
            // 
            // lblMessage
            // 
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // myMenuStrip
            // 
            this.myMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTools});
            this.myMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.myMenuStrip.Name = "myMenuStrip";
            this.myMenuStrip.Size = new System.Drawing.Size(612, 24);
            this.myMenuStrip.TabIndex = 1;
            this.myMenuStrip.Text = "menuStrip1";
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmAddNewPrintableControl1,
            this.beginToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "Tools";
            // 
            // itmAddNewPrintableControl1
            // 
            this.itmAddNewPrintableControl1.Command = this.myAddNewPrintableControlCommand;
            this.itmAddNewPrintableControl1.Name = "itmAddNewPrintableControl1";
            this.itmAddNewPrintableControl1.Size = new System.Drawing.Size(216, 22);
            this.itmAddNewPrintableControl1.Text = "Add New Printable Control";
            this.itmAddNewPrintableControl1.Click += new System.EventHandler(this.ICommandHolder_Click);
            // 
            // beginToFrontToolStripMenuItem
            // 
            this.beginToFrontToolStripMenuItem.Name = "beginToFrontToolStripMenuItem";
            this.beginToFrontToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.beginToFrontToolStripMenuItem.Text = "Bring To Front";
            this.beginToFrontToolStripMenuItem.Click += new System.EventHandler(this.beginToFrontToolStripMenuItem_Click);
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.sendToBackToolStripMenuItem.Text = "Send To Back";
            this.sendToBackToolStripMenuItem.Click += new System.EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // HeaderFooterDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.myStatusStrip);
            this.Controls.Add(this.myMenuStrip);
            this.Name = "HeaderFooterDesigner";
            this.Size = new System.Drawing.Size(612, 317);
            this.Load += new System.EventHandler(this.DesignHeaderFooter_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.myContextMenuStrip.ResumeLayout(false);
            this.pnlPropertyGrid.ResumeLayout(false);
            this.tcDesigner.ResumeLayout(false);
            this.tpProperties.ResumeLayout(false);
            this.tpControls.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpReport.ResumeLayout(false);
            this.myStatusStrip.ResumeLayout(false);
            this.myStatusStrip.PerformLayout();
            this.myMenuStrip.ResumeLayout(false);
            this.myMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

using CydeZo.Settings;
namespace CydeZo.Forms
{
    partial class SelectiveGridAndRowForm
    {
        #region Fields (11) 

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox chklstGridsToPrint;
        private System.Windows.Forms.GroupBox groupBoxRowsToPrint;
        private System.Windows.Forms.RadioButton rdoPrintSelectedRows;
        private System.Windows.Forms.RadioButton rdoPrintCurrentRow;
        private System.Windows.Forms.RadioButton rdoPrintAllRows;
        private System.Windows.Forms.Button btnDesign;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnPrint;

        #endregion Fields 

        #region Design (2) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chklstGridsToPrint = new System.Windows.Forms.CheckedListBox();
            this.groupBoxRowsToPrint = new System.Windows.Forms.GroupBox();
            this.rdoPrintSelectedRows = new System.Windows.Forms.RadioButton();
            this.rdoPrintCurrentRow = new System.Windows.Forms.RadioButton();
            this.rdoPrintAllRows = new System.Windows.Forms.RadioButton();
            this.btnDesign = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBoxRowsToPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // chklstGridsToPrint
            // 
            this.chklstGridsToPrint.FormattingEnabled = true;
            this.chklstGridsToPrint.Location = new System.Drawing.Point(44, 41);
            this.chklstGridsToPrint.Name = "chklstGridsToPrint";
            this.chklstGridsToPrint.Size = new System.Drawing.Size(203, 259);
            this.chklstGridsToPrint.TabIndex = 0;
            this.chklstGridsToPrint.SelectedIndexChanged += new System.EventHandler(this.chklstGridsToPrint_SelectedIndexChanged);
            // 
            // groupBoxRowsToPrint
            // 
            this.groupBoxRowsToPrint.Controls.Add(this.rdoPrintSelectedRows);
            this.groupBoxRowsToPrint.Controls.Add(this.rdoPrintCurrentRow);
            this.groupBoxRowsToPrint.Controls.Add(this.rdoPrintAllRows);
            this.groupBoxRowsToPrint.Location = new System.Drawing.Point(325, 41);
            this.groupBoxRowsToPrint.Name = "groupBoxRowsToPrint";
            this.groupBoxRowsToPrint.Size = new System.Drawing.Size(485, 154);
            this.groupBoxRowsToPrint.TabIndex = 1;
            this.groupBoxRowsToPrint.TabStop = false;
            this.groupBoxRowsToPrint.Text = "< Select which rows to print >";
            // 
            // rdoPrintSelectedRows
            // 
            this.rdoPrintSelectedRows.AutoSize = true;
            this.rdoPrintSelectedRows.Location = new System.Drawing.Point(21, 107);
            this.rdoPrintSelectedRows.Name = "rdoPrintSelectedRows";
            this.rdoPrintSelectedRows.Size = new System.Drawing.Size(182, 17);
            this.rdoPrintSelectedRows.TabIndex = 2;
            this.rdoPrintSelectedRows.TabStop = true;
            this.rdoPrintSelectedRows.Text = "Print Selected Rows ( if possible )";
            this.rdoPrintSelectedRows.UseVisualStyleBackColor = true;
            this.rdoPrintSelectedRows.CheckedChanged += new System.EventHandler(this.rdoPrintSelectedRows_CheckedChanged);
            // 
            // rdoPrintCurrentRow
            // 
            this.rdoPrintCurrentRow.AutoSize = true;
            this.rdoPrintCurrentRow.Location = new System.Drawing.Point(21, 69);
            this.rdoPrintCurrentRow.Name = "rdoPrintCurrentRow";
            this.rdoPrintCurrentRow.Size = new System.Drawing.Size(108, 17);
            this.rdoPrintCurrentRow.TabIndex = 1;
            this.rdoPrintCurrentRow.TabStop = true;
            this.rdoPrintCurrentRow.Text = "Print Current Row";
            this.rdoPrintCurrentRow.UseVisualStyleBackColor = true;
            this.rdoPrintCurrentRow.CheckedChanged += new System.EventHandler(this.rdoPrintCurrentRow_CheckedChanged);
            // 
            // rdoPrintAllRows
            // 
            this.rdoPrintAllRows.AutoSize = true;
            this.rdoPrintAllRows.Location = new System.Drawing.Point(21, 33);
            this.rdoPrintAllRows.Name = "rdoPrintAllRows";
            this.rdoPrintAllRows.Size = new System.Drawing.Size(90, 17);
            this.rdoPrintAllRows.TabIndex = 0;
            this.rdoPrintAllRows.TabStop = true;
            this.rdoPrintAllRows.Text = "Print All Rows";
            this.rdoPrintAllRows.UseVisualStyleBackColor = true;
            this.rdoPrintAllRows.CheckedChanged += new System.EventHandler(this.rdoPrintAllRows_CheckedChanged);
            // 
            // btnDesign
            // 
            this.btnDesign.BackColor = System.Drawing.Color.Tomato;
            this.btnDesign.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDesign.Location = new System.Drawing.Point(325, 213);
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Size = new System.Drawing.Size(100, 36);
            this.btnDesign.TabIndex = 2;
            this.btnDesign.Text = "Design";
            this.btnDesign.UseVisualStyleBackColor = false;
            this.btnDesign.Paint += new System.Windows.Forms.PaintEventHandler(this.btnDesign_Paint);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCancel.Location = new System.Drawing.Point(710, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "< Select Grids you want to print >";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.GreenYellow;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(579, 245);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 36);
            this.button1.TabIndex = 5;
            this.button1.Text = "preview";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.Preview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(448, 229);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 36);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // SelectiveGridAndRowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(831, 345);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDesign);
            this.Controls.Add(this.groupBoxRowsToPrint);
            this.Controls.Add(this.chklstGridsToPrint);
            this.Name = "SelectiveGridAndRowForm";
            this.Text = "SelectiveGridAndRowForm";
            this.Load += new System.EventHandler(this.SelectiveGridAndRowForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectiveGridAndRowForm_FormClosed);
            this.groupBoxRowsToPrint.ResumeLayout(false);
            this.groupBoxRowsToPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Design 

    }
}

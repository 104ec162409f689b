/*
 * A dialog that shows a caller-supplied object in a categorized property grid. The caller sets
 * SelectedObject between construction and showing, and the Load handler passes it to the grid.
 */
namespace CydeZo.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CydeZo.Toolbox;
    using CydeZo.Util;

    internal class DisplayCultureForm : BaseForm
    {
        private ButtonNew btnCancel;
        private ButtonNew btnSave;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private PropertyGridNew propertyGrid;
        private object _selectedObject;

        public DisplayCultureForm()
        {
            this.InitializeComponent();
            this.InitializeCulture();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DisplayCultureForm_Load(object sender, EventArgs e)
        {
            // This runs once, at Load, so a later change to SelectedObject does not reach the
            // grid.
            this.propertyGrid.SelectedObject = this.SelectedObject;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new CydeZo.Toolbox.PropertyGridNew();
            this.btnCancel = new CydeZo.Toolbox.ButtonNew();
            this.btnSave = new CydeZo.Toolbox.ButtonNew();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.propertyGrid.CommandsActiveLinkColor = SystemColors.ActiveCaption;
            this.propertyGrid.CommandsDisabledLinkColor = SystemColors.ControlDark;
            this.propertyGrid.CommandsLinkColor = SystemColors.ActiveCaption;
            this.propertyGrid.CommandsVisibleIfAvailable = false;
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new Point(5, 5);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = PropertySort.Categorized;
            this.propertyGrid.Size = new Size(410, 413);
            this.propertyGrid.TabIndex = 7;
            this.propertyGrid.ToolbarVisible = false;
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.FlatStyle = FlatStyle.Standard;
            this.btnCancel.Location = new Point(332, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.FlatStyle = FlatStyle.Standard;
            this.btnSave.Location = new Point(251, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(5, 389);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(410, 29);
            this.panel1.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.ClientSize = new Size(420, 423);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.propertyGrid);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DisplayCultureForm";
            base.Padding = new System.Windows.Forms.Padding(5);
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.DisplayCultureForm_Load);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void InitializeCulture()
        {
            base.InitializeCulture();
            // Runs after the base call and sets the window title.
            this.Text = "طراحی جدول";
        }

        /// <summary>
        /// A plain stored reference that the grid reads only during Load.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                return this._selectedObject;
            }
            set
            {
                this._selectedObject = value;
            }
        }
    }
}

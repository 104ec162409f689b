/*
 * A dialog that exports a report's page images to a folder the user picks. The constructor fills
 * the folder box and the folder dialog from the saved ExportDefaultFolderName setting. Start
 * Export then does the following in order: it sets the chosen format in GnrlVars.ExportImageFormat
 * and has the designer form prepare the report for export. Next it deletes earlier page files in
 * the target folder, copies the temp folder's files into the target and clears the temp folder.
 * Finally it writes the folder path back to the setting.
 */
namespace CydeZo.Forms
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using CydeZo;
    using CydeZo.Settings;

    public class ExportForm : Form
    {
        private CydeZo.Settings.AllSettings _mySettings;
        protected ReportDesignerAdapter MyReportDesignerAdapterLocal;
        protected ReportDesignForm MyReportDesignerFormLocal;
        private ComboBox CbxExportFileType;
        private System.ComponentModel.IContainer components = null;
        private Button BtnCancel;
        private Button BtnExportDirectorySelection;
        private Button BtnStartExport;
        private FolderBrowserDialog ExportFolderBrowserDialog;
        private TextBox TxtExportFolder;
        private Label LblExportType;

        public ExportForm(ReportDesignForm myReportDesignerForm, CydeZo.Settings.AllSettings myAllSettings, ReportDesignerAdapter myReportDesignerAdapter)
        {
            // InitializeComponent must run first, because the lines below assign to controls it
            // creates. The label and button texts set here replace the designer's English texts.
            this.InitializeComponent();
            this.MyAllSettingsLocal = myAllSettings;
            this.MyReportDesignerAdapterLocal = myReportDesignerAdapter;
            this.MyReportDesignerFormLocal = myReportDesignerForm;
            this.LblExportType.Text = "مرحله 1 : انتخاب نوع فایل";
            this.BtnExportDirectorySelection.Text = "مرحله 2 : برای انتخاب مسیر فایلهای خروجی این دگمه را بزنید";
            // The folder box is read-only, so only this line and the folder dialog ever set its
            // text.
            this.TxtExportFolder.Text = SettingsProj.Default.ExportDefaultFolderName;
            this.ExportFolderBrowserDialog.SelectedPath = SettingsProj.Default.ExportDefaultFolderName;
        }

        private void BtnExportDirectorySelection_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the previously chosen folder in place.
            if (this.ExportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.TxtExportFolder.Text = this.ExportFolderBrowserDialog.SelectedPath;
            }
        }

        private void BtnStartExport_Click(object sender, EventArgs e)
        {
            // On a first run the setting's default is empty, so the box stays empty until a folder
            // is picked.
            if (this.TxtExportFolder.Text != "")
            {
                this.Cursor = Cursors.WaitCursor;
                // The items come from Enum.GetValues, so the selected item's text is a member name
                // such as Png, which Enum.Parse maps back to the enum.
                CydeZo.GnrlVars.ExportImageFormat = (CydeZo.Enums.EnmImageFormatType) Enum.Parse(typeof(CydeZo.Enums.EnmImageFormatType), this.CbxExportFileType.SelectedItem.ToString());
                // This runs before the copy below, which reads from
                // GnrlVars.strReportTempFilesFullPath.
                this.MyReportDesignerFormLocal.PrepareReportToPreview(false, CydeZo.Enums.EnmReasonToCallPreview.Export);
                // Only the page files of an earlier export are removed; the folder's other files
                // and subfolders stay.
                if (System.IO.Directory.Exists(this.TxtExportFolder.Text))
                    foreach (string pageFile in System.IO.Directory.GetFiles(this.TxtExportFolder.Text, "Page????????.*"))
                        System.IO.File.Delete(pageFile);
                CydeZo.XBasePrinter.CopySourceFilesToDestination(CydeZo.GnrlVars.strReportTempFilesFullPath, this.TxtExportFolder.Text);
                // The temp folder is cleared only after its contents have been copied to the
                // target.
                CydeZo.XBasePrinter.DeleteSubDirectoriesAndFiles(CydeZo.GnrlVars.strReportTempFilesFullPath);
                this.Cursor = Cursors.Default;
                if (MessageBox.Show("ارسال اطلاعات با موفقیت انجام شد ، آیا مایلید فولدر را باز کنید؟ ", "", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = this.TxtExportFolder.Text;
                    // Opening a folder path needs UseShellExecute. Without it, Process.Start would
                    // try to run the path as an executable.
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "open";
                    Process.Start(startInfo);
                }
                // The dialog's path matches the text box here, because the box is set only from
                // the dialog or from this same setting.
                SettingsProj.Default.ExportDefaultFolderName = this.ExportFolderBrowserDialog.SelectedPath;
            }

            else
                System.Windows.Forms.MessageBox.Show(" ابتدا یک فولدر برای ارسال فایلها انتخاب کنید");

        }

       

        private void CbxExportFileType_Enter(object sender, EventArgs e)
        {
            // The items are bound when the box gains focus, not at construction, so the list is
            // empty until the user enters the box.
            this.CbxExportFileType.DataSource = Enum.GetValues(typeof(CydeZo.Enums.EnmImageFormatType));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CbxExportFileType = new System.Windows.Forms.ComboBox();
            this.LblExportType = new System.Windows.Forms.Label();
            this.ExportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.BtnExportDirectorySelection = new System.Windows.Forms.Button();
            this.BtnStartExport = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.TxtExportFolder = new System.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.CbxExportFileType.FormattingEnabled = true;
            this.CbxExportFileType.Location = new System.Drawing.Point(223, 29);
            this.CbxExportFileType.Name = "CbxExportFileType";
            this.CbxExportFileType.Size = new System.Drawing.Size(186, 21);
            this.CbxExportFileType.TabIndex = 0;
            this.CbxExportFileType.Enter += new System.EventHandler(this.CbxExportFileType_Enter);
            this.LblExportType.AutoSize = true;
            this.LblExportType.Location = new System.Drawing.Point(24, 29);
            this.LblExportType.Name = "LblExportType";
            this.LblExportType.Size = new System.Drawing.Size(131, 13);
            this.LblExportType.TabIndex = 1;
            this.LblExportType.Text = "STEP 1 : Select File type :";
            this.ExportFolderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            this.BtnExportDirectorySelection.BackColor = SystemColors.GradientInactiveCaption;
            this.BtnExportDirectorySelection.Location = new System.Drawing.Point(15, 72);
            this.BtnExportDirectorySelection.Name = "BtnExportDirectorySelection";
            this.BtnExportDirectorySelection.Size = new System.Drawing.Size(186, 63);
            this.BtnExportDirectorySelection.TabIndex = 2;
            this.BtnExportDirectorySelection.Text = "STEP 2 : To select folder to export files to, Press this button ";
            this.BtnExportDirectorySelection.UseVisualStyleBackColor = false;
            this.BtnExportDirectorySelection.Click += new System.EventHandler(this.BtnExportDirectorySelection_Click);
            this.BtnStartExport.BackColor = Color.GreenYellow;
            this.BtnStartExport.DialogResult = DialogResult.OK;
            this.BtnStartExport.Location = new System.Drawing.Point(15, 173);
            this.BtnStartExport.Name = "BtnStartExport";
            this.BtnStartExport.Size = new System.Drawing.Size(186, 26);
            this.BtnStartExport.TabIndex = 3;
            this.BtnStartExport.Text = "Start Export";
            this.BtnStartExport.UseVisualStyleBackColor = false;
            this.BtnStartExport.Click += new System.EventHandler(this.BtnStartExport_Click);
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(761, 173);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(186, 26);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel and Exit";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.TxtExportFolder.Location = new System.Drawing.Point(223, 115);
            this.TxtExportFolder.Name = "TxtExportFolder";
            this.TxtExportFolder.ReadOnly = true;
            this.TxtExportFolder.Size = new System.Drawing.Size(724, 20);
            this.TxtExportFolder.TabIndex = 5;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(952, 234);
            base.Controls.Add(this.TxtExportFolder);
            base.Controls.Add(this.BtnCancel);
            base.Controls.Add(this.BtnStartExport);
            base.Controls.Add(this.BtnExportDirectorySelection);
            base.Controls.Add(this.LblExportType);
            base.Controls.Add(this.CbxExportFileType);
            base.Name = "ExportForm";
            this.Text = "ExportForm";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A virtual wrapper around _mySettings that the constructor assigns from its settings
        /// argument.
        /// </summary>
        protected virtual CydeZo.Settings.AllSettings MyAllSettingsLocal
        {
            get
            {
                return this._mySettings;
            }
            set
            {
                this._mySettings = value;
            }
        }
    }
}

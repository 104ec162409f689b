/*
 * Dialog that lets the user pick which grids of a report are printed and which rows (all, current
 * or selected), writing each choice straight into the AllSettings object passed in. Load fills the
 * checked list from MyGridRowSettings in order, so list index i stands for settings entry i, and
 * checks the radio button matching RowsPrintOption. Each change in the list forces the checked
 * grids into one consecutive run, rewrites every Printable flag and asks the design form to
 * recompute its print series. Preview and Print go through the design form, and closing the dialog
 * writes both choices once more.
 */
using System;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Settings;


namespace CydeZo.Forms
{
    public partial class SelectiveGridAndRowForm :Form
    {
        #region Fields (3) 

        /// <summary>
        /// Design form that recomputes the print series and runs preview and print for this dialog.
        /// </summary>
        protected ReportDesignForm MyReportDesignerFormLocal;
        protected ReportDesignerAdapter MyReportDesignerAdapterLocal;

        private AllSettings allSettings;


        #endregion Fields 

        #region Properties (1) 

        protected virtual AllSettings MyAllSettingsLocal
        {
            get
            {
                return this.allSettings;
            }
            set
            {
                this.allSettings = value;
            }
        }

        #endregion Properties 

        #region Constructors (1) 

        public SelectiveGridAndRowForm(ReportDesignForm myReportDesignerForm, AllSettings myAllSettings
            , ReportDesignerAdapter myReportDesignerAdapter)
        {
            this.InitializeComponent();

            this.MyAllSettingsLocal = myAllSettings;
            this.MyReportDesignerAdapterLocal = myReportDesignerAdapter;
            this.MyReportDesignerFormLocal = myReportDesignerForm;

        }

        #endregion Constructors 

        #region Methods (7) 

        // Private Methods (7) 

        private void btnDesign_Paint(object sender, PaintEventArgs e)
        {
            // The mode is checked on every paint, so the button hides when it is first drawn in
            // that mode, and nothing here shows it again.
            if (GnrlVars.ButtonModeDeveloperSide == Enums.EnmButtonModeType.PreviewWithoutDesign)
                btnDesign.Visible = false;
        }

        private void chklstGridsToPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps only a consecutive run of checked grids. The checked indices are walked in
            // order, and at the first gap that entry and every later one are unchecked. For
            // example, with {1,2,4,5} checked, 4 > 2+1, so 4 and 5 are unchecked, leaving {1,2},
            // and a message is shown.
            if (this.chklstGridsToPrint.CheckedIndices.Count > 1)
            {
                int PrevIndex = this.chklstGridsToPrint.CheckedIndices[0]; 
                
                for (int i = 0; i <= this.chklstGridsToPrint.CheckedIndices.Count - 1; i++)
                {
                    if (this.chklstGridsToPrint.CheckedIndices[i] > PrevIndex + 1)
                    {
                        // Each uncheck removes position i from CheckedIndices, so later entries
                        // shift down into i until only the first i remain.
                        while (this.chklstGridsToPrint.CheckedIndices.Count > i)
                        {
                            this.chklstGridsToPrint.SetItemChecked(this.chklstGridsToPrint.CheckedIndices[i], false);
                        }
                        System.Windows.Forms.MessageBox.Show(" فقط گریدهای پشت سر هم قابل انتخاب هستند! ");
                        break;
                    }
                    PrevIndex = this.chklstGridsToPrint.CheckedIndices[i];
                }
            }


            // Clears every flag, then sets only the checked ones, so Printable mirrors the list
            // exactly.
            for (int i = 0; i <= this.MyAllSettingsLocal.MyGridRowSettings.Count - 1; i++)
            {
                this.MyAllSettingsLocal.MyGridRowSettings[i].Printable = false;
            }
            foreach (int ind in this.chklstGridsToPrint.CheckedIndices)
            {
                this.MyAllSettingsLocal.MyGridRowSettings[ind].Printable = true;
            }

            // With exactly one grid checked and each master row set to print on its own page, a
            // Yes answer turns that page setting off; No leaves it on.
            if (chklstGridsToPrint.CheckedItems.Count == 1)
            {
                if (this.MyAllSettingsLocal.MyGeneralSettings.PrintEachRowOfMasterInNewPage == true)
                {
                    if (System.Windows.Forms.MessageBox.Show(" در حال حاضر هر ردیف در یک صفجه جدا چاپ می شود ،آیا مایلید ردیفهای جدول پشت سر هم و به هم جسبیده در یک جدول چاپ شوند؟ ", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.MyAllSettingsLocal.MyGeneralSettings.PrintEachRowOfMasterInNewPage = false;
                    }
                }
            }

            // Comes last, so the recomputation is given settings that already hold the new flags
            // and page choice.
            MyReportDesignerFormLocal.CalculatePrintSerieBasedOnAllGrids(this.MyAllSettingsLocal);

        }

        /// <summary>
        /// The option is written on every CheckedChanged, including when a button becomes
        /// unchecked; FormClosed rewrites it from whichever button ends up checked.
        /// </summary>
        private void rdoPrintAllRows_CheckedChanged(object sender, EventArgs e)
        {
            this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.AllRows;

        }

        private void rdoPrintCurrentRow_CheckedChanged(object sender, EventArgs e)
        {
            this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.CurRows;
        }

        private void rdoPrintSelectedRows_CheckedChanged(object sender, EventArgs e)
        {
            this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.SelectedRows;

        }

        /// <summary>
        /// Runs on any close, Cancel included, so the choices made here stay in the shared
        /// settings. If no radio button is checked, the option keeps its earlier value.
        /// </summary>
        private void SelectiveGridAndRowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.rdoPrintAllRows.Checked)
                this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.AllRows;
            else if (this.rdoPrintSelectedRows.Checked)
                this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.SelectedRows;
            else if (this.rdoPrintCurrentRow.Checked)
                this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption = Settings.EnmRowsPrintOptions.CurRows;

            for (int i = 0; i <= this.MyAllSettingsLocal.MyGridRowSettings.Count - 1; i++)
            {
                this.MyAllSettingsLocal.MyGridRowSettings[i].Printable = false;
            }
            foreach (int ind in this.chklstGridsToPrint.CheckedIndices)
            {
                this.MyAllSettingsLocal.MyGridRowSettings[ind].Printable = true;
            }

        }

        private void SelectiveGridAndRowForm_Load(object sender, EventArgs e)
        {

            // Checked is set directly, as PerformClick does nothing before the form is visible; the
            // CheckedChanged handler writes the same option back. An option with no case leaves
            // every button unchecked.
            switch (this.MyAllSettingsLocal.MyGeneralSettings.RowsPrintOption)
            {
                case Settings.EnmRowsPrintOptions.AllRows:
                    this.rdoPrintAllRows.Checked = true;
                    break;
                case Settings.EnmRowsPrintOptions.CurRows:
                    this.rdoPrintCurrentRow.Checked = true;
                    break;
                case Settings.EnmRowsPrintOptions.SelectedRows:
                    this.rdoPrintSelectedRows.Checked = true;
                    break;
            }

            // Each grid's Title becomes the item text, and a grid already marked Printable starts
            // checked.
            for (int i = 0; i <= this.MyAllSettingsLocal.MyGridRowSettings.Count - 1; i++)
            {
                this.chklstGridsToPrint.Items.Insert( i, this.MyAllSettingsLocal.MyGridRowSettings[i].Title);
                if (this.MyAllSettingsLocal.MyGridRowSettings[i].Printable == true) 
                    this.chklstGridsToPrint.SetItemChecked(i, true);

            }


            // Set once the list is filled, so a single click toggles an item's check.
            this.chklstGridsToPrint.CheckOnClick = true;
        }

        #endregion Methods 

        /// <summary>
        /// Preview and print act on the shared settings as this dialog has left them so far,
        /// without closing it.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            this.MyReportDesignerFormLocal.PrepareReportToPreview(false, Enums.EnmReasonToCallPreview.Preview);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
           this.MyReportDesignerFormLocal.PrintReport();
        }

    }
}

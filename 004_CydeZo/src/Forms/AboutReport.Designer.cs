namespace CydeZo.Forms
{
    partial class AboutReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LblVersionReleaseNumber = new System.Windows.Forms.Label();
            this.txtVersionRelease = new System.Windows.Forms.TextBox();
            this.btnCopyToClipboard = new System.Windows.Forms.Button();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblRegisteredTo = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lbltelephone = new System.Windows.Forms.Label();
            this.txtTelephone1 = new System.Windows.Forms.TextBox();
            this.lblDashes2 = new System.Windows.Forms.Label();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtPostalCode = new System.Windows.Forms.TextBox();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblEmail1 = new System.Windows.Forms.Label();
            this.txtEmail1 = new System.Windows.Forms.TextBox();
            this.lblMachineCode = new System.Windows.Forms.Label();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblDashes1 = new System.Windows.Forms.Label();
            this.lblDatePurchased = new System.Windows.Forms.Label();
            this.lblSubscriptionValidTill = new System.Windows.Forms.Label();
            this.txtDatePurchased = new System.Windows.Forms.TextBox();
            this.txtSubscriptionValidTill = new System.Windows.Forms.TextBox();
            this.txtReportNameValue = new CydeZo.Toolbox.TextBoxNew();
            this.txtReportSettingPathValue = new CydeZo.Toolbox.TextBoxNew();
            this.lblReportNameLabel = new CydeZo.Toolbox.LabelNew();
            this.lblReportSettingPathLabel = new CydeZo.Toolbox.LabelNew();
            this.txtRemainingLicenseToActivate = new System.Windows.Forms.TextBox();
            this.lblNoSeats = new System.Windows.Forms.Label();
            this.lblRemainingLicenseToActivate = new System.Windows.Forms.Label();
            this.txtNoSeats = new System.Windows.Forms.TextBox();
            this.lblRemainingdaysToSubscribe = new System.Windows.Forms.Label();
            this.txtRemainingDaysToSubscribe = new System.Windows.Forms.TextBox();
            this.lblEdition = new System.Windows.Forms.Label();
            this.txtEdition = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.lblProvince = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblVersionReleaseNumber
            // 
            this.LblVersionReleaseNumber.AutoSize = true;
            this.LblVersionReleaseNumber.Location = new System.Drawing.Point(12, 127);
            this.LblVersionReleaseNumber.Name = "LblVersionReleaseNumber";
            this.LblVersionReleaseNumber.Size = new System.Drawing.Size(42, 13);
            this.LblVersionReleaseNumber.TabIndex = 6;
            this.LblVersionReleaseNumber.Text = "Version";
            // 
            // txtVersionRelease
            // 
            this.txtVersionRelease.Location = new System.Drawing.Point(209, 120);
            this.txtVersionRelease.Name = "txtVersionRelease";
            this.txtVersionRelease.Size = new System.Drawing.Size(224, 20);
            this.txtVersionRelease.TabIndex = 7;
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.BackColor = System.Drawing.Color.Silver;
            this.btnCopyToClipboard.Location = new System.Drawing.Point(803, 526);
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size(116, 23);
            this.btnCopyToClipboard.TabIndex = 8;
            this.btnCopyToClipboard.Text = "Copy to clipboard";
            this.btnCopyToClipboard.UseVisualStyleBackColor = false;
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(9, 340);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(51, 13);
            this.lblCompany.TabIndex = 9;
            this.lblCompany.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(203, 337);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(227, 20);
            this.txtCompany.TabIndex = 10;
            // 
            // lblRegisteredTo
            // 
            this.lblRegisteredTo.AutoSize = true;
            this.lblRegisteredTo.Location = new System.Drawing.Point(9, 300);
            this.lblRegisteredTo.Name = "lblRegisteredTo";
            this.lblRegisteredTo.Size = new System.Drawing.Size(492, 13);
            this.lblRegisteredTo.TabIndex = 13;
            this.lblRegisteredTo.Text = "This product is registered to the following  entity, please let us know if your contact information changes";
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Enabled = false;
            this.lblAddress1.Location = new System.Drawing.Point(9, 377);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(45, 13);
            this.lblAddress1.TabIndex = 14;
            this.lblAddress1.Text = "Adress1";
            this.lblAddress1.Visible = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Enabled = false;
            this.txtAddress1.Location = new System.Drawing.Point(203, 370);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(863, 20);
            this.txtAddress1.TabIndex = 16;
            this.txtAddress1.Visible = false;
            // 
            // lbltelephone
            // 
            this.lbltelephone.AutoSize = true;
            this.lbltelephone.Location = new System.Drawing.Point(446, 418);
            this.lbltelephone.Name = "lbltelephone";
            this.lbltelephone.Size = new System.Drawing.Size(58, 13);
            this.lbltelephone.TabIndex = 18;
            this.lbltelephone.Text = "Telephone";
            this.lbltelephone.Visible = false;
            // 
            // txtTelephone1
            // 
            this.txtTelephone1.Location = new System.Drawing.Point(529, 411);
            this.txtTelephone1.Name = "txtTelephone1";
            this.txtTelephone1.Size = new System.Drawing.Size(227, 20);
            this.txtTelephone1.TabIndex = 19;
            this.txtTelephone1.Visible = false;
            // 
            // lblDashes2
            // 
            this.lblDashes2.AutoSize = true;
            this.lblDashes2.Location = new System.Drawing.Point(9, 273);
            this.lblDashes2.Name = "lblDashes2";
            this.lblDashes2.Size = new System.Drawing.Size(1063, 13);
            this.lblDashes2.TabIndex = 20;
            this.lblDashes2.Text = "________________________________________________________________________________________________________________________________________________________________________________";
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.AutoSize = true;
            this.lblPostalCode.Location = new System.Drawing.Point(9, 414);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(116, 13);
            this.lblPostalCode.TabIndex = 21;
            this.lblPostalCode.Text = "Zip Code (Postal Code)";
            this.lblPostalCode.Visible = false;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Enabled = false;
            this.lblCountry.Location = new System.Drawing.Point(12, 464);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 22;
            this.lblCountry.Text = "Country";
            this.lblCountry.Visible = false;
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(203, 411);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(227, 20);
            this.txtPostalCode.TabIndex = 23;
            this.txtPostalCode.Visible = false;
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(201, 460);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(227, 20);
            this.txtCountry.TabIndex = 24;
            this.txtCountry.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(446, 341);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 25;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(529, 334);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(227, 20);
            this.txtName.TabIndex = 27;
            // 
            // lblEmail1
            // 
            this.lblEmail1.AutoSize = true;
            this.lblEmail1.Location = new System.Drawing.Point(768, 337);
            this.lblEmail1.Name = "lblEmail1";
            this.lblEmail1.Size = new System.Drawing.Size(32, 13);
            this.lblEmail1.TabIndex = 29;
            this.lblEmail1.Text = "Email";
            // 
            // txtEmail1
            // 
            this.txtEmail1.Location = new System.Drawing.Point(839, 337);
            this.txtEmail1.Name = "txtEmail1";
            this.txtEmail1.Size = new System.Drawing.Size(227, 20);
            this.txtEmail1.TabIndex = 30;
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.AutoSize = true;
            this.lblMachineCode.Location = new System.Drawing.Point(15, 247);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Size = new System.Drawing.Size(76, 13);
            this.lblMachineCode.TabIndex = 31;
            this.lblMachineCode.Text = "Machine Code";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new System.Drawing.Point(209, 240);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.Size = new System.Drawing.Size(857, 20);
            this.txtMachineCode.TabIndex = 32;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(950, 526);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(116, 23);
            this.btnExit.TabIndex = 33;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            // 
            // lblDashes1
            // 
            this.lblDashes1.AutoSize = true;
            this.lblDashes1.Location = new System.Drawing.Point(3, 85);
            this.lblDashes1.Name = "lblDashes1";
            this.lblDashes1.Size = new System.Drawing.Size(1063, 13);
            this.lblDashes1.TabIndex = 34;
            this.lblDashes1.Text = "________________________________________________________________________________________________________________________________________________________________________________";
            // 
            // lblDatePurchased
            // 
            this.lblDatePurchased.AutoSize = true;
            this.lblDatePurchased.Location = new System.Drawing.Point(12, 166);
            this.lblDatePurchased.Name = "lblDatePurchased";
            this.lblDatePurchased.Size = new System.Drawing.Size(79, 13);
            this.lblDatePurchased.TabIndex = 37;
            this.lblDatePurchased.Text = "Purchase date:";
            // 
            // lblSubscriptionValidTill
            // 
            this.lblSubscriptionValidTill.AutoSize = true;
            this.lblSubscriptionValidTill.Location = new System.Drawing.Point(12, 204);
            this.lblSubscriptionValidTill.Name = "lblSubscriptionValidTill";
            this.lblSubscriptionValidTill.Size = new System.Drawing.Size(105, 13);
            this.lblSubscriptionValidTill.TabIndex = 38;
            this.lblSubscriptionValidTill.Text = "Subscription valid till:";
            // 
            // txtDatePurchased
            // 
            this.txtDatePurchased.Location = new System.Drawing.Point(209, 163);
            this.txtDatePurchased.Name = "txtDatePurchased";
            this.txtDatePurchased.Size = new System.Drawing.Size(227, 20);
            this.txtDatePurchased.TabIndex = 39;
            // 
            // txtSubscriptionValidTill
            // 
            this.txtSubscriptionValidTill.Location = new System.Drawing.Point(209, 201);
            this.txtSubscriptionValidTill.Name = "txtSubscriptionValidTill";
            this.txtSubscriptionValidTill.Size = new System.Drawing.Size(227, 20);
            this.txtSubscriptionValidTill.TabIndex = 40;
            // 
            // txtReportNameValue
            // 
            this.txtReportNameValue.Location = new System.Drawing.Point(209, 62);
            this.txtReportNameValue.Name = "txtReportNameValue";
            this.txtReportNameValue.Size = new System.Drawing.Size(860, 20);
            this.txtReportNameValue.TabIndex = 5;
            // 
            // txtReportSettingPathValue
            // 
            this.txtReportSettingPathValue.Location = new System.Drawing.Point(209, 26);
            this.txtReportSettingPathValue.Name = "txtReportSettingPathValue";
            this.txtReportSettingPathValue.Size = new System.Drawing.Size(860, 20);
            this.txtReportSettingPathValue.TabIndex = 4;
            // 
            // lblReportNameLabel
            // 
            this.lblReportNameLabel.AutoSize = true;
            this.lblReportNameLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportNameLabel.ForeColor = System.Drawing.Color.Black;
            this.lblReportNameLabel.Location = new System.Drawing.Point(12, 62);
            this.lblReportNameLabel.Name = "lblReportNameLabel";
            this.lblReportNameLabel.Size = new System.Drawing.Size(172, 16);
            this.lblReportNameLabel.TabIndex = 2;
            this.lblReportNameLabel.Text = "Report Setting FileName :";
            // 
            // lblReportSettingPathLabel
            // 
            this.lblReportSettingPathLabel.AutoSize = true;
            this.lblReportSettingPathLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportSettingPathLabel.ForeColor = System.Drawing.Color.Black;
            this.lblReportSettingPathLabel.Location = new System.Drawing.Point(12, 26);
            this.lblReportSettingPathLabel.Name = "lblReportSettingPathLabel";
            this.lblReportSettingPathLabel.Size = new System.Drawing.Size(147, 16);
            this.lblReportSettingPathLabel.TabIndex = 0;
            this.lblReportSettingPathLabel.Text = "Report Setting Path :";
            // 
            // txtRemainingLicenseToActivate
            // 
            this.txtRemainingLicenseToActivate.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtRemainingLicenseToActivate.Location = new System.Drawing.Point(209, 537);
            this.txtRemainingLicenseToActivate.Name = "txtRemainingLicenseToActivate";
            this.txtRemainingLicenseToActivate.Size = new System.Drawing.Size(227, 20);
            this.txtRemainingLicenseToActivate.TabIndex = 36;
            this.txtRemainingLicenseToActivate.Visible = false;
            // 
            // lblNoSeats
            // 
            this.lblNoSeats.AutoSize = true;
            this.lblNoSeats.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNoSeats.Location = new System.Drawing.Point(12, 507);
            this.lblNoSeats.Name = "lblNoSeats";
            this.lblNoSeats.Size = new System.Drawing.Size(54, 13);
            this.lblNoSeats.TabIndex = 12;
            this.lblNoSeats.Text = "No Seats ";
            this.lblNoSeats.Visible = false;
            // 
            // lblRemainingLicenseToActivate
            // 
            this.lblRemainingLicenseToActivate.AutoSize = true;
            this.lblRemainingLicenseToActivate.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblRemainingLicenseToActivate.Location = new System.Drawing.Point(12, 544);
            this.lblRemainingLicenseToActivate.Name = "lblRemainingLicenseToActivate";
            this.lblRemainingLicenseToActivate.Size = new System.Drawing.Size(57, 13);
            this.lblRemainingLicenseToActivate.TabIndex = 35;
            this.lblRemainingLicenseToActivate.Text = "Remaining";
            this.lblRemainingLicenseToActivate.Visible = false;
            // 
            // txtNoSeats
            // 
            this.txtNoSeats.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtNoSeats.Location = new System.Drawing.Point(209, 500);
            this.txtNoSeats.Name = "txtNoSeats";
            this.txtNoSeats.Size = new System.Drawing.Size(227, 20);
            this.txtNoSeats.TabIndex = 11;
            this.txtNoSeats.Visible = false;
            // 
            // lblRemainingdaysToSubscribe
            // 
            this.lblRemainingdaysToSubscribe.AutoSize = true;
            this.lblRemainingdaysToSubscribe.Location = new System.Drawing.Point(434, 204);
            this.lblRemainingdaysToSubscribe.Name = "lblRemainingdaysToSubscribe";
            this.lblRemainingdaysToSubscribe.Size = new System.Drawing.Size(197, 13);
            this.lblRemainingdaysToSubscribe.TabIndex = 41;
            this.lblRemainingdaysToSubscribe.Text = "Remaining days of current maintenance:";
            // 
            // txtRemainingDaysToSubscribe
            // 
            this.txtRemainingDaysToSubscribe.BackColor = System.Drawing.Color.LimeGreen;
            this.txtRemainingDaysToSubscribe.Font = new System.Drawing.Font("Microsoft Sans Serif", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemainingDaysToSubscribe.ForeColor = System.Drawing.SystemColors.MenuText;
            this.txtRemainingDaysToSubscribe.Location = new System.Drawing.Point(630, 156);
            this.txtRemainingDaysToSubscribe.MaximumSize = new System.Drawing.Size(100, 100);
            this.txtRemainingDaysToSubscribe.Multiline = true;
            this.txtRemainingDaysToSubscribe.Name = "txtRemainingDaysToSubscribe";
            this.txtRemainingDaysToSubscribe.Size = new System.Drawing.Size(100, 65);
            this.txtRemainingDaysToSubscribe.TabIndex = 42;
            this.txtRemainingDaysToSubscribe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new System.Drawing.Point(446, 127);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(39, 13);
            this.lblEdition.TabIndex = 43;
            this.lblEdition.Text = "Edition";
            // 
            // txtEdition
            // 
            this.txtEdition.Location = new System.Drawing.Point(529, 120);
            this.txtEdition.Name = "txtEdition";
            this.txtEdition.Size = new System.Drawing.Size(224, 20);
            this.txtEdition.TabIndex = 44;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(831, 456);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(227, 20);
            this.txtCity.TabIndex = 46;
            this.txtCity.Visible = false;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(768, 460);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(24, 13);
            this.lblCity.TabIndex = 45;
            this.lblCity.Text = "City";
            this.lblCity.Visible = false;
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new System.Drawing.Point(529, 457);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(227, 20);
            this.txtProvince.TabIndex = 48;
            this.txtProvince.Visible = false;
            // 
            // lblProvince
            // 
            this.lblProvince.AutoSize = true;
            this.lblProvince.Location = new System.Drawing.Point(434, 464);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(89, 13);
            this.lblProvince.TabIndex = 47;
            this.lblProvince.Text = "State ( Province )";
            this.lblProvince.Visible = false;
            // 
            // AboutReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.ClientSize = new System.Drawing.Size(1081, 561);
            this.Controls.Add(this.txtProvince);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtEdition);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.txtRemainingDaysToSubscribe);
            this.Controls.Add(this.lblRemainingdaysToSubscribe);
            this.Controls.Add(this.txtSubscriptionValidTill);
            this.Controls.Add(this.txtDatePurchased);
            this.Controls.Add(this.lblSubscriptionValidTill);
            this.Controls.Add(this.lblDatePurchased);
            this.Controls.Add(this.txtRemainingLicenseToActivate);
            this.Controls.Add(this.lblRemainingLicenseToActivate);
            this.Controls.Add(this.lblDashes1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.lblMachineCode);
            this.Controls.Add(this.txtEmail1);
            this.Controls.Add(this.lblEmail1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.txtPostalCode);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblPostalCode);
            this.Controls.Add(this.lblDashes2);
            this.Controls.Add(this.txtTelephone1);
            this.Controls.Add(this.lbltelephone);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.lblRegisteredTo);
            this.Controls.Add(this.lblNoSeats);
            this.Controls.Add(this.txtNoSeats);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.btnCopyToClipboard);
            this.Controls.Add(this.txtVersionRelease);
            this.Controls.Add(this.LblVersionReleaseNumber);
            this.Controls.Add(this.txtReportNameValue);
            this.Controls.Add(this.txtReportSettingPathValue);
            this.Controls.Add(this.lblReportNameLabel);
            this.Controls.Add(this.lblReportSettingPathLabel);
            this.Name = "AboutReport";
            this.RightToLeftLayout = true;
            this.Text = "AboutReport";
            this.Load += new System.EventHandler(this.AboutReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CydeZo.Toolbox.LabelNew lblReportSettingPathLabel;
        private CydeZo.Toolbox.LabelNew lblReportNameLabel;
        private CydeZo.Toolbox.TextBoxNew txtReportSettingPathValue;
        private CydeZo.Toolbox.TextBoxNew txtReportNameValue;
        private System.Windows.Forms.Label LblVersionReleaseNumber;
        private System.Windows.Forms.TextBox txtVersionRelease;
        private System.Windows.Forms.Button btnCopyToClipboard;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblRegisteredTo;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lbltelephone;
        private System.Windows.Forms.TextBox txtTelephone1;
        private System.Windows.Forms.Label lblDashes2;
        private System.Windows.Forms.Label lblPostalCode;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtPostalCode;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblEmail1;
        private System.Windows.Forms.TextBox txtEmail1;
        private System.Windows.Forms.Label lblMachineCode;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblDashes1;
        private System.Windows.Forms.Label lblDatePurchased;
        private System.Windows.Forms.Label lblSubscriptionValidTill;
        private System.Windows.Forms.TextBox txtDatePurchased;
        private System.Windows.Forms.TextBox txtSubscriptionValidTill;
        private System.Windows.Forms.TextBox txtRemainingLicenseToActivate;
        private System.Windows.Forms.Label lblNoSeats;
        private System.Windows.Forms.Label lblRemainingLicenseToActivate;
        private System.Windows.Forms.TextBox txtNoSeats;
        private System.Windows.Forms.Label lblRemainingdaysToSubscribe;
        private System.Windows.Forms.TextBox txtRemainingDaysToSubscribe;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.TextBox txtEdition;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label lblProvince;
    }
}

/*
 * Shows the report settings paths, the running assembly's version and, when license checking is
 * on, details read from a CryptoLicensing license. The constructor fills the report path boxes
 * from GnrlVars. The Load handler then sets the version and either loads a license to fill the
 * edition, the user-data fields and a colour-coded days-remaining box, or hides the license
 * controls through HideLabels. A second license file, if present, adds seat and
 * remaining-activation counts. The copy button reads whatever the text boxes hold at click time,
 * so what it copies depends on what Load filled in.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using LogicNP.CryptoLicensing;
using CydeZo.Toolbox;
using Microsoft.Win32;
using Reflection = System.Reflection;
namespace CydeZo.Forms
{
     public partial class AboutReport : Form
     {
         /// <summary>
         /// Builds the form and sets the report path rows before Load runs.
         /// </summary>
         public AboutReport()
         {
             // Must run first, because every control touched below is created inside
             // InitializeComponent.
             InitializeComponent();
             // These captions replace the designer text of the three labels at runtime.
             lblReportNameLabel.Text = "نام فایل تنظیمات گزارش  :";
             lblReportSettingPathLabel.Text = "مسیر فایل تنظیمات گزارش :";
             LblVersionReleaseNumber.Text = "شماره ورژن :";
             // The name box gets the combined path-and-file-name value, while the path box gets
             // the folder path alone.
             txtReportNameValue.Text = GnrlVars.strReportSettingPathAndFileName;
             txtReportSettingPathValue.Text = GnrlVars.strReportSettingFullPathOnly;
         }

         /// <summary>
         /// Hides every license-related label, text box and divider, leaving the report path and
         /// name rows and the two buttons. The Load handler calls it when license checking is off
         /// and when the build flag check fails.
         /// </summary>
         private void HideLabels()
         {
             LblVersionReleaseNumber.Visible = false;
             lblEdition.Visible = false;
             lblCompany.Visible = false;
             lblName.Visible = false;
             lblAddress1.Visible = false;
             lblPostalCode.Visible = false;
             lblCountry.Visible = false;
             lblCity.Visible = false;
             lblProvince.Visible = false;
             lblEmail1.Visible = false;
             lbltelephone.Visible = false;
             lblMachineCode.Visible = false;
             lblRegisteredTo.Visible = false;
             lblNoSeats.Visible = false;
             lblRemainingLicenseToActivate.Visible = false;
             lblDatePurchased.Visible = false;
             lblSubscriptionValidTill.Visible = false;
             lblRemainingdaysToSubscribe.Visible = false;

             lblDashes1.Visible = false;
             lblDashes2.Visible = false;
             
             txtVersionRelease.Visible = false;
             txtEdition.Visible = false;
             txtCompany.Visible = false;
             txtName.Visible = false;
             txtAddress1.Visible = false;
             txtPostalCode.Visible = false;
             txtCountry.Visible = false;
             txtCity.Visible = false;
             txtProvince.Visible = false;

             txtEmail1.Visible = false;
             txtTelephone1.Visible = false;
             txtMachineCode.Visible = false;
             txtNoSeats.Visible = false;
             txtRemainingLicenseToActivate.Visible = false;
             txtSubscriptionValidTill.Visible = false;
             txtRemainingDaysToSubscribe.Visible = false;
             txtDatePurchased.Visible = false;
         }

         private void AboutReport_Load(object sender, EventArgs e)
         {
             Reflection.Assembly assem = Reflection.Assembly.GetExecutingAssembly();
             Reflection.AssemblyName assemName = assem.GetName();
             Version ver = assemName.Version;
             txtVersionRelease.Text = ver.ToString();
             // The license branch only runs when GnrlVars.blnCheckLicense is set.
             if (GnrlVars.blnCheckLicense)
             {
                 var lic = new CryptoLicense();
                 // A license is loaded only when IsRunningCompilingFromVisualStudio is true;
                 // otherwise HideLabels runs.
                 if (GnrlVars.IsRunningCompilingFromVisualStudio)
                 {
                     lic.ValidationKey = GnrlVars.CryptoLicenseValidationKey;
                     if (GnrlVars.blnCryptoLicenseSaveToRegistry)
                         lic.StorageMode = LicenseStorageMode.ToRegistry;
                     else lic.StorageMode = LicenseStorageMode.ToFile;
                     lic.FileStoragePath = GnrlVars.CryptoLicenseFileName;
                     lic.LicenseServiceURL = GnrlVars.CryptoLicenseServiceURL;
                     // If Load fails, the license object is disposed and an exception is thrown
                     // out of the Load handler, so none of the fields below are filled.
                     if (!lic.Load())
                     {
                         lic.Dispose();
                         throw new Exception("License not found");
                     }

                     // After the machine code, features 0, 1 and 2 are tested in that order, and
                     // the first one present names the edition. A license with features 0 and 2
                     // shows "Standard", and one with none leaves the edition box empty.
                     txtMachineCode.Text = lic.GetLocalMachineCodeAsString();
                     // Check which features are present in the registered edition
                     if (lic.IsFeaturePresentEx(0))
                         txtEdition.Text = "Standard";
                     else if (lic.IsFeaturePresentEx(1))
                         txtEdition.Text = "Professional";
                     else if (lic.IsFeaturePresentEx(2))
                         txtEdition.Text = "Enterprise";
                    // Get user data
                     if (lic.HasUserData)
                     {
                         String userData = lic.UserData;
                         // Each field is looked up by a name held in GnrlVars, with "#" passed as
                         // the second argument to GetUserDataFieldValue.
                         txtName.Text = lic.GetUserDataFieldValue(GnrlVars.RegisteredName, "#");
                         txtCompany.Text = lic.GetUserDataFieldValue(GnrlVars.CompanyName, "#");
                         txtEmail1.Text = lic.GetUserDataFieldValue(GnrlVars.Email, "#");
                         txtDatePurchased.Text = lic.GetUserDataFieldValue(GnrlVars.PurchaseDate, "#");
                         txtSubscriptionValidTill.Text = lic.GetUserDataFieldValue(GnrlVars.SubscriptionvalidTill, "#");
                         txtCountry.Text = lic.GetUserDataFieldValue(GnrlVars.City, "#");
                         txtProvince.Text = lic.GetUserDataFieldValue(GnrlVars.Province, "#");
                         txtCity.Text = lic.GetUserDataFieldValue(GnrlVars.City, "#");
                         txtAddress1.Text = lic.GetUserDataFieldValue(GnrlVars.Address, "#");
                         txtPostalCode.Text = lic.GetUserDataFieldValue(GnrlVars.PostalCode, "#");
                         txtTelephone1.Text = lic.GetUserDataFieldValue(GnrlVars.Telephone, "#");


                         // Expiry defaults to now, so an empty valid-till value gives 0 remaining
                         // days. A non-empty value is parsed with Convert.ToDateTime in the
                         // current culture, and text that does not parse throws FormatException.
                         DateTime ExpiryDate = DateTime.Now;
                         if (txtSubscriptionValidTill.Text != "")
                             ExpiryDate = Convert.ToDateTime(txtSubscriptionValidTill.Text);
                         TimeSpan ts = ExpiryDate - DateTime.Now;
                         // TimeSpan.Days truncates toward zero, so 10.9 days gives 10 and minus
                         // 0.5 days gives 0.
                         int remdays = ts.Days;
                         txtRemainingDaysToSubscribe.Text = remdays.ToString();
                         // There are three bands. 1 to 31 days turns the box crimson with white
                         // text, 0 or fewer turns it black, and above 31 it keeps the designer's
                         // lime green. For example, 15 is crimson, 0 is black and 40 is green.
                         if (remdays <= 31)
                         {
                             if (remdays >= 1)
                             {
                                 txtRemainingDaysToSubscribe.BackColor = Color.Crimson;
                                 txtRemainingDaysToSubscribe.ForeColor = Color.White;
                                 // The new font is built from the current one, so it keeps the
                                 // 33-point face and only adds bold.
                                 txtRemainingDaysToSubscribe.Font = new Font(txtRemainingDaysToSubscribe.Font, FontStyle.Bold);
                             }
                             else
                             {
                                 txtRemainingDaysToSubscribe.BackColor = Color.Black;
                                 txtRemainingDaysToSubscribe.ForeColor = Color.White;
                                 txtRemainingDaysToSubscribe.Font = new Font(txtRemainingDaysToSubscribe.Font, FontStyle.Bold);
                             }
                         }

                         // For an evaluation license, the days box shows RemainingUsageDays
                         // instead, and the purchase and valid-till boxes are cleared. The colours
                         // chosen above from the valid-till date stay as they are.
                         if (lic.IsEvaluationLicense())
                         {
                             this.BackColor = Color.LightGreen;
                             txtRemainingDaysToSubscribe.Text = lic.RemainingUsageDays.ToString();
                             txtSubscriptionValidTill.Text = "";
                             txtDatePurchased.Text = "";
                         }
                    }
                 }
                 else
                 {
                     HideLabels();
                 }
                // This is reached on both inner paths that do not throw, so the first license
                // object is released before the second is created.
                lic.Dispose();

                #region Original CryptoLicense for DesignMode
                // The seat block needs both the file to exist and the same build flag as above.
                if (File.Exists(GnrlVars.OriginalDesignModeCryptoLicenseFileName) && GnrlVars.IsRunningCompilingFromVisualStudio)
                {
                    var seldarenbasic = new CryptoLicense();
                    seldarenbasic.FileStoragePath = GnrlVars.OriginalDesignModeCryptoLicenseFileName;
                    if (GnrlVars.blnCryptoLicenseSaveToRegistry)
                        seldarenbasic.StorageMode = LicenseStorageMode.ToRegistry;
                    else seldarenbasic.StorageMode = LicenseStorageMode.ToFile;
                    seldarenbasic.ValidationKey = GnrlVars.CryptoLicenseValidationKey;
                    seldarenbasic.LicenseServiceURL = GnrlVars.CryptoLicenseServiceURL;
                    if (!seldarenbasic.Load())
                    {
                        seldarenbasic.Dispose();
                        throw new Exception("License not found");
                    }
                    // The four seat controls are made visible here, because the designer and
                    // HideLabels leave them hidden.
                    lblNoSeats.Visible = true;
                    lblRemainingLicenseToActivate.Visible = true;
                    txtNoSeats.Visible = true;
                    txtRemainingLicenseToActivate.Visible = true;
                    txtNoSeats.Text = seldarenbasic.MaxActivations.ToString();
                    // This shows the remaining activations as reported by the library for the
                    // loaded license, next to the MaxActivations total.
                    int remactiv = seldarenbasic.GetRemainingActivationCount();
                    txtRemainingLicenseToActivate.Text = remactiv.ToString();

                    seldarenbasic.Dispose();
                }
                #endregion
            }//If Check License
             else HideLabels();


             // This repeats the designer setting. In WinForms it only mirrors the layout when
             // RightToLeft is also Yes.
             RightToLeftLayout = true;
         }

         /// <summary>
         /// With the build flag set, this copies version, report, license and contact details;
         /// otherwise it copies only the version and report name.
         /// </summary>
         private void btnCopyToClipboard_Click(object sender, EventArgs e)
         {
             if (GnrlVars.IsRunningCompilingFromVisualStudio)
             {
                 string clipboardmsg = @"Version     : " + txtVersionRelease.Text + Environment.NewLine +
                                   @"Report Name : " + txtReportNameValue.Text + Environment.NewLine +
                                   @"Machine code: " + txtMachineCode.Text + Environment.NewLine +
                                   @"Date purchased: " + txtDatePurchased.Text + Environment.NewLine +
                                   @"Subscription Valid till: " + txtSubscriptionValidTill.Text + Environment.NewLine +
                                   @"============================================================================" + Environment.NewLine +
                                   @"Company     : " + txtCompany.Text + Environment.NewLine +
                                   @"Name        : " + txtName.Text + Environment.NewLine +
                                   @"Email       : " + txtEmail1.Text + Environment.NewLine +
                                   @"Telephone   : " + txtTelephone1.Text + Environment.NewLine +
                                   @"Address1    : " + txtAddress1.Text + Environment.NewLine +
                                   @"Postal code : " + txtPostalCode.Text + Environment.NewLine +
                                   @"Country     : " + txtCountry.Text + Environment.NewLine +
                                   @"Province    : " + txtProvince.Text + Environment.NewLine +
                                   @"City        : " + txtCity.Text;
                 // Clipboard.SetText needs an STA thread. The message is never empty here, because
                 // its labels are always present.
                 Clipboard.SetText(clipboardmsg);
             }
             else
             {
                 // The short form skips the license boxes, which may be hidden or empty in this
                 // case.
                 string clipboardmsg = @"Version     : " + txtVersionRelease.Text + Environment.NewLine +
                                   @"Report Name : " + txtReportNameValue.Text;
                 Clipboard.SetText(clipboardmsg);
             }
         }
     }
}

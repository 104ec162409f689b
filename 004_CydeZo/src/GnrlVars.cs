using System;
using System.Diagnostics;
using System.IO;
using LogicNP.CryptoLicensing;

namespace CydeZo
{
    /// <summary>
    /// Settings and run state shared by the designer, the printer and the forms. The licence is
    /// loaded once; IsLicValid1 and IsLicValid2 follow its validity, and nothing else sets them.
    /// </summary>
    internal static class GnrlVars
    {
        #region Licence settings

        public static bool blnCheckLicense = true;
        public static bool blnCryptoLicenseSaveToRegistry = false;
        public static string CryptoLicenseValidationKey = "";
        /// <summary>
        /// Read only for file storage, which the static constructor picks while
        /// blnCryptoLicenseSaveToRegistry is false; the folder is shared by all users of the
        /// machine.
        /// </summary>
        public static string CryptoLicenseFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "cydeZo", "CydeZo.lic");
        public static string OriginalDesignModeCryptoLicenseFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "cydeZo", "CydeZoDesign.lic");
        public static string CryptoLicenseServiceURL = "http://www.reportdesigner.example/LicenseService";
        /// <summary>
        /// True when the hosting process is Visual Studio; evaluated once, when the type loads.
        /// </summary>
        public static bool IsRunningCompilingFromVisualStudio = Process.GetCurrentProcess().ProcessName == "devenv";

        // Field names of the licence's user data.
        public static string RegisteredName = "Name";
        public static string CompanyName = "Company";
        public static string Email = "Email";
        public static string PurchaseDate = "PurchaseDate";
        public static string SubscriptionvalidTill = "SubscriptionValidTill";
        public static string City = "City";
        public static string Province = "Province";
        public static string Address = "Address";
        public static string PostalCode = "PostalCode";
        public static string Telephone = "Telephone";

        public static CustomCryptoLicense GlobalLicense;
        public static bool IsLicValid1, IsLicValid2, IsLicValid3, IsLicValid4, IsLicValid5;

        /// <summary>
        /// Runs after every static field initializer above, so the licence settings it reads
        /// already hold their values. An exception here makes every later use of GnrlVars throw
        /// TypeInitializationException.
        /// </summary>
        static GnrlVars()
        {
            GlobalLicense = new CustomCryptoLicense();
            GlobalLicense.ValidationKey = CryptoLicenseValidationKey;
            // Fixed at load; changing the storage flag afterwards has no effect on GlobalLicense.
            GlobalLicense.StorageMode = blnCryptoLicenseSaveToRegistry ? LicenseStorageMode.ToRegistry : LicenseStorageMode.ToFile;
            GlobalLicense.FileStoragePath = CryptoLicenseFileName;
            GlobalLicense.LicenseServiceURL = CryptoLicenseServiceURL;
            // When Load fails, Status is not consulted and both flags are false.
            IsLicValid1 = GlobalLicense.Load() && GlobalLicense.Status == LicenseStatus.Valid;
            IsLicValid2 = IsLicValid1;
        }

        #endregion

        #region Report folders and files

        public static string strCorporationDirectory = "Corporation";
        public static string strRoleDirectory = "Role";
        /// <summary>
        /// Taken once, when the type loads.
        /// </summary>
        public static string strUserDirectory = Environment.UserName;
        public static string strReportSettingFullPathOnly = "";
        public static string strReportSettingPathAndFileName = "";
        public static string strReportTempFilesFullPath = "";

        #endregion

        #region Run state

        public static Enums.EnmButtonModeType ButtonModeDeveloperSide = Enums.EnmButtonModeType.DesignAndPreview;
        public static Enums.EnmImageFormatType ExportImageFormat = Enums.EnmImageFormatType.Jpg;
        public static Enums.EnmReasonToCallPreview ReasonToCallPreview = Enums.EnmReasonToCallPreview.Preview;
        public static bool blnReportGenerationCanceledByUser;
        public static int intResolutionMultiplier = 1;
        public static int intFirstPrintableGridIndex, intLastPrintableGridIndex, intNumberOfPrintableGrids, intMaxNumberOfGrids;
        // At least 1: it divides in the preview and sets the width of the wide page image.
        public static int intMaxSerieOfPages = 1;
        public static int intCurrentSerieNumber, intCurrentPageLineNumber, intMaxPageLines;

        #endregion
    }
}

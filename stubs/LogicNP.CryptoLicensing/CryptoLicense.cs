// Stand-in for LogicNP.CryptoLicensing, a commercial licensing library that no registry serves.
// It holds only the members CydeZo calls. It never loads or validates a licence, whatever its input:
// Load answers false, Status is never Valid, IsEvaluationLicense and ShowEvaluationInfoDialog answer
// false, and it makes no key. The machine code is computed from this machine.
using System;
using System.Security.Cryptography;
using System.Text;
using LogicNP.CryptoLicensingWithSource;

namespace LogicNP.CryptoLicensing
{
    public enum LicenseStorageMode
    {
        ToRegistry,
        ToFile
    }

    public enum LicenseStatus
    {
        Valid,
        NotValidated,
        InValid
    }

    public class CryptoLicense : IDisposable
    {
        private byte[] _machineCode = new byte[0];

        public string ValidationKey { get; set; }
        public LicenseStorageMode StorageMode { get; set; }
        public string FileStoragePath { get; set; }
        public string LicenseServiceURL { get; set; }
        public string LicenseCode { get; set; }

        /// <summary>
        /// No licence is ever validated here.
        /// </summary>
        public LicenseStatus Status
        {
            get { return LicenseStatus.NotValidated; }
        }

        /// <summary>
        /// The machine code held in a loaded licence; none is ever loaded.
        /// </summary>
        protected byte[] MachineCode
        {
            get { return _machineCode; }
        }

        public bool HasUserData
        {
            get { return false; }
        }

        public string UserData
        {
            get { return ""; }
        }

        public int RemainingUsageDays
        {
            get { return 0; }
        }

        public int MaxActivations
        {
            get { return 0; }
        }

        public bool Load()
        {
            return false;
        }

        public void Save()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A hash of this machine's name, user domain, processor count and operating system.
        /// </summary>
        public virtual byte[] GetLocalMachineCode()
        {
            string machine = Environment.MachineName + "|" + Environment.UserDomainName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion;
            using (SHA1 sha = SHA1.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(machine));
            }
        }

        public string GetLocalMachineCodeAsString()
        {
            return Convert.ToBase64String(GetLocalMachineCode());
        }

        public virtual bool IsMachineCodeValid()
        {
            return MachineCode.Length > 0 && Convert.ToBase64String(MachineCode) == GetLocalMachineCodeAsString();
        }

        public bool IsFeaturePresentEx(int feature)
        {
            return false;
        }

        public string GetUserDataFieldValue(string field, string separator)
        {
            return "";
        }

        public bool IsEvaluationLicense()
        {
            return false;
        }

        public int GetRemainingActivationCount()
        {
            return 0;
        }

        public bool ShowEvaluationInfoDialog(string productName, string purchaseUrl)
        {
            return false;
        }

        public bool ShowEvaluationInfoDialog(string productName, string purchaseUrl, EvaluationDialogPane pane)
        {
            return false;
        }
    }
}

using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace oneXCOutlookIntegrator.Utils
{
    /// <summary>
    /// Where the add-in keeps its data and logs, the installed softphone's version, and the forms of a
    /// phone number that the contact index stores and looks up.
    /// </summary>
    public static class Utility
    {
        private const string SOFTPHONE_SETTINGS_KEY = @"SOFTWARE\Galdevia\Galdevia pelriNex Communicator\Settings";
        private const string DATA_DIRECTORY = "Outlook Integrator";
        private const string LOG_DIRECTORY = "Log Files";
        private const string LOG_BACKUP_DIRECTORY = "Backup";

        public static string GetDataDirectoryPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galdevia", DATA_DIRECTORY);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string GetLogDirectoryPath()
        {
            return Path.Combine(GetDataDirectoryPath(), LOG_DIRECTORY);
        }

        public static string GetLogBackupDirectory()
        {
            return Path.Combine(GetLogDirectoryPath(), LOG_BACKUP_DIRECTORY);
        }

        /// <summary>
        /// The softphone's ProductVersion from its machine settings, "0.0.0.0" when it is not installed.
        /// </summary>
        public static string GetPelriNexCommVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SOFTPHONE_SETTINGS_KEY))
            {
                object version = key == null ? null : key.GetValue("ProductVersion");
                return version == null ? "0.0.0.0" : version.ToString();
            }
        }

        /// <summary>
        /// The digits of a number or caller id, whatever its notation: "sip:+44 (20) 7946-0123@host"
        /// gives "442079460123".
        /// </summary>
        public static string FormatNumber(string sNumber)
        {
            StringBuilder digits = new StringBuilder();
            if (sNumber != null)
            {
                int nAt = sNumber.IndexOf('@');
                foreach (char c in nAt < 0 ? sNumber : sNumber.Substring(0, nAt))
                {
                    if (c >= '0' && c <= '9')
                        digits.Append(c);
                }
            }
            return digits.ToString();
        }

        /// <summary>
        /// The last Config.MinDigitsToMatch digits of a formatted number: the key its contacts are
        /// indexed under.
        /// </summary>
        public static string StripToMinimumDigits(string sNumber)
        {
            int nDigits = Config.MinDigitsToMatch;
            if (sNumber.Length <= nDigits)
                return sNumber;
            return sNumber.Substring(sNumber.Length - nDigits);
        }
    }
}

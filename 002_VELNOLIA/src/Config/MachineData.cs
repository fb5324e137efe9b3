/*
 * Reads installer-written settings from one fixed registry key path through
 * Utils.GetLocalMachineRegistryValue and exposes each named value as a typed static property with
 * a built-in default. Every getter calls one of three private readers. All three readers use the
 * same key path and the same rule: use the stored value when the lookup returns non-null,
 * otherwise use the default. Nothing is cached, so each property access does a fresh registry
 * read. GetTextDump collects a subset of these properties into a readable multi-line report.
 */
using System;

namespace VELNOLIA.Config
{
    /// <summary>
    /// Responsible for accessing the registry items provided by the installer (MSI) 
    /// </summary>
    public static class MachineData
    {
        #region Machine Data Members

        /// <summary>
        /// Did we install the Video Module
        /// </summary>
        public static bool VideoInstalled
        {
            // Flag properties like this one are false both when the value is absent and when it is
            // stored as zero or a negative number; see GetMachineSettingBool.
            get { return GetMachineSettingBool("VideoInstalled", false); }
        }

        /// <summary>
        /// Gets the value 'EnableOutlookIntegrator' from the MSI registry path 
        /// </summary>
        public static bool EnableOutlookIntegrator
        {
            get { return GetMachineSettingBool("EnableOutlookIntegrator", false); }
        }
        public static bool EnableWebDialIE
        {
            get { return GetMachineSettingBool("EnableWebDialIE", false); }
        }
        public static bool EnableWebDialFF
        {
            get { return GetMachineSettingBool("EnableWebDialFF", false); }
        }
        public static string InstallPath
        {
            get { return GetMachineSettingString("InstallPath", ""); }
        }
        public static string DataPathExtension
        {
            // The default is a relative two-level folder fragment, not a full path, and is
            // returned as-is when no DataPathExtension value is stored.
            get { return GetMachineSettingString("DataPathExtension", @"Galdevia\Galdevia pelriNex Communicator"); }
        }
        public static string LogPathExtension
        {
            get { return GetMachineSettingString("LogPathExtension", @"Log Files"); }
        }
        public static string LogPathBackupExtension
        {
            get { return GetMachineSettingString("LogPathBackupExtension", @"Backup"); }
        }
        public static string ProductVersion
        {
            get { return GetMachineSettingString("ProductVersion", @"0.0.0.0"); }
        }        
        public static bool EnableVideoDebug
        {
            get { return GetMachineSettingBool(@"EnableVideoDebug", false); }
        }
        public static bool ShowAVCIcon
        {
            get { return GetMachineSettingBool(@"ShowAVCIcon", false); }
        }

        public static bool UseDefaultVideoRendererNear
        {
            get { return GetMachineSettingBool(@"UseDefaultVideoRendererNear", false); }
        }




        /// <summary>
        /// Gets a string value from the Application Machine Managed Data
        /// </summary>
        /// <param name="value">The name of the value</param>
        /// <param name="defaultData">If the value doesnt exist</param>
        private static string GetMachineSettingString(string value, string defaultData)
        {
            // Starts from the caller's default and replaces it only when the lookup returns a
            // non-null object. Any stored type goes through ToString, so a stored number 5 comes
            // back as "5".
            string data = defaultData;
            object tempData = Utils.Utils.GetLocalMachineRegistryValue(@"SOFTWARE\Galdevia\Galdevia pelriNex Communicator\Settings", value);
            if (tempData != null)
            {
                data = tempData.ToString();
            }
            return data;
        }

        /// <summary>
        /// Gets a integer value from the Application Machine Managed Data
        /// </summary>
        /// <param name="value">The name of the value</param>
        /// <param name="defaultData">If the value doesnt exist</param>
        private static int GetMachineSettingInt(string value, int defaultData)
        {
            int data = defaultData;
            object tempData = Utils.Utils.GetLocalMachineRegistryValue(@"SOFTWARE\Galdevia\Galdevia pelriNex Communicator\Settings", value);
            if (tempData != null)
            {
                // This is an unboxing cast, so the stored object must be a boxed int; any other
                // type throws InvalidCastException rather than falling back to the default.
                data = (int)tempData;
            }
            return data;
        }

        private static bool GetMachineSettingBool(string value, bool defaultData)
        {
            bool data = defaultData;
            object tempData = Utils.Utils.GetLocalMachineRegistryValue(@"SOFTWARE\Galdevia\Galdevia pelriNex Communicator\Settings", value);
            if (tempData != null)
            {
                // Any positive stored number counts as true: 1 or 7 give true, while 0 and -1 give
                // false. A non-int value throws InvalidCastException from the cast.
                data = ((int)tempData > 0) ? true : false;
            }
            return data;
        }

        #endregion //Machine Data Members

        #region Assistants

        /// <summary>
        /// Returns a string of all MachineData values
        /// </summary>
        /// <returns></returns>
        public static string GetTextDump()
        {
            // Each property read below hits the registry again. VideoInstalled, EnableVideoDebug,
            // ShowAVCIcon and UseDefaultVideoRendererNear are left out of the report.
            string s = "";

            s += string.Format("Product Data...{0}{1}", Environment.NewLine, Environment.NewLine);
            s += string.Format("\t ProductVersion\t\t[{0}]{1}", ProductVersion, Environment.NewLine);
            s += string.Format("\t InstallPath\t\t[{0}]{1}", InstallPath, Environment.NewLine);
            s += string.Format("\t DataPathExtension\t[{0}]{1}", DataPathExtension, Environment.NewLine);
            s += string.Format("\t LogPathExtension\t[{0}]{1}", LogPathExtension, Environment.NewLine);
            s += string.Format("\t LogPathBackupExtension\t[{0}]{1}", LogPathBackupExtension, Environment.NewLine);
            s += string.Format("\t EnableOutlookIntegrator[{0}]{1}", EnableOutlookIntegrator, Environment.NewLine);
            s += string.Format("\t EnableWebDialIE\t[{0}]{1}", EnableWebDialIE, Environment.NewLine);
            s += string.Format("\t EnableWebDialFF\t[{0}]{1}", EnableWebDialFF, Environment.NewLine);
            return s;
        }

        #endregion //Assistants
    }
}

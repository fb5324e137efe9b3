/*
 * Offers read-only, machine-wide product settings as static properties, each backed by one named
 * value under a fixed settings key read through the local-machine registry helper. Nothing is
 * cached, so every property access reads the registry again, and each property has its own
 * fallback for when the value is missing. Flags are stored as numbers and converted to bool, while
 * strings are taken as they come. GetTextDump formats a subset of these values for diagnostics.
 */
using System;
using System.Windows.Forms;

using AVC.Utils;

namespace VELNOLIA.Config
{
	public static class MachineData
	{
		/// <summary>
		/// This is a relative key path, and it is combined with the local-machine root by the
		/// helper.
		/// </summary>
		private const string LOCAL_MACHINE_SETTINGS_KEY = @"SOFTWARE\Galdevia\Galdevia pelriNex Communicator\Settings";

		// VideoInstalled
		static public bool VideoInstalled
		{
			get { return GetMachineSettingBool("VideoInstalled", false); }
		}

		// EnableOutlookIntegrator
		static public bool EnableOutlookIntegrator
		{
			get { return GetMachineSettingBool("EnableOutlookIntegrator", false); }
		}

		static public bool EnableWebDialIE
		{
			get { return GetMachineSettingBool("EnableWebDialIE", false); }
		}

		static public bool EnableWebDialFF
		{
			get
			{
				return GetMachineSettingBool("EnableWebDialFF", false);
			}
		}

		//
		// InstallPath
		//
		static public string InstallPath
		{
			get { return GetMachineSettingString("InstallPath",""); }
		}

		//
		// DataPathExtension
		//
		static public string DataPathExtension
		{
			get { return GetMachineSettingString("DataPathExtension", @"Galdevia\Galdevia pelriNex Communicator"); }
		}

		//
		// LogPathExtension
		//
		static public string LogPathExtension
		{
			get { return GetMachineSettingString("LogPathExtension", "Log Files"); }
		}

		//
		// LogPathBackupExtension
		//
		static public string LogPathBackupExtension
		{
			get { return GetMachineSettingString("LogPathBackupExtension", "Backup"); }
		}

		//
		// ProductVersion
		//
		static public string ProductVersion
		{
			get { return GetMachineSettingString("ProductVersion", "0.0.0.0"); }
		}
		
		//
		// EnableVideoDebug
		//
		static public bool EnableVideoDebug
		{
			get { return GetMachineSettingBool("EnableVideoDebug", false); }
		}

		//
		// ShowAVCIcon
		//
		static public bool ShowAVCIcon
		{
			get { return GetMachineSettingBool("ShowAVCIcon", false); }
		}

        /// <summary>
        // UseDefaultVideoRendererNear
        /// </summary>
        static public bool UseDefaultVideoRendererNear
        {
            get { return GetMachineSettingBool("UseDefaultVideoRendererNear", false); }
        }
		

		//
		// Private Methods
		//

		static private string GetMachineSettingString ( string value, string defaultData )
		{
			// The caller's default is returned whenever the helper gives back null for a missing
			// value.
			string returnValue = defaultData;

			Object readValue = Utils.Utils.GetLocalMachineRegistryValue ( LOCAL_MACHINE_SETTINGS_KEY , value );
			if ( readValue != null )
			{
				// ToString accepts any stored type, so a DWORD value comes back as its decimal
				// text.
				returnValue = readValue.ToString();
			}

			return returnValue;
		}


		static private int GetMachineSettingInt(string value, int defaultData)
		{
			int returnValue = defaultData;

			Object readValue = Utils.Utils.GetLocalMachineRegistryValue(LOCAL_MACHINE_SETTINGS_KEY, value);
			if (readValue != null)
			{
				// The unboxing cast only succeeds for a value stored as a 32-bit integer; any
				// other type throws to the caller.
				returnValue = (int) readValue;
			}

			return returnValue;
		}
	

		static private bool GetMachineSettingBool(string value, bool defaultData)
		{
			bool returnValue = defaultData;

			Object readValue = Utils.Utils.GetLocalMachineRegistryValue ( LOCAL_MACHINE_SETTINGS_KEY , value );
			if ( readValue != null )
			{
				// Any positive number counts as true: 1 gives true, while 0 or a negative value
				// gives false. A value stored as a string throws here, and nothing in this class
				// catches it.
				returnValue = ((int) readValue > 0 ? true : false );
			}

			return returnValue;
		}

		/// <summary>
		/// Create a text dump of the machine config data
		/// </summary>
		static public string GetTextDump ( )
		{
			// The dump includes the version, the four path values and three integration flags.
			// VideoInstalled, EnableVideoDebug, ShowAVCIcon and UseDefaultVideoRendererNear are
			// left out.
			string returnDump = "";

			// The heading is followed by a blank line before the indented entries.
			returnDump += String.Format ( "Product Data...{0}{1}", Environment.NewLine, Environment.NewLine );
			returnDump += String.Format ( "\t ProductVersion\t\t[{0}]{1}", ProductVersion, Environment.NewLine );
			returnDump += String.Format ( "\t InstallPath\t\t[{0}]{1}", InstallPath, Environment.NewLine );
			returnDump += String.Format ( "\t DataPathExtension\t[{0}]{1}", DataPathExtension, Environment.NewLine );
			returnDump += String.Format ( "\t LogPathExtension\t[{0}]{1}", LogPathExtension, Environment.NewLine );
			returnDump += String.Format ( "\t LogPathBackupExtension\t[{0}]{1}", LogPathBackupExtension, Environment.NewLine );

			returnDump += String.Format ( "\t EnableOutlookIntegrator[{0}]{1}", EnableOutlookIntegrator, Environment.NewLine );
			returnDump += String.Format ( "\t EnableWebDialIE\t[{0}]{1}", EnableWebDialIE, Environment.NewLine );
			returnDump += String.Format ( "\t EnableWebDialFF\t[{0}]{1}", EnableWebDialFF, Environment.NewLine );
			return returnDump;
		}

	}
}

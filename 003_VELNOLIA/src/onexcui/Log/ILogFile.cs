using System;

namespace onexcui.Log
{
	/// <summary>
	/// Log levels
	/// </summary>
	public enum LEVEL
	{
		EMERGENCY = 0,	// required by syslog	0: System is unusable
		ALERT,			// required by syslog	1: Action must be taen immediately
		CRITICAL,		// required by syslog	2: Critical conditions
		ERROR,			// required by syslog	3: Error conditions
		WARNING,		// required by syslog	4: Warning conditions
		NOTICE,			// required by syslog	5: Normal but significant conditions
		DEBUG,			// required by syslog	6: Informational Information
		DEBUGH			// required by syslog	7: Debug Messages
	}

	public enum etLogWriteStyle : int
	{
		AppendToFile = 0,				// Append to the current file
		OverwritePreviousFile = 1,		// Start a new file but overwrite all old previous logs				(Default Windows behavior)
		BackupOldStartNewFile = 2,		// Start a new file and rename the old one to append a date			(Default UNIX behavior)
	}

	/// <summary>
	/// ILogFile Interface
	/// </summary>
	public interface ILogFile
	{
		//
		// Public Properties of Logging
		//
		string FilePath { get; set; }
		string FilePrefix { get; set; }
		string FileSuffix { get; set; }

		string BackupPath { get; set; }
		string BackupNameSuffix { get; set; }


		long FileSizeLimit { get; set; }
		bool UseLogRolling { get; set; }
		int LogRollMaximumFiles { get; set; }

        // Note: This MUST be Append(0) as the default, for the AVC.
		etLogWriteStyle WriteStyle { get; set; }


		string ComponentTitle { get; set; }
		string UserName { get; set; }

		// header logging
		bool IsHeaderLogged { get; set; }			

		// seqeunce number logged
		bool IsSequenceNumberLogged { get; set; }	

		// thread Id logged
		bool IsThreadIdLogged { get; set; }			

		// calling method name
		bool IsCallingMethodNameLogged { get; set; }

		LEVEL LogLevel { get; set; }				// debug level to log at

		// Used to remove current log file. Do not use in product code.
		string CurrentFileName { get; set; }	

		long CurrentFileSize { get; }

		//
		// The following method are just pass through methods for the
		// Log implementations
		//
		bool Start();
		bool Stop();
		bool Write(LEVEL logLevel, string sLogCategory, string sCallingClass, string sMsg);
		bool DeleteAllLogs(bool bDeleteBackups);
		bool ClearLogFile();
		/// <summary>
		/// Write a marker to the file
		/// </summary>
		bool MarkLogFile();

	}
}

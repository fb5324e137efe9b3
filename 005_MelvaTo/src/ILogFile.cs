namespace MelvaTo
{
    public interface ILogFile
    {
        /// <summary>
        /// The directory where the log file will be stored.
        /// </summary>
        string FilePath { get; set; }
        /// <summary>
        /// The filename (prefix) of the log file without the suffix. (i.e. AppLog is the file prefix for the file "C:\Logs\AppLog.txt")
        /// </summary>
        string FilePrefix { get; set; }
        /// <summary>
        /// The filename suffix specifying the file type. (i.e. txt is the suffix for the file "C:\Logs\AppLog.txt")
        /// </summary>
        string FileSuffix { get; set; }

        string BackupPath { get; set; }
        string BackupNameSuffix { get; set; }
        long FileSizeLimit { get; set; }
        bool UseLogRolling { get; set; }
        int LogRollMaximumFiles { get; set; }
        etLogWriteStyle WriteStyle { get; set; }
        string ComponentTitle { get; set; }
        string UserName { get; set; }
        bool IsHeaderLogged { get; set; }
        bool IsSequenceNumberLogged { get; set; }
        bool IsThreadIdLogged { get; set; }
        bool IsCallingMethodNameLogged { get; set; }
        LEVEL LogLevel { get; set; }
        string CurrentFileName { get; set; }
        long CurrentFileSize { get; }

        bool Start();
        bool Stop();
        bool Write(LEVEL logLevel, string sLogCategory, string sCallingClass, string sMsg);
        bool DeleteAllLogs(bool bDeleteBackups);
        bool ClearLogFile();
        bool BackupLogFile();
        bool MarkLogFile();
    }
}

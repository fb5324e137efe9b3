/*
 * Declares a log-to-disk provider. Its properties set file naming, backup location, size limit,
 * rolling count, write style and which per-line fields appear. Start, Stop, Write and the delete,
 * clear and mark methods each return a bool result. Write takes a LEVEL, a category, a calling
 * class and the message text.
 */
namespace onexcui.Log
{
    /// <summary>
    /// Represents a Log to Disk Provider
    /// </summary>
    public interface ILogFile
    {
        string FilePath { get; set; }

        string FilePrefix { get; set; }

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

        /// <summary>
        /// CurrentFileSize is read-only, unlike CurrentFileName, which can also be set.
        /// </summary>
        long CurrentFileSize { get; }

        bool Start();

        bool Stop();

        bool Write(LEVEL logLevel, string sLogCategory, string sCallingClass, string sMsg);

        bool DeleteAllLogs(bool bDeleteBackups);

        bool ClearLogFile();

        bool MarkLogFile();

    } //ILogFile

}

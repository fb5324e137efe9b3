/*
 * Writes formatted log lines to a file named FilePath\FilePrefix.FileSuffix and manages that
 * file's life. Start opens it according to WriteStyle, and Write formats each message that passes
 * the level filter, then checks the size against FileSizeLimit, either shifting the file through
 * numbered rollover copies or moving it to one backup name. Changing the folder, prefix or suffix
 * while the file is open moves it and reopens it. The writer is shared state guarded by syncLock,
 * which the same thread re-enters as Write or Roll stop and start the file. FilePrefix starts
 * null, so it must be set before Start can open anything.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;

namespace onexcui.Log
{
    public class LogFile : ILogFile
    {
        #region Public Properties: Settable
        /// <summary>
        /// Full path to the log file directory.
        /// Example:  ! "C:\OneXC\RemoteUI\Log"
        /// </summary>
        public string FilePath
        {
            get => m_sFilePath;
            // The old full name is captured before the field changes, so RenameAndRestart can move
            // an open file from the old name to the new one; the prefix and suffix setters work
            // the same way, and with no file open only the name changes.
            set
            {
                var bIsNewName = (m_sFilePath != value);
                if (bIsNewName)
                {
                    var sOldLogName = CurrentFileName;
                    m_sFilePath = value;
                    RenameAndRestart(sOldLogName);
                }
            }
        }
        public string FilePrefix
        {
            get => m_sFilePrefix;
            set
            {
                var bIsNewName = (m_sFilePrefix != value);
                if (bIsNewName)
                {
                    var sOldLogName = CurrentFileName;
                    m_sFilePrefix = value;
                    RenameAndRestart(sOldLogName);
                }
            }
        }
        public string FileSuffix
        {
            get => m_sFileSuffix;
            set
            {
                var bIsNewName = (m_sFileSuffix != value);
                if (bIsNewName)
                {
                    var sOldLogName = CurrentFileName;
                    m_sFileSuffix = value;
                    RenameAndRestart(sOldLogName);
                }
            }
        }
        private string m_sFilePath = "";
        private string m_sFileSuffix = sDEFAULT_FILE_SUFFIX;
        /// <summary>
        /// Null by default, which makes IsOkToStart fail until a prefix is assigned.
        /// </summary>
        private string m_sFilePrefix;
        private const string sDEFAULT_FILE_SUFFIX = "txt";
        /// <summary>
        /// Suffix of the file Start writes to when the log cannot be opened.
        /// </summary>
        private const string sFATAL_FILE_SUFFIX = "fatal";


        /// <summary>
        /// Full path to the directory to be used for backups and log roll-over.
        /// If not specified, then the current log file directory will
        /// be used for these functions.
        /// Example:  "C:\OneXC\RemoteUI\Log\Backup"
        /// </summary>
		public string BackupPath
        {
            // Falls back to FilePath when unset, so backups and rollover files then sit beside the
            // live log.
            get
            {
                var sPath = m_sBackupPath;
                if (m_sBackupPath == null || m_sBackupPath.Length <= 0)
                    sPath = FilePath;
                return sPath;
            }
            set => m_sBackupPath = value;
        }
        private string m_sBackupPath = "";
        /// <summary>
        /// The text that will be appended to 'FilePrefix' when the log is backed up.
        /// Example:  "OneXCUI_" + "_backup"
        /// </summary>
        public string BackupNameSuffix
        {
            get => m_sBackupNameSuffix;
            set => m_sBackupNameSuffix = value;
        }
        private string m_sBackupNameSuffix = "";

        public long FileSizeLimit
        {
            get => m_lFileSizeLimit;
            set => m_lFileSizeLimit = value;
        }
        /// <summary>
        /// Limit in kilobytes: ValidateFileSize acts once the file reaches FileSizeLimit*1024
        /// bytes, so 512 means 524,288 bytes; zero or the default -1 turns the check off.
        /// </summary>
        private long m_lFileSizeLimit = -1;

        /// <summary>
        /// If this is set to False, then the log file will be backed up only when the
        /// UI exits, and the backed up log file will be deleted when the UI restarts.
        /// If this is set to True, then the log file will be backed up when it exceeds
        /// the size specified above, and the log file will NOT be deleted when the UI restarts.
        /// </summary>

        public bool UseLogRolling
        {
            get => m_bUseLogRolling;
            set => m_bUseLogRolling = value;
        }
        private bool m_bUseLogRolling;

        
        public int LogRollMaximumFiles
        {
            get => m_nLogRollMax;
            set => m_nLogRollMax = value;
        }
        /// <summary>
        /// Highest rollover number: with 9, Roll keeps prefix1 to prefix9 and deletes the ninth
        /// before shifting the rest.
        /// </summary>
        private int m_nLogRollMax = 9;

        public etLogWriteStyle WriteStyle
        {
            get => m_eWriteStyle;
            set => m_eWriteStyle = value;
        }
        private etLogWriteStyle m_eWriteStyle;

        /// <summary>
        /// The description and runnging log file version number.
        /// </summary>
        public string ComponentTitle
        {
            get => m_sComponentName;
            set => m_sComponentName = value;
        }
        private string m_sComponentName = "Unknown";

        public string UserName
        {
            get => m_sUserName;
            set => m_sUserName = value;
        }
        /// <summary>
        /// Taken from the process environment when the object is created and used only in the
        /// header.
        /// </summary>
        private string m_sUserName = Environment.UserName;

        /// <summary>
        /// This is only useful when UseLogFile is True.  If this
        /// is set to True, then the Logger will log a header
        /// line any time the log file is started.
        /// </summary>
        public bool IsHeaderLogged
        {
            get => m_bIsHeaderLogged;
            set => m_bIsHeaderLogged = value;
        }
        private bool m_bIsHeaderLogged = false;

        /// <summary>
        /// This is only useful when UseLogFile is True.  If this
        /// is set to True, then the Logger will log a sequence
        /// number with each log message.
        /// </summary>
        public bool IsSequenceNumberLogged
        {
            get => m_bIsSequenceNumberLogged;
            set => m_bIsSequenceNumberLogged = value;
        }
        private bool m_bIsSequenceNumberLogged = false;

        /// <summary>
        /// This is only useful when UseLogFile is True.  If this
        /// is set to True, then the Logger will log a thread ID
        /// with each log message.
        /// </summary>
        public bool IsThreadIdLogged
        {
            get => m_bIsThreadIdLogged;
            set => m_bIsThreadIdLogged = value;
        }
        private bool m_bIsThreadIdLogged = false;

        /// <summary>
        /// This is only useful when UseLogFile is True.  If this
        /// is set to True, then the Logger will log the full
        /// namespace:class.method for the calling method of
        /// the Write() function.
        /// </summary>
        public bool IsCallingMethodNameLogged
        {
            get => m_bIsCallingMethodNameLogged;
            set => m_bIsCallingMethodNameLogged = value;
        }
        private bool m_bIsCallingMethodNameLogged = true;

        #endregion
        #region Control - Write, Level, Start, Stop, Flush,Delete, Clear, Backup, OpenLog, CloseLog, Initialize...

        /// <summary>
        /// NOTE: In V1.1.2 and earlier versions, this value could
        /// be set if either the console or log file was being used
        /// and the other was not.
        /// In 1.1.3 and later versions, this value cannot be changed
        /// independently for console or log file.  In 1.1.3 and later
        /// versions, this value WILL ALWAYS BE THE SAME FOR BOTH
        /// CONSOLE AND LOG FILE.
        /// </summary>
        public LEVEL LogLevel
        {
            get
            {
                LEVEL lLevel;
                lock (syncLock)
                    lLevel = m_LogLevel;
                return lLevel;
            }
            set
            {
                lock (syncLock)
                    m_LogLevel = value;
            }
        }
        private LEVEL m_LogLevel = LEVEL.DEBUGH;
        /// <summary>
        /// Guards writeLog, the level and the sequence counter; Monitor locks are re-entrant, so
        /// methods holding it can call Start, Stop and Close, which lock it again.
        /// </summary>
        internal readonly object syncLock = new object();

        /// <summary>
        /// Null whenever the log is closed; IsOkToStart and IsLogFileOpen both rely on that.
        /// </summary>
        internal StreamWriter writeLog;

        public bool Start()
        {
            bool bSuccess = false;
            try
            {
                // Start fails when a writer is already open or any name part is null, and that
                // failure is reported through the fatal file below like any other.
                if (IsOkToStart())
                {
                    switch (WriteStyle)
                    {
                        case etLogWriteStyle.AppendToFile:
                            {
                                bSuccess = StartAppendToFile();
                            }
                            break;

                        case etLogWriteStyle.BackupOldStartNewFile:
                            bSuccess = StartBackupOldStartNewFile();
                            break;

                        case etLogWriteStyle.OverwritePreviousFile:
                            bSuccess = StartOverwritePreviousFile();
                            break;
                    }
                    if (bSuccess)
                    {
                        if (IsHeaderLogged)
                            lock (syncLock)
                                AddHeader(writeLog);
                        // Reset after each successful open, so the first numbered line of a file
                        // is 000001.
                        sequenceNum = 0;
                    }
                }
                if (!bSuccess)
                {
                    // The fatal file is created anew each time, so it holds only the latest
                    // failure; an error here, such as a missing folder, is swallowed and Start
                    // returns false.
                    using (var fatalWriter = new StreamWriter(CurrentFatalFileName))
                    {
                        var sLogMessage = string.Format("[{0}] {1}",
                                                          GetTimeStamp(),
                                                          "Fatal Error Attempting to Open Log File: " + CurrentFileName);
                        fatalWriter.WriteLine(sLogMessage);
                    }
                }
            }
            catch (Exception)
            {
            }
            return bSuccess;
        }

        private bool StartOverwritePreviousFile()
        {
            bool bSuccess = false;

            bSuccess = Open(CurrentFileName, false);
            return bSuccess;
        }
        private bool StartBackupOldStartNewFile()
        {
            bool bSuccess = false;

            bool bBackedUp = Backup();
            // When Backup moved the old file away, the new one is opened empty; when it did not,
            // for example because the backup name equals the log name, the old file is appended to
            // rather than lost.
            bSuccess = Open(CurrentFileName, !bBackedUp);
            return bSuccess;
        }
        private bool StartAppendToFile()
        {
            bool bSuccess = false;

            bSuccess = Open(CurrentFileName, true);
            return bSuccess;
        }
        private bool Open(string logFileName, bool bAppend)
        {
            bool bSuccess = false;
            lock (syncLock)
            {
                if (!IsLogFileOpen())
                {
                    try
                    {
                        // If the folder cannot be made, the bare file name is opened relative to
                        // the working directory.
                        if (ValidateDirectoryPath(logFileName))
                            writeLog = new StreamWriter(logFileName, bAppend);
                        else
                            writeLog = new StreamWriter(Path.GetFileName(logFileName), bAppend);
                        // AutoFlush keeps the on-disk length current, which ValidateFileSize reads
                        // through FileInfo after each write.
                        writeLog.AutoFlush = true;
                        bSuccess = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return bSuccess;
        }
        public bool Stop()
        {
            return Close();
        }
        private bool Close()
        {
            bool bSuccess = true;
            lock (syncLock)
            {
                if (writeLog != null)
                {
                    try
                    {
                        writeLog.Close();
                        writeLog.Dispose();
                        // If Close throws, writeLog stays set and false is returned, so the log
                        // still counts as open.
                        writeLog = null;
                    }
                    catch (Exception)
                    {
                        bSuccess = false;
                    }
                }
            }
            return bSuccess;
        }
        private bool IsOkToStart()
        {
            bool bOkToStart;
            lock (syncLock)
                bOkToStart = (
                               writeLog == null
                            && FilePath != null
                            && FilePrefix != null
                            && FileSuffix != null
                            );
            return bOkToStart;
        }
        private void AddHeader(StreamWriter writeLog)
        {
            lock (syncLock)
            {
                writeLog.WriteLine("\r\n***********************************************************\r\n");
                writeLog.WriteLine("\t" + ComponentTitle + "\r\n");
                writeLog.WriteLine("\tUser name: \t" + UserName);
                writeLog.WriteLine("\tDate & Time: \t" + GetTimeStamp());
                writeLog.WriteLine("\r\n***********************************************************\r\n");
            }
        }

        public bool Write(LEVEL logLevel, string sLogCategory, string sCallingClass, string sMsg)
		{
			var bResult = false;
            lock (syncLock)
            {
                // Lower level values are more severe: with LogLevel WARNING, ERROR messages pass
                // and DEBUG messages are dropped.
                if (m_LogLevel >= logLevel)
                {
                    // tag stuff
                    var sClass = sCallingClass;                      // to be filled

                    if (IsCallingMethodNameLogged)                   // filled with full namespace::class:method()
                    {
                        // Skips three frames counted from Write itself, so the method named is the
                        // third caller above Write; this assumes callers always reach Write
                        // through the same depth of wrappers, and sCallingClass is ignored while
                        // this option is on.
                        var stackFrm = new StackTrace(3);
                        var method = stackFrm.GetFrame(0).GetMethod();
                        sClass = string.Format("{0}:{1}", method.DeclaringType.ToString(), method.Name);
                    }

                    var sThreadID = "";                              // This will be appended with a leading space
                    if (IsThreadIdLogged)                            // if not, will be empty
                        sThreadID = string.Format(" [{0}]", GetThreadID());
                    // sequence stuff
                    string sLogMessage = string.Format(@"{4}[{0}] {1} {5}{6} - {2}:{3}",
                                                       GetTimeStamp(),
                                                       logLevel.ToString(),
                                                       sClass,
                                                       sMsg,
                                                       GetSequenceString(),
                                                       sLogCategory,
                                                       sThreadID
                                                     );

                    // write to log file
                    if (writeLog != null)
                    {
                        try
                        {
                            writeLog.WriteLine(sLogMessage);
                            bResult = true;
                        }
                        catch (Exception)
                        {
                        }
                        // Runs after every attempted write while syncLock is held, and may close,
                        // back up, roll and reopen the file before Write returns.
                        ValidateFileSize();
                    }
                }
            }
			return bResult;
        }
        #region Sequence Numbers, Timestamps, Thread ID, ValidateFile
        /// <summary>
        /// Bumps the sequence number and returns
        /// the string if it is supposed to.
        /// </summary>
        /// <returns></returns>
        private string GetSequenceString()
        {
            if (!IsSequenceNumberLogged)
                return "";
            else
            {
                sequenceNum++;
                // Values run 1 to 999999, then 000000, then 1 again, so the six-digit field never
                // widens.
                if (sequenceNum > 999999)
                    sequenceNum = 0;
                return string.Format("{0:000000}-", sequenceNum);
            }
        }
        private string GetTimeStamp()
        {
            // Both format items read the same DateTime.Now value, giving the sortable date and
            // time plus milliseconds.
            return string.Format("{0:s}.{0:fff}", DateTime.Now);
        }
        private string GetThreadID()
        {
            if (IsThreadIdLogged)
                return Thread.CurrentThread.ManagedThreadId.ToString();
            else
                return string.Empty;
        }
        private ulong sequenceNum;

        #endregion
        #region Remove all logs, clear log file
        public bool DeleteAllLogs(bool bDeleteBackups)
        {
            bool bSuccess = false;
            lock (syncLock)
            {
                // ClearLogFile deletes the live file and reopens it if it was open; the rollover
                // and backup deletions below are not wrapped in a try, so a locked file ends the
                // method with an exception.
                ClearLogFile();
                if (bDeleteBackups)
                {
                    // check rollback files
                    if (UseLogRolling)
                    {
                        for (int nRollIndex = 1; nRollIndex <= LogRollMaximumFiles; nRollIndex++)
                        {
                            var sRolloverFileName = GenerateRolloverName(nRollIndex);
                            if (File.Exists(sRolloverFileName))
                                File.Delete(sRolloverFileName);
                        }
                    }
                    if (File.Exists(CurrentBackupFileName))
                        File.Delete(CurrentBackupFileName);
                }
                bSuccess = true;
            }
            return bSuccess;
        }

        public bool ClearLogFile()
        {
            var bCleared = false;
            try
            {
                lock (syncLock)
                {
                    var bOpen = IsLogFileOpen();
                    if (bOpen)
                        Stop();
                    try
                    {
                        if (File.Exists(CurrentFileName))
                        {
                            File.Delete(CurrentFileName);
                            bCleared = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Reopening goes through Start, so WriteStyle and the header apply to the new
                    // empty file.
                    if (bOpen)
                        Start();
                }
            }
            catch (Exception)
            {
            }
            return bCleared;
        }
        #endregion

        public bool MarkLogFile()
        {
            var bResult = false;
            lock (syncLock)
            {
                if (IsLogFileOpen())
                {
                    writeLog.WriteLine("******************************************************************************************************************");
                    writeLog.WriteLine("******************************************************************************************************************");
                    bResult = true;
                }
            }
            return bResult;
        }

        private bool IsLogFileOpen()
        {
            bool bIsOpen;
            lock (syncLock)
                bIsOpen = (writeLog != null && writeLog.BaseStream.CanWrite);
            return bIsOpen;
        }
        #region FileSize, BackupFile, Roll

        private bool ValidateDirectoryPath(string name)
        {
            try
            {
                // Determine whether the directory exists.
                var sPath = Path.GetDirectoryName(name);
                if (!Directory.Exists(sPath))
                    Directory.CreateDirectory(sPath);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        private void ValidateFileSize()
        {
            var fileInfo = new FileInfo(CurrentFileName);
            // Rolling keeps several numbered generations; otherwise the file is closed and, except
            // under OverwritePreviousFile, moved to the single backup name or deleted if that move
            // fails, and Start opens a fresh file. Under OverwritePreviousFile the restart
            // truncates the same file.
            if (fileInfo.Exists && FileSizeLimit > 0 && fileInfo.Length >= (FileSizeLimit * 1024))
            {
                if (UseLogRolling)
                    Roll();
                else
                {
                    Close();
                    if (WriteStyle != etLogWriteStyle.OverwritePreviousFile && !Backup())
                        ClearLogFile();
                    Start();
                }
            }
        }

        private bool Backup()
        {
            var bResult = false;
            try
            {
                if (!IsLogFileOpen())
                {
                    // Backup needs a closed log, an existing file and FilePath folder, and a
                    // backup name different from the log name; with BackupPath unset and
                    // BackupNameSuffix empty the names match and nothing is backed up.
                    if (File.Exists(CurrentFileName) && Directory.Exists(FilePath) && CurrentBackupFileName != CurrentFileName)
                    {
                        // Only one backup generation is kept, so the previous one is deleted
                        // first.
                        if (File.Exists(CurrentBackupFileName))
                            File.Delete(CurrentBackupFileName);
                        ValidateDirectoryPath(CurrentBackupFileName);
                        File.Move(CurrentFileName, CurrentBackupFileName);
                        bResult = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return bResult;
        }

        private void Roll()
        {
            lock (syncLock)
            {
                // Rolling applies only to an open log; a closed one is left as it is.
                if (IsLogFileOpen() && CurrentFileName != string.Empty)
                {
                    try
                    {
                        Close();
                        ValidateDirectoryPath(GenerateRolloverName(1));

                        // Delete oldest file.
                        if (File.Exists(GenerateRolloverName(LogRollMaximumFiles)))
                            File.Delete(GenerateRolloverName(LogRollMaximumFiles));

                        // Rename log files.
                        for (int nRollIndex = LogRollMaximumFiles - 1; nRollIndex > 0; nRollIndex--)
                        {
                            // Shifting from the highest index down moves each file into a free
                            // slot: with a maximum of 3, prefix3 is deleted, prefix2 becomes
                            // prefix3, prefix1 becomes prefix2, then the live file becomes
                            // prefix1.
                            var sCurName = GenerateRolloverName(nRollIndex);
                            if (File.Exists(sCurName))
                            {
                                var sNextName = GenerateRolloverName(nRollIndex + 1);
                                File.Move(sCurName, sNextName);
                            }
                        }

                        // Rename current log file.
                        if (File.Exists(CurrentFileName))
                        {
                            var sBackupName = GenerateRolloverName(1);
                            File.Move(CurrentFileName, sBackupName);
                        }
                        Start();
                    }
                    catch (Exception)
                    {
                        // On any failure the writer is closed and reopened so logging continues,
                        // whatever state the numbered files were left in.
                        this.Close();
                        this.Start();
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Properties
        public string CurrentFileName
        {
            // Joined with a backslash: path "Logs", prefix "UI" and suffix "txt" give
            // "Logs\UI.txt"; with a null prefix the name becomes "Logs\.txt".
            get => string.Format(@"{0}\{1}.{2}", FilePath, FilePrefix, FileSuffix);
            set
            {
                var sNameWithoutExtension = Path.GetFileNameWithoutExtension(value);
                var sPath = sNameWithoutExtension.Length > 0 ? Path.GetDirectoryName(value) : "";
                var sExtension = Path.GetExtension(value).TrimStart('.'); // Remove the . of the extension
                // A value missing a folder, name or extension is ignored. Each part is set through
                // its property, so an open log can be moved up to three times, once per changed
                // part.
                if (sNameWithoutExtension.Length > 0 && sPath.Length > 0 && sExtension.Length > 0)
                {
                    FilePath = sPath;
                    FilePrefix = sNameWithoutExtension;
                    FileSuffix = sExtension;
                }
            }
        }
        /// <summary>
        /// For BackupPath "Logs\Backup", prefix "UI", BackupNameSuffix "_backup" and suffix "txt"
        /// this gives "Logs\Backup\UI_backup.txt".
        /// </summary>
        internal string CurrentBackupFileName => string.Format(@"{0}\{1}{2}.{3}", BackupPath, FilePrefix, BackupNameSuffix, FileSuffix);
        /// <summary>
        /// Kept in FilePath, not BackupPath.
        /// </summary>
        internal string CurrentFatalFileName => string.Format("{0}\\{1}.{2}", FilePath, FilePrefix, sFATAL_FILE_SUFFIX);
        public long CurrentFileSize
        {
            get
            {
                var fi = new FileInfo(CurrentFileName);
                if (fi.Exists)
                    return fi.Length;
                else
                    return -1;
            }
        }
        #endregion
        #region RollLog
        /// <summary>
        /// Rollover copies add the index directly after the prefix in BackupPath, so index 3 gives
        /// "Logs\UI3.txt".
        /// </summary>
        internal string GenerateRolloverName(int nRollIndex)
        {
            return string.Format(@"{0}\{1}{2}.{3}", BackupPath, FilePrefix, nRollIndex, FileSuffix);
        }
        #endregion
        #region Change File Name
        private bool RenameAndRestart(string sOldLogName)
        {
            bool bResult = false;
            // Nothing moves unless the full name really changed and the file is open; a closed log
            // simply uses the new name at the next Start.
            if (sOldLogName != CurrentFileName)
                lock (syncLock)
                {
                    if (IsLogFileOpen())
                    {
                        if (ValidateDirectoryPath(CurrentFileName))
                        {
                            Stop();
                            try
                            {
                                // If the move fails, for instance because the target exists, Start
                                // still opens the new name and the old file stays where it was;
                                // Start also applies WriteStyle again, so OverwritePreviousFile
                                // empties the moved file.
                                File.Move(sOldLogName, CurrentFileName);
                                bResult = true;
                            }
                            catch (Exception)
                            {
                            }
                            Start();
                        }
                    }
                }
            return bResult;
        }

        internal void Flush()
        {
            // AutoFlush, set in Open, already flushes after every write.
            if (writeLog != null)
                writeLog.Flush();
        }
        #endregion
    }
}

/*
 * Writes leveled, formatted text lines to one log file on disk and manages that file over its
 * life. It can start the file by appending, overwriting or backing up the previous one, renames it
 * when its path parts change, and replaces it once it passes a size limit. Start picks an opening
 * strategy from WriteStyle, and Open creates the StreamWriter that Write, MarkLogFile and
 * AddHeader share. After each line, Write checks the size on disk. Past the limit, the file is
 * either rolled through numbered copies or moved to one backup slot, and then Start reopens a
 * fresh file. Writing, opening, closing and rolling take syncLock, a re-entrant Monitor lock, so
 * nested calls such as Write to Roll to Start run on one thread without blocking themselves.
 */
using System;
using System.IO;
using System.Threading;

namespace MelvaTo
{
    /// <summary>
    /// Log Level: Generally based on the standard Unix Log Levels. It is somewhat safe to assign the log level to an int += 1 (please refrain from actually doing this)
    /// </summary>
    public enum LEVEL
    {
        /// <summary>
        /// Lower values are more severe. Write keeps an entry when the configured LogLevel is
        /// numerically at least the entry's level. So a LogLevel of WARNING (4) keeps WARNING
        /// through EMERGENCY and drops NOTICE, DEBUG and DEBUGH.
        /// </summary>
        EMERGENCY = 0,
        ALERT = 1,
        CRITICAL = 2,
        ERROR = 3,
        WARNING = 4,
        NOTICE = 5,
        DEBUG = 6,
        DEBUGH = 7
    }

    /// <summary>
    /// LogFile determines how log files are started when the program begins.
    /// </summary>
    public enum etLogWriteStyle
    {
        /// <summary>
        /// Start opens this style, ASYNCHRONOUS and LOG_FILE_STYLE_MULTIPLE_FILE the same way, by
        /// appending to the current file.
        /// </summary>
        AppendToFile,
        /// <summary>
        /// Start truncates the current file, and a size-limit restart in this style also truncates
        /// instead of backing up.
        /// </summary>
        OverwritePreviousFile,
        /// <summary>
        /// Moves the existing file to the single backup name first. If that move fails, Start falls
        /// back to appending.
        /// </summary>
        BackupOldStartNewFile,
        ASYNCHRONOUS,
        LOG_FILE_STYLE_MULTIPLE_FILE
    }

    public class LogFile : ILogFile
    {
        private const string sDEFAULT_FILE_SUFFIX = "txt";
        private const string sFATAL_FILE_SUFFIX = "fatal";
        private string m_sFilePath = "";
        private string m_sFilePrefix;
        private string m_sFileSuffix = sDEFAULT_FILE_SUFFIX;
        private string m_sBackupPath = "";
        private string m_sBackupNameSuffix = "";
        /// <summary>
        /// Size limit in kilobytes. Zero or less, including the default -1, turns off the size
        /// check in ValidateFileSize.
        /// </summary>
        private long m_lFileSizeLimit = -1;
        private bool m_bUseLogRolling;
        /// <summary>
        /// Number of numbered rollover files that Roll keeps and DeleteAllLogs removes, used only
        /// when UseLogRolling is set.
        /// </summary>
        private int m_nLogRollMax = 9;
        private etLogWriteStyle m_eWriteStyle;
        private string m_sComponentName = "Unknown";
        private string m_sUserName = System.Environment.UserName;
        private bool m_bIsHeaderLogged;
        private bool m_bIsSequenceNumberLogged;
        private bool m_bIsThreadIdLogged;
        private bool m_bIsCallingMethodNameLogged = true;
        /// <summary>
        /// The default is the least severe level, so every entry passes Write's level check until
        /// this is lowered.
        /// </summary>
        private LEVEL m_LogLevel = LEVEL.DEBUGH;

        /// <summary>
        /// The one open writer. Null means closed, and IsOkToStart refuses to open a second writer
        /// while this is set.
        /// </summary>
        internal StreamWriter writeLog = null;
        /// <summary>
        /// Guards writeLog, the log level and the sequence counter. Monitor locks are re-entrant,
        /// which lets Stop and Start run from inside ClearLogFile, Roll and Write.
        /// </summary>
        internal readonly object syncLock = new object();
        /// <summary>
        /// Reset to zero by each successful Start, so the first numbered line of each opened file
        /// is 000001.
        /// </summary>
        private UInt64 sequenceNum;

        public string FilePath
        {
            get { return m_sFilePath; }
            set
            {
                // Trailing separators are removed so the comparison below treats "C:\Logs\" and
                // "C:\Logs" as the same path, and CurrentFileName does not get a doubled
                // separator.
                value = value.TrimEnd(new char[] {Path.DirectorySeparatorChar});
                if (m_sFilePath != value)
                {
                    // The old full name must be captured before the field changes, because
                    // CurrentFileName is computed from the fields. RenameAndRestart then moves the
                    // open file from this name to the new one.
                    string sOldFileName = CurrentFileName;
                    m_sFilePath = value;
                    RenameAndRestart(sOldFileName);
                }
            }
        }

        public string FilePrefix
        {
            get { return m_sFilePrefix; }
            set
            {
                if (m_sFilePrefix != value)
                {
                    string sOldFileName = CurrentFileName;
                    m_sFilePrefix = value;
                    RenameAndRestart(sOldFileName);
                }
            }
        }

        public string FileSuffix
        {
            get { return m_sFileSuffix; }
            set
            {
                if (m_sFileSuffix != value)
                {
                    string sOldFileName = CurrentFileName;
                    m_sFileSuffix = value;
                    RenameAndRestart(sOldFileName);
                }
            }
        }

        public string BackupPath
        {
            get {
                // An empty or null backup path means backups and rollover files go into the log's
                // own directory.
                if (m_sBackupPath != null && m_sBackupPath.Length > 0) {
                    return m_sBackupPath;
                } else {
                    return FilePath;
                }
            }
            set { m_sBackupPath = value; }
        }

        public string BackupNameSuffix
        {
            get { return m_sBackupNameSuffix; }
            set { m_sBackupNameSuffix = value; }
        }

        public long FileSizeLimit
        {
            get { return m_lFileSizeLimit; }
            set { m_lFileSizeLimit = value; }
        }

        public bool UseLogRolling
        {
            get { return m_bUseLogRolling; }
            set { m_bUseLogRolling = value; }
        }

        public int LogRollMaximumFiles
        {
            get { return m_nLogRollMax; }
            set { m_nLogRollMax = value; }
        }

        public etLogWriteStyle WriteStyle
        {
            get { return m_eWriteStyle; }
            set { m_eWriteStyle = value; }
        }

        public string ComponentTitle
        {
            get { return m_sComponentName; }
            set { m_sComponentName = value; }
        }

        public string UserName
        {
            get { return m_sUserName; }
            set { m_sUserName = value; }
        }

        public bool IsHeaderLogged
        {
            get { return m_bIsHeaderLogged; }
            set { m_bIsHeaderLogged = value; }
        }

        public bool IsSequenceNumberLogged
        {
            get { return m_bIsSequenceNumberLogged; }
            set { m_bIsSequenceNumberLogged = value; }
        }

        public bool IsThreadIdLogged
        {
            get { return m_bIsThreadIdLogged; }
            set { m_bIsThreadIdLogged = value; }
        }

        public bool IsCallingMethodNameLogged
        {
            get { return m_bIsCallingMethodNameLogged; }
            set { m_bIsCallingMethodNameLogged = value; }
        }

        public LEVEL LogLevel
        {
            get
            {
                LEVEL e;
                // Reads and writes happen under syncLock so a change takes effect between whole
                // Write calls, which test the field inside the same lock.
                lock (syncLock) { e = m_LogLevel; }
                return e;
            }
            set
            {
                lock (syncLock) { m_LogLevel = value; }
            }
        }

        public string CurrentFileName
        {
            // Built with a backslash separator whatever the platform. For example, path C:\Logs,
            // prefix AppLog and suffix txt give C:\Logs\AppLog.txt.
            get { return string.Format(@"{0}\{1}.{2}", FilePath, FilePrefix, FileSuffix); }
            set
            {
                // Splits a full name such as C:\Logs\AppLog.txt into C:\Logs, AppLog and txt, with
                // Substring(1) dropping the dot of .txt. A value missing any of the three parts is
                // ignored entirely.
                string sFilePrefix = Path.GetFileNameWithoutExtension(value);
                string sFilePath = sFilePrefix.Length > 0 ? Path.GetDirectoryName(value) : string.Empty;
                string sExtension = Path.GetExtension(value);
                string sFileSuffix = sExtension.Length > 0 ? sExtension.Substring(1) : string.Empty;

                if ((sFilePrefix.Length > 0) && (sFilePath.Length > 0) && (sFileSuffix.Length > 0))
                {
                    // Each assignment goes through its own setter. So while the log is open, the
                    // file may be renamed and restarted up to three times, once per changed part,
                    // in this order.
                    FilePath = sFilePath;
                    FilePrefix = sFilePrefix;
                    FileSuffix = sFileSuffix;
                }
            }
        }

        internal string CurrentBackupFileName
        {
            // The single backup slot. For example, prefix AppLog, BackupNameSuffix _old and suffix
            // txt give AppLog_old.txt in BackupPath. With an empty BackupNameSuffix and no
            // BackupPath this equals CurrentFileName, and Backup then refuses to move the file.
            get { return string.Format(@"{0}\{1}{2}.{3}", BackupPath, FilePrefix, BackupNameSuffix, FileSuffix); }
        }

        /// <summary>
        /// Written only by Start when opening fails. It sits beside the log with the fixed fatal
        /// extension, so a failure on AppLog.txt is recorded in AppLog.fatal.
        /// </summary>
        internal string CurrentFatalFileName { get { return string.Format(@"{0}\{1}.{2}", FilePath, FilePrefix, sFATAL_FILE_SUFFIX); } }

        public long CurrentFileSize
        {
            get
            {
                // Reads the size from disk rather than from the writer. A result of -1 means the
                // file does not exist.
                FileInfo fileInfo = new FileInfo(CurrentFileName);
                if (fileInfo.Exists) {
                    return (long)fileInfo.Length;
                } else {
                    return -1;
                }
            }
        }

        public LogFile() { }

        /// <summary>
        /// Used this to start logging if the properties have not been set.
        /// </summary>
        public bool Start()
        {
            bool bOpened = false;
            try
            {
                // IsOkToStart fails while a writer is already open. So calling Start twice records
                // a fatal entry and returns false without touching the open file.
                if (IsOkToStart())
                {
                    switch (WriteStyle)
                    {
                        case etLogWriteStyle.AppendToFile:
                        case etLogWriteStyle.ASYNCHRONOUS:
                        case etLogWriteStyle.LOG_FILE_STYLE_MULTIPLE_FILE:
                            bOpened = StartAppendToFile();
                            break;
                        case etLogWriteStyle.OverwritePreviousFile:
                            bOpened = StartOverwritePreviousFile();
                            break;
                        case etLogWriteStyle.BackupOldStartNewFile:
                            bOpened = StartBackupOldStartNewFile();
                            break;
                    }
                    // The header and the sequence reset apply only to a file that actually opened.
                    if (bOpened)
                    {
                        if (IsHeaderLogged)
                            lock(syncLock) { AddHeader(writeLog); }
                        sequenceNum = 0;
                    }
                }
                if (!bOpened)
                {
                    // This StreamWriter overwrites any earlier fatal file, so it holds only the
                    // latest failure. Exceptions here and anywhere above are swallowed, and the
                    // method returns false.
                    using (StreamWriter logFatal = new StreamWriter(CurrentFatalFileName))
                    {
                        string sMsg = string.Format("[{0}] {1}", GetTimeStamp(), "Fatal Error Attempting to Open Log File: " + CurrentFileName);
                        logFatal.WriteLine(sMsg);
                    }
                }
            }
            catch (Exception) { }
            return bOpened;
        }

        /// <summary>
        /// Stops logging
        /// </summary>
        public bool Stop()
        {
            return Close();
        }

        /// <summary>
        /// Append an entry of the specified level to the log file
        /// </summary>
        /// <param name="logLevel">Category/importance of the log entry (see the LEVEL enum)</param>
        /// <param name="sLogCategory">Specific category the logged event belongs to</param>
        /// <param name="sCallingClass">Class name of the calling function</param>
        /// <param name="sMsg">Text to log</param>
        public bool Write(LEVEL logLevel, string sLogCategory, string sCallingClass, string sMsg)
        {
            bool bOk = false;
            lock (syncLock)
            {
                // For example, with LogLevel NOTICE (5) a DEBUG (6) entry is skipped and bOk stays
                // false.
                if (m_LogLevel >= logLevel)
                {
                    string sName = sCallingClass;
                    if (IsCallingMethodNameLogged)
                    {
                        // Skipping three frames passes over this method and, in an uninlined call
                        // through Logger, Logger's private Write and its public Log method. Frame
                        // 0 is then the code that called the Logger, and its type and method name
                        // replace sCallingClass.
                        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(3);
                        System.Reflection.MethodBase caller = stackTrace.GetFrame(0).GetMethod();
                        sName = string.Format("{0}:{1}", caller.DeclaringType.ToString(), caller.Name);
                    }
                    string sThread = string.Empty;
                    if (IsThreadIdLogged) { sThread = string.Format(" [{0}]", GetThreadID()); }
                    // A line looks like "000001-[timestamp] ERROR Network [12] -
                    // Caller:Method:text". The sequence prefix and the thread part are empty
                    // unless their flags are set.
                    string nsMsg = string.Format("{0}[{1}] {2} {3}{4} - {5}:{6}", this.GetSequenceString(), GetTimeStamp(), logLevel.ToString(), sLogCategory, sThread, sName, sMsg);

                    if (writeLog != null)
                    {
                        try { writeLog.WriteLine(nsMsg); bOk = true; }
                        catch (Exception) { }

                        // Runs after every attempted line while a writer exists. It may roll, back
                        // up or restart the file within this same lock.
                        ValidateFileSize();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Deletes the current log file and all backup log files.
        /// </summary>
        public bool DeleteAllLogs(bool bDeleteBackups)
        {
            bool bOk = false;
            lock (syncLock)
            {
                ClearLogFile();
                if (bDeleteBackups) {
                    if (UseLogRolling) {
                        // Removes rollover names 1 through LogRollMaximumFiles. Delete failures
                        // here are not caught and reach the caller, while bOk is true whenever the
                        // method finishes.
                        for (int i = 1; i <= LogRollMaximumFiles; ++i) {
                            string sOldFileName = GenerateRolloverName(i);
                            if (File.Exists(sOldFileName)) {
                                File.Delete(sOldFileName);
                            }
                        }
                    }
                    if (File.Exists(CurrentBackupFileName)) { File.Delete(CurrentBackupFileName); }
                }
                bOk = true;
            }
            return bOk;
        }

        /// <summary>
        /// Clears the currently active log file by deleting it and restarting logging if it was open.
        /// </summary>
        public bool ClearLogFile()
        {
            bool bOk = false;
            lock (syncLock)
            {
                try
                {
                    // The writer holds the file open, so it is closed before the delete and
                    // reopened afterwards with the same WriteStyle. bOk is true only if a file
                    // existed and was deleted.
                    bool bWasOpen = IsLogFileOpen();
                    if (bWasOpen) { Stop(); }
                    try { if (File.Exists(CurrentFileName)) { File.Delete(CurrentFileName); bOk = true; } }
                    catch (Exception) { }
                    if (bWasOpen) { Start(); }
                }
                catch (Exception) { }
            }
            return bOk;
        }

        /// <summary>
        /// Moves the current log file to the backup log file, overwriting any previous backup.
        /// </summary>
        public bool BackupLogFile()
        {
            // The writer must be closed first because Backup skips the move while a file is open.
            // The result says whether the new file opened, which is true even when the move failed
            // and the old file was reopened for appending.
            Close();
            return StartBackupOldStartNewFile();
        }

        /// <summary>
        /// Will write an entry to the log marking a certain point of execution for analysis.
        /// </summary>
        public bool MarkLogFile()
        {
            bool bOk = false;
            lock (syncLock)
            {
                if (IsLogFileOpen())
                {
                    // Two plain lines of asterisks, with no level filter or sequence number, so
                    // the mark appears at any LogLevel.
                    writeLog.WriteLine(@"******************************************************************************************************************");
                    writeLog.WriteLine(@"******************************************************************************************************************");
                    bOk = true;
                }
            }
            return bOk;
        }

        /// <summary>
        /// A writer whose BaseStream can no longer write counts as closed.
        /// </summary>
        private bool IsLogFileOpen() { lock (syncLock) { return writeLog != null && writeLog.BaseStream.CanWrite; } }

        private bool StartOverwritePreviousFile()
        {
            bool bGood = false;

            bGood = Open(CurrentFileName, false);
            return bGood;
        }

        private bool StartBackupOldStartNewFile()
        {
            bool bGood = false;

            bool bBackedUp = this.Backup();
            // After a successful move the current name no longer exists, so the file is opened
            // fresh. If the move failed, the existing file is appended to rather than truncated.
            bGood = Open(CurrentFileName, !bBackedUp);
            return bGood;
        }

        private bool StartAppendToFile()
        {
            bool bGood = false;

            bGood = Open(CurrentFileName, true);
            return bGood;
        }

        private bool Open(string logFileName, bool bAppend)
        {
            bool bOk = false;
            lock (syncLock)
            {
                if (!IsLogFileOpen())
                {
                    try
                    {
                        // If the directory cannot be created, the bare file name is opened, which
                        // places the log in the process's current working directory.
                        if (ValidateDirectoryPath(logFileName)) { this.writeLog = new StreamWriter(logFileName, bAppend); }
                        else { this.writeLog = new StreamWriter(Path.GetFileName(logFileName), bAppend); }
                        // AutoFlush makes each line reach disk at once. ValidateFileSize depends
                        // on this because it measures the file on disk, not the buffer.
                        writeLog.AutoFlush = true;
                        bOk = true;
                    }
                    catch (Exception) { }
                }
            }
            return bOk;
        }

        private bool Close()
        {
            lock (syncLock)
            {
                // Closing when nothing is open counts as success. After a failed close, writeLog
                // stays set, so IsOkToStart keeps refusing to start.
                if (writeLog == null) { return true; }
                try { writeLog.Close(); writeLog.Dispose(); }
                catch (Exception) { return false; }
                writeLog = null; return true;
            }
        }

        private bool IsOkToStart()
        {
            bool bOk;
            // FilePrefix starts out null, so it must be set before Start can open anything.
            lock (syncLock) { bOk = writeLog == null && FilePath != null && FilePrefix != null && FileSuffix != null; }
            return bOk;
        }

        /// <summary>
        /// Writes a banner with ComponentTitle, UserName and the current time at the top of each
        /// newly opened file, when IsHeaderLogged is set.
        /// </summary>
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

        private bool ValidateDirectoryPath(string name)
        {
            try
            {
                string dir = Path.GetDirectoryName(name);
                // Any exception while resolving or creating the directory yields false, and Open
                // then falls back to the bare file name.
                if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
                return true;
            }
            catch (Exception) { }
            return false;
        }

        private void ValidateFileSize()
        {
            FileInfo fileInfo = new FileInfo(this.CurrentFileName);
            // FileSizeLimit is in kilobytes, so a limit of 512 triggers once the file reaches
            // 524,288 bytes.
            if (fileInfo.Exists && (this.FileSizeLimit > 0) && (fileInfo.Length >= this.FileSizeLimit * 1024))
            {
                if (UseLogRolling)
                {
                    // Rolling takes precedence over WriteStyle. Roll closes the file, shifts the
                    // numbered copies and reopens.
                    Roll();
                    return;
                }
                Close();
                // In OverwritePreviousFile style nothing is kept, and Start reopens the same name
                // truncated. Other styles move the file to the backup slot, or delete it if that
                // fails, so that Start then begins an empty file.
                if (WriteStyle != etLogWriteStyle.OverwritePreviousFile && !Backup())
                    ClearLogFile();
                Start();
            }
        }

        private string GetSequenceString()
        {
            if (!IsSequenceNumberLogged) { return ""; }
            // Incremented before formatting, so numbers run from 000001 to 999999 and then wrap to
            // 000000. This is only called inside Write's lock.
            sequenceNum++;
            if (sequenceNum > 999999) { sequenceNum = 0; }
            return string.Format("{0:000000}-", sequenceNum);
        }

        /// <summary>
        /// Local time in sortable form with milliseconds, yyyy-MM-ddTHH:mm:ss.fff.
        /// </summary>
        private string GetTimeStamp() { return string.Format("{0:s}.{0:fff}", DateTime.Now); }

        private string GetThreadID()
        {
            if (IsThreadIdLogged) { return System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(); }
            return string.Empty;
        }

        private bool Backup()
        {
            bool bOk = false;
            try
            {
                // Moves only a closed, existing file whose directory exists and whose backup name
                // differs from its own. Any earlier backup is deleted first, so one generation is
                // kept, and exceptions leave bOk false.
                if (File.Exists(CurrentFileName) && !IsLogFileOpen() && Directory.Exists(FilePath) && CurrentBackupFileName != CurrentFileName)
                {
                    if (File.Exists(CurrentBackupFileName)) File.Delete(CurrentBackupFileName);
                    if (ValidateDirectoryPath(CurrentBackupFileName))
                    {
                        File.Move(CurrentFileName, CurrentBackupFileName);
                        bOk = true;
                    }
                }
            }
            catch (Exception) { }
            return bOk;
        }

        private void Roll()
        {
            lock (syncLock)
            {
                if (IsLogFileOpen() && CurrentFileName != string.Empty)
                {
                    try
                    {
                        Close();
                        // Ensures BackupPath exists, since every rollover name shares that
                        // directory.
                        ValidateDirectoryPath(GenerateRolloverName(1));
                        // With a maximum of 3, the oldest AppLog3 is deleted, AppLog2 moves to 3,
                        // AppLog1 moves to 2 and the current file becomes AppLog1. Start then
                        // opens a new current file.
                        if (File.Exists(GenerateRolloverName(LogRollMaximumFiles))) {
                            File.Delete(GenerateRolloverName(LogRollMaximumFiles));
                        }
                        for (int i = LogRollMaximumFiles - 1; i > 0; --i) {
                            string sOldFileName = GenerateRolloverName(i);
                            if (File.Exists(sOldFileName)) {
                                string sNewFileName = GenerateRolloverName(i + 1);
                                File.Move(sOldFileName, sNewFileName);
                            }
                        }
                        if (File.Exists(CurrentFileName)) {
                            string sNewFileName = GenerateRolloverName(1);
                            File.Move(CurrentFileName, sNewFileName);
                        }
                        Start();
                    }
                    catch (Exception) { Close(); Start(); }
                }
            }
        }

        /// <summary>
        /// For example, BackupPath C:\Logs, prefix AppLog, index 2 and suffix txt give
        /// C:\Logs\AppLog2.txt. BackupNameSuffix is not used here.
        /// </summary>
        internal string GenerateRolloverName(int nRollIndex) { return string.Format(@"{0}\{1}{2}.{3}", BackupPath, FilePrefix, nRollIndex, FileSuffix); }

        private bool RenameAndRestart(string sOldLogName)
        {
            bool bOk = false;
            // Nothing moves unless the log is open, and a closed log simply uses the new name on
            // its next Start. If the move fails, Start still opens the new name, so logging
            // continues in a new file there while the old file stays where it was.
            if (sOldLogName != CurrentFileName)
            {
                lock (syncLock)
                {
                    if (IsLogFileOpen() && ValidateDirectoryPath(CurrentFileName))
                    {
                        Stop();
                        try { File.Move(sOldLogName, CurrentFileName); bOk = true; }
                        catch (Exception) { }
                        Start();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Takes no lock. With AutoFlush set in Open, lines are already flushed as they are
        /// written.
        /// </summary>
        internal void Flush() { if (writeLog != null) { writeLog.Flush(); } }
    }
}

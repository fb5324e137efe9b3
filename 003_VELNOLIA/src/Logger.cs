/*
 * Keeps one shared logger that echoes each accepted message to System.Diagnostics.Trace and
 * appends it, stamped with date and time, to one text file. SetLogFile, also reached through
 * LogFilePath, picks the file and calls RestartLog, which keeps earlier content either as numbered
 * copies beside it or, when BackupFilePath is set, as copies in that folder. Write and WriteLine
 * filter by level and hand the text to LogTxt, which periodically measures the file and restarts
 * it once it has grown past MaxFileSize. Members that touch the writer or the counters are
 * synchronized on the instance, so concurrent calls are serialized.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;

[Obsolete("Use new Common OneXC Logger/LogFile")]
public sealed class Logger : Logable
{
    /// <summary>
    /// The constructor is private, so this is the only instance; until a path is set the writer
    /// stays null and messages reach Trace only.
    /// </summary>
    public static readonly Logger Instance = new Logger();

    /// <summary>
    /// The size check runs when the call counter exceeds this value, so on every 1001st LogTxt
    /// call.
    /// </summary>
    private const int nFILE_SIZE_CHECK = 1000;                     // File size check
    private StreamWriter m_FileWriter;                             // file output

    public enum LEVEL
    {
        EMERGENCY   = 0,
        ALERT       = 1,
        CRITICAL    = 2,
        ERROR       = 3,
        WARNING     = 4,
        NOTICE      = 5,
        DEBUG       = 6,
        DEBUGH      = 7
    };
    private LEVEL m_eLogLevel = LEVEL.DEBUGH;

    private string m_sCurFilePath;
    /// <summary>
    /// Limit in units of 1,000,000 bytes as LogTxt measures it; the default 10 restarts the file
    /// once it reaches 11,000,000 bytes.
    /// </summary>
    private int m_nMaxFileSize = 10;
    private int nLogCount;
    private string m_sBackupFilePath;
    /// <summary>
    /// Number for the next copy made by IncrementLogFile; it only grows until a backup restart
    /// resets it to 0.
    /// </summary>
    private int m_nFileCount;

    [MethodImpl(MethodImplOptions.Synchronized)]
    private Logger() : base("")
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    ~Logger()
    {
        Destroy();
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Destroy()
    {
        try
        {
            if (m_FileWriter != null)
            {
                try
                {
                    m_FileWriter.Close();
                }
                catch (Exception e0)
                {
                    Console.Error.WriteLine(e0.StackTrace);
                }
                m_FileWriter = null;
            }
        }
        catch (Exception) { }

        m_FileWriter = null;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool SetLogFile(String logFilePath)
    {
        bool bRes = false;
        try
        {
            // An open writer on the same non-empty path leaves everything as it is and returns
            // false; a different path closes that writer first.
            if (m_FileWriter != null && (logFilePath != null && logFilePath.Length > 0))
            {
                if (m_sCurFilePath != logFilePath)
                {
                    m_FileWriter.Close();
                    m_FileWriter = null;
                }
                else
                    return bRes;
            }
            m_sCurFilePath = logFilePath;
            RestartLog(true);
            // RestartLog catches its own errors, so true means the path was taken, not that the
            // file was opened.
            bRes = true;
        }
        catch (Exception ex)
        {
            Console.WriteLine("SetLogFile Failed: {0}", ex.ToString());
        }	
        return bRes;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool RestartLog(bool bBackup)
    {
        bool bSuccess = false;
        try
        {
            if (System.IO.File.Exists(m_sCurFilePath))
            {
                if (m_FileWriter != null)
                {
                    m_FileWriter.Close();
                    m_FileWriter = null;
                }
                // When bBackup is true and a backup folder is set, copies of the current and
                // numbered files go there, the local ones are deleted and numbering restarts at 0;
                // otherwise one numbered copy is added before File.CreateText truncates the file.
                if (bBackup && m_sBackupFilePath != null)
                {
                    BackupLogFiles();                                                         // backup all files
                    DeleleAllLogFiles(false);
                    m_nFileCount = 0;                                                         // Backup up then restart, so start over
                }
                else
                    IncrementLogFile();
            }
	    	m_FileWriter = File.CreateText(m_sCurFilePath);                               // create the file writing stream
	    	bSuccess = true;
        }
        catch (Exception ex)
        {
            Console.WriteLine("RestartLog Failed: {0}", ex.ToString());
        }
        return bSuccess;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    private void IncrementLogFile()
    {
        try
        {
            FileInfo fi = new FileInfo(m_sCurFilePath);
            String sBackupFile = fi.FullName;
            // For "app.log" with m_nFileCount 2 the copy is "app2.log", and the counter moves to 3
            // even if the copy then fails.
            sBackupFile = sBackupFile.Substring(0,sBackupFile.Length - fi.Extension.Length);  // removed any trailing extension
            String sAdd = "";
            sAdd = m_nFileCount.ToString();
            sBackupFile = sBackupFile + sAdd + fi.Extension;
            m_nFileCount++;

            if (System.IO.File.Exists(sBackupFile))
                System.IO.File.Delete(sBackupFile);

            System.IO.File.Copy(fi.FullName, sBackupFile);
        }
        catch (Exception ex)
        {
            Console.WriteLine("IncrementLogFile Failed: {0}", ex.ToString());
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    private void BackupLogFiles()
    {
        try
        {
            DeleleAllLogFiles(true);	// delete old backup files
            if (System.IO.File.Exists(m_sCurFilePath))
            {
                FileInfo fi = new FileInfo(m_sCurFilePath);
                bool bDone = false;
                // Create and copy backup file
                String sName = fi.FullName;
                String sNoExt = sName.Substring(0,sName.Length - fi.Extension.Length);		// removed any trailing extension
                if (!Directory.Exists(m_sBackupFilePath))
                    Directory.CreateDirectory(m_sBackupFilePath);

                // Folder and name are joined by plain concatenation, so BackupFilePath must end
                // with a directory separator.
                String sBackup = m_sBackupFilePath + fi.Name;
                if (System.IO.File.Exists(sBackup))
                    System.IO.File.Delete(sBackup);
                System.IO.File.Copy(sName,sBackup);
                String sBackupNoExt = fi.Name;																		// removed any trailing extension
                sBackupNoExt = sBackupNoExt.Substring(0,sBackupNoExt.Length - fi.Extension.Length);
                int i = 0;

                // Copies numbered files from 0 and stops at the first missing number: with
                // app0.log and app1.log present, app2 ends the loop, and a gap hides every later
                // copy.
                while (!bDone)
                {
                    String sSource = sNoExt + i.ToString() + fi.Extension;
                    if (System.IO.File.Exists(sSource))
                    {
                        String sTarget = m_sBackupFilePath + sBackupNoExt + i.ToString() + fi.Extension;
                        i++;
                        if (System.IO.File.Exists(sTarget))
                            System.IO.File.Delete(sTarget);
                        System.IO.File.Copy(sSource,sTarget);
                    }
                    else
                    {
                        bDone = true;
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("BackupLogFiles Failed: {0}", ex.ToString());
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    private void DeleleAllLogFiles(bool bBackupFiles)
    {
        try
        {
            bool bDone = false;
            int i = 0;
            while (!bDone)
            {
                FileInfo fi = new FileInfo(m_sCurFilePath);
                String sName = fi.FullName;
                if (bBackupFiles)
                    sName = m_sBackupFilePath + fi.Name;
                sName = sName.Substring(0,sName.Length - fi.Extension.Length);		// removed any trailing extension
                String sAdd = "";
                // Pass 0 removes the unnumbered name and pass n removes number n-1, so the order
                // is app.log, app0.log, app1.log until one is missing; if app.log is absent, the
                // numbered files stay.
                if (i > 0)
                    sAdd = (i - 1).ToString();
                sName = sName + sAdd + fi.Extension;
                if (System.IO.File.Exists(sName))
                    System.IO.File.Delete(sName);
                else
                    bDone = true;
                i++;
            }
        }
        catch (System.IO.IOException e)
        {
            // An IOException, such as a file open elsewhere, ends the loop and leaves the later
            // files on disk.
            Console.WriteLine("DeleleAllLogFiles Failed - File in use: {0}", e.ToString());
        }
        catch (Exception ex)
        {
            Console.WriteLine("DeleleAllLogFiles Failed: {0}", ex.ToString());
        }
    }	

    #region Control - Write, Level, Flush

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void SetLogLevel(LEVEL eLogLevel)
    {
        m_eLogLevel = eLogLevel;
    }
    public int MaxFileSize
    {
        get => m_nMaxFileSize;
        set => m_nMaxFileSize = value;
    }
    public string BackupFilePath
    {
        set => m_sBackupFilePath = value;
    }
    public LEVEL LogLevel
    {
        get => m_eLogLevel;
        set => m_eLogLevel = value;
    }
    public string LogFilePath
    {
        get => m_sCurFilePath;
        set => SetLogFile(value);
    }

    // Write will ALWAYS try to write to the console and/or log file.
    // It does not check to see if the console/log is Started or Stopped.
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Write(LEVEL logLevel, string logTxt)
    {	
        // Lower values are more severe: with m_eLogLevel WARNING (4), ERROR (3) is written and
        // DEBUG (6) returns here.
        if (m_eLogLevel < logLevel)
            return;

        // write to console
        Trace.Write(logTxt);

        LogTxt(logTxt, m_FileWriter);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void WriteLine(LEVEL logLevel, string logTxt)
    {
        if (m_eLogLevel < logLevel)
            return;

        // write to console
        Trace.WriteLine(logTxt);
        // CRLF is added because LogTxt writes with Write, not WriteLine.
        LogTxt(logTxt + "\r\n",m_FileWriter);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    void LogTxt(string logTxt, TextWriter writer)
    {
        // This is the same monitor that Synchronized uses for instance methods, so RestartLog
        // below re-enters it without blocking.
        lock (this)
        {
            nLogCount++;
            if (nLogCount > nFILE_SIZE_CHECK)
            {
                nLogCount = 0;
                // GetFileSize already divides by 1000, so a 10,999,999-byte file gives 10,999
                // there and 10 here, which does not exceed the default limit.
                int nSize = (int)(GetFileSize() / 1000);
                if (nSize > MaxFileSize)
                {
                    // Copies the file to the next numbered name, then truncates it; the writer is
                    // re-read because RestartLog replaces m_FileWriter.
                    RestartLog(false);		// Not Backup
                    writer = m_FileWriter;
                }
            }

            if (writer == null)
                return;

            DateTime now = DateTime.Now;
            logTxt = string.Format("[{0} {1}] {2}",now.ToShortDateString(), now.ToString("HH:mm:ss.fff"), logTxt);
            try
            {
                writer.Write(logTxt);
                // Flushing each message keeps the length that GetFileSize reads current.
                writer.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    long GetFileSize()
    {
        try
        {
            if (File.Exists(m_sCurFilePath))
            {
                FileInfo fileInfo = new FileInfo(m_sCurFilePath);
                return fileInfo.Length / 1000;
            }
            else
                return 0;

        }
        catch (Exception ex)
        {
            Console.WriteLine("GetFileSize Failed: {0}", ex.ToString());
            return 0;
        }
    }
    #endregion
}

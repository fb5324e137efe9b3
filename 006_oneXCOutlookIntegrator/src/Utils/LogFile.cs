using System;
using System.Linq;
using System.IO;

namespace oneXCOutlookIntegrator.Utils
{
    /// <summary>
    /// Utility class to write text in to a log file. The log file will be in the %Temp% location that
    /// will contain the given name
    /// </summary>
    public class LogFile
    {
        /// <summary>
        /// Log level, defines which text entries will be wrote to the log file
        /// </summary>
        public enum LEVEL
        {
            /// <summary>
            /// writes EMERGENCY entries only
            /// </summary>
            EMERGENCY,
            /// <summary>
            /// writes ALERT & EMERGENCY entries
            /// </summary>
            ALERT,
            /// <summary>
            /// writes CRITICAL & ALERT & EMERGENCY entries
            /// </summary>
            CRITICAL,
            /// <summary>
            /// writes ERROR & CRITICAL & ALERT & EMERGENCY entries
            /// </summary>
            ERROR,
            /// <summary>
            /// writes WARNING & ERROR & CRITICAL & ALERT & EMERGENCY entries
            /// </summary>
            WARNING,
            /// <summary>
            /// writes NOTICE and all more severe entries
            /// </summary>
            NOTICE,
            /// <summary>
            /// writes DEBUG and all more severe entries
            /// </summary>
            DEBUG,
            /// <summary>
            /// writes everything on the log
            /// </summary>
            DEBUGH
        }

        private const string defaultExtension = ".log";
        private const string backupPrefix = "_bak";

        string name = "";
        string title = "My pelriNex Log File";
        ulong maxSize = 5;
        string backupPath = "";
        bool rollover = true;
        bool numberSequencing = false;
        uint rolloverCount = 1;
        StreamWriter writeLog = null;
        LEVEL level = LEVEL.DEBUGH;
        ulong sequenceNum = 0;
        string extension = defaultExtension;

        /// <summary>
        /// gets the filename for the log file
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// gets the title to add on the log file header
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// gets / sets the max size in megabytes that can have the file
        /// allowed range (default is 5MB)
        /// </summary>
        public ulong MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; }
        }

        /// <summary>
        /// gets the path to move backups to
        /// </summary>
        public string BackupPath
        {
            get { return backupPath; }
        }

        /// <summary>
        /// gets / sets the flag that indicates if a sequence number will be added to each entry in the log
        /// (default is false)
        /// </summary>
        public bool NumberSequencing
        {
            get { return numberSequencing; }
            set { numberSequencing = value; }
        }

        /// <summary>
        /// gets / sets the flag that indicates if a copy of the log should be dupplicated when the maximum allowed size is reached
        /// (default is true)
        /// </summary>
        public bool Rollover
        {
            get { return rollover; }
            set { rollover = value; }
        }

        /// <summary>
        /// gets / sets the log level indicating what entries are being written to the log
        /// </summary>
        public LEVEL Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public LogFile()
        {            
        }

        /// <summary>
        /// Starts the log
        /// </summary>
        /// <param name="name">the log file name without extension</param>
        /// <param name="title">the title to book at the header of the log</param>
        /// <param name="backupPath">the path to put backups log versions that surpased max file size</param>
        /// <returns></returns>
        public bool Start(string name, string title, string backupPath)
        {
            try
            {
                if (Path.HasExtension(name))
                    extension = Path.GetExtension(name);
                else
                {
                    extension = defaultExtension;
                    name = name + extension;
                }

                this.name = name;
                this.title = title;
                this.backupPath = backupPath;
                if(!this.backupPath.EndsWith("\\"))
                    this.backupPath+="\\";
                return Create();
            }catch(Exception){ }

            return false;
        }

        /// <summary>
        /// stops logging
        /// </summary>
        public void Stop()
        {
            Close();
        }

        #region private implementation
        /// <summary>
        /// Attempts to crear the log file and add a header that
        /// contains the title, time, date, user information
        /// </summary>
        /// <returns></returns>
        private bool Create()
        {
            if (writeLog != null)
                return false;

            if (name == "")
                return false;

            try
            {
                Backup();
                Open(name);
                if (writeLog != null)
                {
                    AddHeader(writeLog);
                    sequenceNum = 0;
                    rolloverCount = 1;
                    return true;
                }
            }catch(Exception){}           
            return false;
        }

        /// <summary>
        /// attempts to open the log file
        /// </summary>
        /// <param name="logFileName">the log file name</param>
        private void Open(string logFileName)
        {
            if (writeLog != null)
                return;

            try
            {
                if (ValidateDirectoryPath(logFileName))
                    writeLog = new StreamWriter(logFileName);
                else
                    writeLog = new StreamWriter(Path.GetFileName(logFileName));

                writeLog.AutoFlush = true;
            }catch(Exception){}

        }

        /// <summary>
        /// attempts to close the log
        /// </summary>
        private void Close()
        {
            if (writeLog == null)
                return;
            try
            {
                writeLog.Close();
            }catch(Exception){}
            writeLog = null;
        }

        /// <summary>
        /// creates a formatted timestamp string
        /// </summary>
        /// <returns></returns>
        private string GetTimeStamp()
        {
            DateTime now = DateTime.Now;
            string time = string.Format("{0:00}:{1:00}:{2:00}:{3:000}",
                                                        now.Hour,
                                                        now.Minute,
                                                        now.Second,
                                                        now.Millisecond);
            return now.ToShortDateString() + ' ' + time;
        }

        /// <summary>
        /// Adds a header with a title, the computer users name and the time
        /// </summary>
        /// <param name="writeLog"></param>
        private void AddHeader(StreamWriter writeLog)
        {
            writeLog.WriteLine("\r\n***********************************************************\r\n");
            writeLog.WriteLine(title + "\r\n");
            writeLog.WriteLine("\tUser name: \t" + Environment.UserName);
            writeLog.WriteLine("\tDate & Time: \t" + GetTimeStamp());
            writeLog.WriteLine("\r\n***********************************************************\r\n");

        }
        /// <summary>
        /// creates a directory to use on the given file path name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool ValidateDirectoryPath(string name)
        {
            try
            {
                string directory = Path.GetDirectoryName(name);
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                return true;
            }catch(Exception ){}
            return false;
        }

        /// <summary>
        /// validates the current log file size, if exceeds the max allowed
        /// creates a version of it, rename the existing one and restarts the log
        /// </summary>
        private void ValidateFileSize()
        {
            string path = name;
            if(rolloverCount>1)
                path=GenerateRolloverName();
            FileInfo info = new FileInfo(path);
            if (info.Exists && info.Length >= (long)(maxSize * 1000 * 1024))
            {
                if (rollover)
                    Roll();
                else
                {
                    Close();
                    Create();
                }
            }
        }

        /// <summary>
        /// returns a sequence number if requested
        /// </summary>
        /// <returns></returns>
        private string GetSequenceString()
        {
            if (!numberSequencing)
                return "";
            sequenceNum++;
            if (sequenceNum > 999999)
                sequenceNum = 0;
            return string.Format("{0:000000}-", sequenceNum);

        }

        private void Backup()
        {
            try
            {
                DeleleBackup();
                string[] files = Directory.GetFiles(Path.GetDirectoryName(name), string.Format("{0}*{1}", Path.GetFileNameWithoutExtension(name), extension));
                string backupName;
                int index;
                string path;
                foreach (string file in files)
                {
                    backupName = Path.GetFileName(file);
                    index = backupName.LastIndexOf(extension);
                    backupName = backupName.Insert(index, backupPrefix);
                    path = backupPath + backupName;
                    ValidateDirectoryPath(path);
                    File.Move(file,path);
                }
            }catch(Exception){}
        }
        private void DeleleBackup()
        {
            try
            {
                string[] files = Directory.GetFiles(backupPath, string.Format("{0}*{1}{2}", Path.GetFileNameWithoutExtension(name), backupPrefix, extension));
                foreach(string file in files)
                    File.Delete(file);
            }catch(Exception){}
        }


        /// <summary>
        /// rolls version of the log removing the number from the last rolled log file version
        /// </summary>
        private void Roll()
        {
            if (writeLog == null)
                return;

            if (name == "")
                return;

            rolloverCount++;
            string rolledName = GenerateRolloverName();
            Close();
            Open(rolledName);
        }

        private string GenerateRolloverName()
        {
            int index = name.LastIndexOf(extension);
            return name.Insert(index, string.Format("({0})",rolloverCount));
        }
        #endregion


        /// <summary>
        /// writes an entry to the log file
        /// </summary>
        /// <param name="value"></param>
        public void WriteLine(string value)
        {
            if (writeLog == null)
                return;
            writeLog.WriteLine(GetSequenceString() + value);
            ValidateFileSize();
        }

        /// <summary>
        /// writes a value on the given format to the log file
        /// </summary>
        /// <param name="format"></param>
        /// <param name="values"></param>
        public void WriteLine(string format, params Object[] values)
        {
            if (writeLog == null)
                return;
            writeLog.WriteLine(GetSequenceString() + string.Format(format,values));
            ValidateFileSize();

        }

        /// <summary>
        /// writes an entry in to the log file if allowed by the current log level
        /// </summary>
        /// <param name="level"></param>
        /// <param name="format"></param>
        /// <param name="values"></param>
        public void WriteLine(LEVEL level, string format, params Object[] values)
        {
            if (writeLog == null)
                return;
            if (level <= this.level)
            {
                writeLog.WriteLine(GetSequenceString() + string.Format(format, values));
                ValidateFileSize();
            }

        }

        /// <summary>
        /// writes an entry on the log file inclunding a time stamp
        /// </summary>
        /// <param name="value"></param>
        public void WriteLineTimeStamp(string value)
        {
            if (writeLog == null)
                return;
            writeLog.WriteLine(GetSequenceString() + "["+GetTimeStamp() + "] " + value);
            ValidateFileSize();

        }

        /// <summary>
        /// writes an formatted entry in the log file inclunding a time stamp
        /// </summary>
        /// <param name="format"></param>
        /// <param name="values"></param>
        public void WriteLineTimeStamp(string format, params Object[] values)
        {
            if (writeLog == null)
                return;
            writeLog.WriteLine(GetSequenceString() + "[" + GetTimeStamp() + "] " + string.Format(format, values));
            ValidateFileSize();

        }

        /// <summary>
        /// writes an formatted entry in the log file inclunding a time stamp, if the log level allows it
        /// </summary>
        /// <param name="level"></param>
        /// <param name="format"></param>
        /// <param name="values"></param>
        public void WriteLineTimeStamp(LEVEL level, string format, params Object[] values)
        {
            if (writeLog == null)
                return;
            if (level <= this.level)
            {
                writeLog.WriteLine(GetSequenceString() + "[" + GetTimeStamp() + "] " + string.Format(format, values));
                ValidateFileSize();
            }

        }
    }
}

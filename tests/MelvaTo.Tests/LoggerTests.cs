/*
 * Exercises the logging library with three facts: level and category filtering through the shared
 * Logger<T> file, size-limited roll-over with and without rolling, and what assigning
 * CurrentFileName does. Each fact writes into its own new temp folder from NewFolder. It calls
 * Stop before reading the file back through Read, so assertions see everything written.
 */
using System;
using System.IO;
using System.Linq;
using MelvaTo;
using Xunit;

namespace MelvaTo.Tests
{
    /// <summary>
    /// Used as the generic argument to Logger&lt;T&gt;. Only NETWORK is added to the selected
    /// categories, so GENERAL serves as the unselected case.
    /// </summary>
    public enum TestLogCat { GENERAL, NETWORK }

    public class LoggerTests
    {
        private static string NewFolder()
        {
            // A GUID in N format makes each folder name unique, so facts never share or inherit
            // log files.
            string dir = Path.Combine(Path.GetTempPath(), "melvato-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Read(ILogFile log)
        {
            // FileShare.ReadWrite lets the file open even if a writer still holds a handle to it.
            using (var stream = new FileStream(log.CurrentFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream)) { return reader.ReadToEnd(); }
        }

        [Fact]
        public void SelectedCategoryAtOrAboveLevelIsWrittenAndBelowIsNot()
        {
            // Reached through the type rather than an instance; it is the file the logger
            // constructed below is expected to write to.
            ILogFile log = Logger<TestLogCat>.LogFileInstance;
            log.FilePath = NewFolder();
            log.FilePrefix = "app";
            // NOTICE is the threshold: the NOTICE line below must appear and the DEBUG lines must
            // not.
            log.LogLevel = LEVEL.NOTICE;
            Assert.True(log.Start());
            // Only categories in this set are logged. The GENERAL debug call below is excluded by
            // level and by category alike.
            Logger<TestLogCat>.SelectedLogCategories.Add(TestLogCat.NETWORK);
            var logger = new Logger<TestLogCat>(TestLogCat.NETWORK);

            // Format arguments are expanded before writing, giving "connected to host-a".
            logger.LogNotice("connected to {0}", "host-a");
            logger.LogDebug("debug line {0}", 1);
            logger.LogDebug(TestLogCat.GENERAL, "unselected");
            log.Stop();

            string text = Read(log);
            // Each entry is expected to carry its level name and category name side by side.
            Assert.Contains("NOTICE NETWORK", text);
            Assert.Contains("connected to host-a", text);
            Assert.DoesNotContain("debug line", text);
            Assert.DoesNotContain("unselected", text);
        }

        [Fact]
        public void FullLogFileRollsIntoBackupPath()
        {
            var log = new LogFile();
            string dir = NewFolder();
            log.FilePath = dir;
            log.FilePrefix = "roll";
            log.BackupPath = Path.Combine(dir, "Backup");  // made by the first roll
            log.UseLogRolling = true;
            log.LogRollMaximumFiles = 3;
            // Each written line is "line " plus the index plus 60 x's, about 66 characters, so 40
            // lines come to roughly 2.6 KB. A current file under 1024 bytes at the end is only
            // possible if writing rolled over.
            log.FileSizeLimit = 1;
            Assert.True(log.Start());

            for (int i = 0; i < 40; i++)
                log.Write(LEVEL.ERROR, "GENERAL", "test", "line " + i + new string('x', 60));
            log.Stop();

            // The first roll-over is numbered 1 and lands in BackupPath, not in FilePath.
            Assert.True(File.Exists(Path.Combine(dir, "Backup", "roll1.txt")), "first roll-over file in BackupPath");
            Assert.True(new FileInfo(log.CurrentFileName).Length < 1024);

            // without rolling, a full file that is appended to moves to the backup, or starts again where there is none
            foreach (string backupSuffix in new[] { "-old", "" })
            {
                // Neither pass sets UseLogRolling. With suffix "-old" the prefix is "full-old", so
                // the backup of a full file is named "full-old" plus "-old"; with an empty suffix
                // there is no backup name.
                log = new LogFile { FilePath = dir, FilePrefix = "full" + backupSuffix, BackupNameSuffix = backupSuffix, FileSizeLimit = 1 };
                Assert.True(log.Start());
                for (int i = 0; i < 40; i++)
                    log.Write(LEVEL.ERROR, "GENERAL", "test", "line " + i + new string('x', 60));
                log.Stop();

                // In both passes the current file stays under 1024 bytes, so it was emptied or
                // replaced rather than grown to about 2.6 KB.
                Assert.True(new FileInfo(log.CurrentFileName).Length < 1024);
            }
            // Prefix "full-old", plus suffix "-old", plus ".txt": only the first pass can produce
            // this name.
            Assert.True(File.Exists(Path.Combine(dir, "full-old-old.txt")));
        }

        [Fact]
        public void EmptyCurrentFileNameIsIgnoredAndFullNameRenames()
        {
            var log = new LogFile();
            string dir = NewFolder();
            log.FilePath = dir;
            log.FilePrefix = "app";
            Assert.True(log.Start());
            log.Write(LEVEL.ERROR, "GENERAL", "test", "before");
            string name = log.CurrentFileName;

            // An empty name is expected to be ignored, so the next write still goes to the same
            // file.
            log.CurrentFileName = "";
            log.Write(LEVEL.ERROR, "GENERAL", "test", "after empty");
            Assert.Equal(name, log.CurrentFileName);

            // Assigning a full path re-derives FilePrefix and FileSuffix from it, splitting
            // renamed.log into "renamed" and "log".
            log.CurrentFileName = Path.Combine(dir, "renamed.log");
            log.Write(LEVEL.ERROR, "GENERAL", "test", "after rename");
            log.Stop();

            Assert.Equal("renamed", log.FilePrefix);
            Assert.Equal("log", log.FileSuffix);
            // Read opens CurrentFileName, now renamed.log, and all three lines are expected there,
            // including those written before the rename.
            string text = Read(log);
            Assert.Contains("before", text);
            Assert.Contains("after empty", text);
            Assert.Contains("after rename", text);
        }
    }
}

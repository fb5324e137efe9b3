/*
 * Checks LogFile's size limit and its clear-with-backup style. Forty lines of more than 66
 * characters each, over 2600 in all, must push old content into the prefix-plus-suffix backup so
 * the current file stays under 1024 bytes. A clear in BackupOldStartNewFile style must still leave
 * the backup file in place.
 */
using System;
using System.IO;
using onexcui.Log;
using Xunit;

namespace VELNOLIA.Tests
{
    // The AVC's log file, where it does not roll.
    public class LogFileTests
    {
        [Fact]
        public void AFullFileMovesToTheBackupAndAClearedLogKeepsIt()
        {
            // Each run writes into its own temporary folder, which is deleted with its contents at
            // the end.
            string dir = Path.Combine(Path.GetTempPath(), "velnolia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string backup = Path.Combine(dir, "AVC-old.txt");
            LogFile log = new LogFile { FilePath = dir, FilePrefix = "AVC", BackupNameSuffix = "-old", FileSizeLimit = 1 };
            Assert.True(log.Start());
            for (int i = 0; i < 40; i++)
                log.Write(LEVEL.ERROR, "GENERAL", "test", "line " + i + new string('x', 60));
            Assert.True(new FileInfo(log.CurrentFileName).Length < 1024);
            Assert.True(File.Exists(backup));

            // The style is switched only for the clear, after the size limit has already produced
            // a backup.
            log.WriteStyle = etLogWriteStyle.BackupOldStartNewFile;
            Assert.True(log.ClearLogFile());
            log.Stop();
            Assert.True(File.Exists(backup));
            Directory.Delete(dir, true);
        }
    }
}

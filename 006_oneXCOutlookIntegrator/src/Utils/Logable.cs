/*
 * Base class that routes text to the shared DebugLog.OI log at four levels: NOTICE, DEBUG, ERROR
 * and DEBUGH.
 */
namespace oneXCOutlookIntegrator.Utils
{
    public class Logable
    {
        /// <summary>
        /// These methods are not virtual, so a subclass that adds a prefix hides them with new.
        /// </summary>
        public void LogMessage(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.NOTICE, "{0}", logTxt);
        }
        public void LogDebug(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, "{0}", logTxt);
        }
        public void LogError(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, "{0}", logTxt);
        }
        public void Log(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUGH, "{0}", logTxt);
        }
    }
}

namespace oneXCOutlookIntegrator.Utils
{
    public class Logable
    {
        public void LogMessage(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.NOTICE, logTxt);
        }
        public void LogDebug(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, logTxt);
        }
        public void LogError(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, logTxt);
        }
        public void Log(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUGH, logTxt);
        }
    }
}

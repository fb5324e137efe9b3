/*
 * Base class giving subclasses leveled logging. Each Log method prefixes the text with the managed
 * thread id and the class name set at construction, adds a fixed level tag, and passes the line to
 * the shared Logger.Instance at the matching level.
 */
using System;
using System.Threading;

/// <summary>
/// Inherit from this class to get some very simple logging support.  Calling LogXXX methods
/// will add your text (prefixed by classname) to a log file specified by the client.
/// </summary>
[Obsolete("Use new Common OneXC Logger/LogFile")]
public class Logable
{
    /// <summary>
    /// Holds the name with ": " appended. It stays null when constructed with "", and string
    /// concatenation treats null as empty, so the prefix is then just omitted.
    /// </summary>
    protected string m_sClassName;
    private bool m_bEnableThreadID = true;

    public string ClassName
    {
        set
        {
            // An empty name is ignored, while e.g. "Camera" is stored as "Camera: ".
            if (value != "")
                m_sClassName = value + ": ";
                
        }
    }

    public Logable(string sClassName)
    {
        ClassName = sClassName;
    }

    public void LogMessage(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.DEBUGH, "MSG:   " + logTxt);
    }

    public void LogDebug(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.DEBUG  , "DEBUG: " + logTxt);
    }

    public void Log(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.NOTICE , "INFO:  " + logTxt);
    }

    public void LogWarning(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.WARNING, "WARN:  " + logTxt);
    }

    public void LogError(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.ERROR  , "ERROR: " + logTxt);
    }

    public void LogCritical(string logTxt)
    {
        FormatLogText(ref logTxt);
        Logger.Instance.WriteLine(Logger.LEVEL.CRITICAL, "CRIT:  " + logTxt);
    }

    private void FormatLogText(ref string logTxt)
    {
        if (m_bEnableThreadID)
        {
            int threadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // For thread 12 and class "Camera", "started" becomes "[12] Camera: started", and
            // LogError then writes "ERROR: [12] Camera: started".
            logTxt = "[" + threadID + "] " + m_sClassName + logTxt;
        }
        else
        {
            logTxt =  m_sClassName + logTxt;
        }
    }
}

using System;
using onexcui.Log;

namespace VELNOLIA.Core
{
    //
    // Logging Categories of the VELNOLIA library classes: the same names and values as etAVCLogCat
    public enum etVELNOLIALogCat
    {
        DRATAVIA = etAVCLogCat.DRATAVIA,
        GENERAL_CORE = etAVCLogCat.GENERAL_CORE,
        VIDEO_CORE = etAVCLogCat.VIDEO_CORE,
        SIGNALING = etAVCLogCat.SIGNALING,
    }

    /// <summary>
    /// Logger of the VELNOLIA library classes. It writes into the one AVC log file
    /// (Logger&lt;etAVCLogCat&gt;.LogFileInstance, configured and started by VideoControl),
    /// under the same category names.
    /// </summary>
    public class VELNOLIALogger : Logger<etAVCLogCat>
    {
        public VELNOLIALogger(etVELNOLIALogCat eDefaultLogCategory)
            : base((etAVCLogCat)eDefaultLogCategory)
        {
        }

        public void LogError(etVELNOLIALogCat eLogCategory, string format, params object[] values)
        {
            LogError((etAVCLogCat)eLogCategory, format, values);
        }

        public void LogException(etVELNOLIALogCat eLogCategory, Exception e)
        {
            LogException((etAVCLogCat)eLogCategory, e);
        }
    }
}

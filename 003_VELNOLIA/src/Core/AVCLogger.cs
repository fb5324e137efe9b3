/*
 * Logger bound to the etAVCLogCat categories, with one shared instance that logs under
 * GENERAL_CORE by default.
 */
using onexcui.Log;

namespace VELNOLIA.Core
{
    public class AVCLogger : Logger<etAVCLogCat>
    {
        static public readonly AVCLogger LoggerInstance = new AVCLogger(etAVCLogCat.GENERAL_CORE);

        public AVCLogger(etAVCLogCat eDefaultLogCategory)
            :base(eDefaultLogCategory)
        {
        }
    }
}

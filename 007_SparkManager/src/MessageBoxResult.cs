/*
 * Maps each MessageBoxResult.TYPE value to a short text name and back. GetNameFromType returns a
 * name for every member except UNDEFINED, which gives an empty string, as does any out-of-range
 * number cast to TYPE. GetTypeFromName tests the input against the same names one at a time and
 * returns UNDEFINED when none matches, so the two methods are inverses for all named members.
 * snoozeAll is the only name with a capital letter, and matching is case-sensitive.
 */
using System;
using Logger;

namespace SparkManager
{
    public class MessageBoxResult
    {
        /// <summary>
        /// Members after UNDEFINED take implicit values in declaration order, so OK is 1 and HELP
        /// is 19; inserting a member shifts the number of every member after it.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            OK,
            CANCEL, 
            YES, 
            NO,
            TIMEOUT,
            NONE,
            LOGOFF,
            LOGIN,
            CONTINUE,
            EMERG,
            ENDCALL,
            DISMISS,
            SNOOZEALL,
            SNOOZE,
            CALL,
            DEFAULT,
            CONFIG,
            BACK,
            HELP

        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.OK:
                    return "ok";
                case TYPE.CANCEL:
                    return "cancel";
                case TYPE.YES:
                    return "yes";
                case TYPE.NO:
                    return "no";
                case TYPE.TIMEOUT:
                    return "timeout";
                case TYPE.NONE:
                    return "none";
                case TYPE.LOGOFF:
                    return "logoff";
                case TYPE.LOGIN:
                    return "login";
                case TYPE.CONTINUE:
                    return "continue";
                case TYPE.EMERG:
                    return "emerg";
                case TYPE.ENDCALL:
                    return "endcall";
                case TYPE.DISMISS:
                    return "dismiss";
                case TYPE.SNOOZEALL:
                    // This spelling, with a capital A, must be the same one GetTypeFromName tests
                    // for.
                    return "snoozeAll";
                case TYPE.SNOOZE:
                    return "snooze";
                case TYPE.CALL:
                    return "call";
                case TYPE.DEFAULT:
                    return "default";
                case TYPE.CONFIG:
                    return "config";
                case TYPE.BACK:
                    return "back";
                case TYPE.HELP:
                    return "help";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each test compares the whole string, so snooze and snoozeAll cannot be confused
        /// whichever is tested first. Example: endcall returns ENDCALL, but EndCall returns
        /// UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("ok") == 0)
            {
                return TYPE.OK;
            }
            if (sName.CompareTo("cancel") == 0)
            {
                return TYPE.CANCEL;
            }
            if (sName.CompareTo("yes") == 0)
            {
                return TYPE.YES;
            }
            if (sName.CompareTo("no") == 0)
            {
                return TYPE.NO;
            }
            if (sName.CompareTo("timeout") == 0)
            {
                return TYPE.TIMEOUT;
            }
            if (sName.CompareTo("none") == 0)
            {
                return TYPE.NONE;
            }
            if (sName.CompareTo("logoff") == 0)
            {
                return TYPE.LOGOFF;
            }
            if (sName.CompareTo("login") == 0)
            {
                return TYPE.LOGIN;
            }
            if (sName.CompareTo("continue") == 0)
            {
                return TYPE.CONTINUE;
            }
            if (sName.CompareTo("emerg") == 0)
            {
                return TYPE.EMERG;
            }
            if (sName.CompareTo("endcall") == 0)
            {
                return TYPE.ENDCALL;
            }
            if (sName.CompareTo("dismiss") == 0)
            {
                return TYPE.DISMISS;
            }
            if (sName.CompareTo("snoozeAll") == 0)
            {
                return TYPE.SNOOZEALL;
            }
            if (sName.CompareTo("snooze") == 0)
            {
                return TYPE.SNOOZE;
            }
            if (sName.CompareTo("call") == 0)
            {
                return TYPE.CALL;
            }
            if (sName.CompareTo("default") == 0)
            {
                return TYPE.DEFAULT;
            }
            if (sName.CompareTo("config") == 0)
            {
                return TYPE.CONFIG;
            }
            if (sName.CompareTo("back") == 0)
            {
                return TYPE.BACK;
            }
            if (sName.CompareTo("help") == 0)
            {
                return TYPE.HELP;
            }
            // Reached for an empty string, a different case or any unlisted name; a null sName
            // throws earlier, at the first CompareTo call.
            return TYPE.UNDEFINED;
        }
    }
}

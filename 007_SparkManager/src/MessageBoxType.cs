/*
 * Maps each MessageBoxType.TYPE value to its text name and back. The names mix styles: ok,
 * okcancel, yesno, inactivelogin and emergcallinprog are all lowercase, while continueCancel,
 * appointmentPopUp and others are camel case. Because matching is case-sensitive, each must be
 * written exactly as listed. UNDEFINED and unlisted numeric values produce an empty string, and an
 * unrecognized name returns UNDEFINED, so every named member converts to text and back unchanged.
 */
using System;

namespace SparkManager
{
    public class MessageBoxType
    {
        /// <summary>
        /// Values follow declaration order from UNDEFINED = 0, so OK is 1, CANCEL is 14 and HELP is
        /// 19; adding a member anywhere but the end renumbers those after it.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            OK,
            OKCANCEL, 
            YESNO,
            NONE,
            LOGOFF,
            CONTINUECANCEL,
            INACTIVELOGIN,
            EMERGCALLINPROG,
            CONTINUELOGOFF,
            DEFAULTCANCEL,
            APPOINTMENTPOPUP,
            APPOINTMENTPOPUPCALL,
            OKCONFIG,
            CANCEL,
            TALKCANCEL,
            YESCANCEL,
            EXIT,
            BACK,
            HELP

        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.OK:
                    return "ok";
                case TYPE.OKCANCEL:
                    // Lowercase, unlike the camel-case continueCancel and talkCancel; okCancel
                    // would not match on the way back.
                    return "okcancel";
                case TYPE.YESNO:
                    return "yesno";
                case TYPE.NONE:
                    return "none";
                case TYPE.LOGOFF:
                    return "logoff";
                case TYPE.CONTINUECANCEL:
                    return "continueCancel";
                case TYPE.INACTIVELOGIN:
                    return "inactivelogin";
                case TYPE.EMERGCALLINPROG:
                    return "emergcallinprog";
                case TYPE.CONTINUELOGOFF:
                    return "continueLogoff";
                case TYPE.DEFAULTCANCEL:
                    return "defaultCancel";
                case TYPE.APPOINTMENTPOPUP:
                    // Note the capital U in PopUp; appointmentPopup would come back as UNDEFINED.
                    return "appointmentPopUp";
                case TYPE.APPOINTMENTPOPUPCALL:
                    return "appointmentPopUpCall";
                case TYPE.OKCONFIG:
                    return "okConfig";
                case TYPE.CANCEL:
                    // The name cancel is shared with MessageBoxResult.CANCEL, but the two enums
                    // number it differently, 14 here and 2 there.
                    return "cancel";
                case TYPE.TALKCANCEL:
                    return "talkCancel";
                case TYPE.YESCANCEL:
                    return "yesCancel";
                case TYPE.EXIT:
                    return "exit";
                case TYPE.BACK:
                    return "back";
                case TYPE.HELP:
                    return "help";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Whole-string, case-sensitive tests tell appointmentPopUp and appointmentPopUpCall apart
        /// regardless of order; a null sName throws at the first CompareTo. Example: yesCancel
        /// gives YESCANCEL, while yescancel gives UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            if (sName.CompareTo("ok") == 0)
            {
                return TYPE.OK;
            }
            if (sName.CompareTo("okcancel") == 0)
            {
                return TYPE.OKCANCEL;
            }
            if (sName.CompareTo("yesno") == 0)
            {
                return TYPE.YESNO;
            }
            if (sName.CompareTo("none") == 0)
            {
                return TYPE.NONE;
            }
            if (sName.CompareTo("logoff") == 0)
            {
                return TYPE.LOGOFF;
            }
            if (sName.CompareTo("continueCancel") == 0)
            {
                return TYPE.CONTINUECANCEL;
            }
            if (sName.CompareTo("inactivelogin") == 0)
            {
                return TYPE.INACTIVELOGIN;
            }
            if (sName.CompareTo("emergcallinprog") == 0)
            {
                return TYPE.EMERGCALLINPROG;
            }
            if (sName.CompareTo("continueLogoff") == 0)
            {
                return TYPE.CONTINUELOGOFF;
            }
            if (sName.CompareTo("defaultCancel") == 0)
            {
                return TYPE.DEFAULTCANCEL;
            }
            if (sName.CompareTo("appointmentPopUp") == 0)
            {
                return TYPE.APPOINTMENTPOPUP;
            }
            if (sName.CompareTo("appointmentPopUpCall") == 0)
            {
                return TYPE.APPOINTMENTPOPUPCALL;
            }
            if (sName.CompareTo("okConfig") == 0)
            {
                return TYPE.OKCONFIG;
            }
            if (sName.CompareTo("cancel") == 0)
            {
                return TYPE.CANCEL;
            }
            if (sName.CompareTo("talkCancel") == 0)
            {
                return TYPE.TALKCANCEL;
            }
            if (sName.CompareTo("yesCancel") == 0)
            {
                return TYPE.YESCANCEL;
            }
            if (sName.CompareTo("exit") == 0)
            {
                return TYPE.EXIT;
            }
            if (sName.CompareTo("back") == 0)
            {
                return TYPE.BACK;
            }
            if (sName.CompareTo("help") == 0)
            {
                return TYPE.HELP;
            }
            // Also the result for the empty string that GetNameFromType produces for UNDEFINED,
            // which closes the round trip.
            return TYPE.UNDEFINED;
        }
    }
}

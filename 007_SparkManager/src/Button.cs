/*
 * Maps each button value of the TYPE enum to a lowercase text name and back, for use in XML
 * message bodies such as the button press and release events. GetNameFromType and GetTypeFromName
 * are inverses for all 53 values other than UNDEFINED: a name produced by one is matched exactly
 * by the other. UNDEFINED covers "no known button" in both directions, becoming the empty string
 * on output, while any unrecognised name becomes UNDEFINED on input. Adding a button means adding
 * the enum member and a matching case in both methods.
 */
namespace SparkManager
{
    using System;

    /// <summary>
    /// Holds only static members and the nested TYPE enum; there is no instance state.
    /// </summary>
    public class Button
    {
        /// <summary>
        /// Returns the text name for a button with a switch; every name is the enum member
        /// lowercased with each underscore turned into a space, e.g. VOLUME_UP gives "volume up"
        /// and AUX_SHIFT gives "aux shift".
        /// </summary>
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SELECT:
                    return "select";

                case TYPE.UP:
                    return "up";

                case TYPE.DOWN:
                    return "down";

                case TYPE.LEFT:
                    return "left";

                case TYPE.RIGHT:
                    return "right";

                case TYPE.MENU:
                    return "menu";

                case TYPE.HOME:
                    return "home";

                case TYPE.HISTORY:
                    return "history";

                case TYPE.CONTACTS:
                    return "contacts";

                case TYPE.FORWARDING:
                    return "forwarding";

                case TYPE.MESSAGING:
                    return "messaging";

                case TYPE.SPEAKER:
                    return "speaker";

                case TYPE.SWITCHHOOK:
                    return "switchhook";

                case TYPE.HEADSET:
                    return "headset";

                // The two remote headset values differ only in their last word, so the exact
                // spelling "offhook" versus "onhook" is what tells them apart when read back.
                case TYPE.REMOTE_HEADSET_OFFHOOK:
                    return "remote headset offhook";

                case TYPE.REMOTE_HEADSET_ONHOOK:
                    return "remote headset onhook";

                case TYPE.VOLUME_UP:
                    return "volume up";

                case TYPE.VOLUME_DOWN:
                    return "volume down";

                case TYPE.MUTE:
                    return "mute";

                // NUM_0 through NUM_9 give "num 0" through "num 9"; the star and pound keys are
                // spelled out as words rather than as symbols.
                case TYPE.NUM_0:
                    return "num 0";

                case TYPE.NUM_1:
                    return "num 1";

                case TYPE.NUM_2:
                    return "num 2";

                case TYPE.NUM_3:
                    return "num 3";

                case TYPE.NUM_4:
                    return "num 4";

                case TYPE.NUM_5:
                    return "num 5";

                case TYPE.NUM_6:
                    return "num 6";

                case TYPE.NUM_7:
                    return "num 7";

                case TYPE.NUM_8:
                    return "num 8";

                case TYPE.NUM_9:
                    return "num 9";

                case TYPE.NUM_STAR:
                    return "num star";

                case TYPE.NUM_POUND:
                    return "num pound";

                case TYPE.SOFTKEY_1:
                    return "softkey 1";

                case TYPE.SOFTKEY_2:
                    return "softkey 2";

                case TYPE.SOFTKEY_3:
                    return "softkey 3";

                case TYPE.SOFTKEY_4:
                    return "softkey 4";

                case TYPE.AUXKEY_1:
                    return "auxkey 1";

                case TYPE.AUXKEY_2:
                    return "auxkey 2";

                case TYPE.AUXKEY_3:
                    return "auxkey 3";

                case TYPE.AUXKEY_4:
                    return "auxkey 4";

                case TYPE.AUXKEY_5:
                    return "auxkey 5";

                case TYPE.AUXKEY_6:
                    return "auxkey 6";

                case TYPE.AUXKEY_7:
                    return "auxkey 7";

                case TYPE.AUXKEY_8:
                    return "auxkey 8";

                // AUX_SHIFT is a value separate from the eight aux keys, and its name "aux shift"
                // does not share the "auxkey" prefix.
                case TYPE.AUX_SHIFT:
                    return "aux shift";

                case TYPE.LINE_1:
                    return "line 1";

                case TYPE.LINE_2:
                    return "line 2";

                case TYPE.LINE_3:
                    return "line 3";

                case TYPE.LINE_4:
                    return "line 4";

                case TYPE.LINE_5:
                    return "line 5";

                case TYPE.LINE_6:
                    return "line 6";

                case TYPE.DELETE:
                    return "delete";

                case TYPE.PAGE_UP:
                    return "page up";

                case TYPE.PAGE_DOWN:
                    return "page down";
            }
            // Reached for UNDEFINED and for any integer cast to TYPE with no member, such as
            // (TYPE)99; the caller gets "" instead of an exception, and the message serializers
            // then write a "button" element with no text.
            return "";
        }

        /// <summary>
        /// Reverses GetNameFromType with a chain of case-sensitive CompareTo tests in declaration
        /// order, returning on the first match. Since every name is distinct, the order does not
        /// change the result, only how many comparisons run: "select" is found after one test,
        /// "page down" after 53.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            // A null sName throws NullReferenceException here, since CompareTo is an instance
            // call; an empty string matches nothing and falls through to UNDEFINED.
            if (sName.CompareTo("select") == 0)
            {
                return TYPE.SELECT;
            }
            if (sName.CompareTo("up") == 0)
            {
                return TYPE.UP;
            }
            if (sName.CompareTo("down") == 0)
            {
                return TYPE.DOWN;
            }
            if (sName.CompareTo("left") == 0)
            {
                return TYPE.LEFT;
            }
            if (sName.CompareTo("right") == 0)
            {
                return TYPE.RIGHT;
            }
            if (sName.CompareTo("menu") == 0)
            {
                return TYPE.MENU;
            }
            if (sName.CompareTo("home") == 0)
            {
                return TYPE.HOME;
            }
            if (sName.CompareTo("history") == 0)
            {
                return TYPE.HISTORY;
            }
            if (sName.CompareTo("contacts") == 0)
            {
                return TYPE.CONTACTS;
            }
            if (sName.CompareTo("forwarding") == 0)
            {
                return TYPE.FORWARDING;
            }
            if (sName.CompareTo("messaging") == 0)
            {
                return TYPE.MESSAGING;
            }
            if (sName.CompareTo("speaker") == 0)
            {
                return TYPE.SPEAKER;
            }
            if (sName.CompareTo("switchhook") == 0)
            {
                return TYPE.SWITCHHOOK;
            }
            if (sName.CompareTo("headset") == 0)
            {
                return TYPE.HEADSET;
            }
            // Spacing must match exactly: two spaces between words or a trailing space gives no
            // match and yields UNDEFINED.
            if (sName.CompareTo("remote headset offhook") == 0)
            {
                return TYPE.REMOTE_HEADSET_OFFHOOK;
            }
            if (sName.CompareTo("remote headset onhook") == 0)
            {
                return TYPE.REMOTE_HEADSET_ONHOOK;
            }
            if (sName.CompareTo("volume up") == 0)
            {
                return TYPE.VOLUME_UP;
            }
            if (sName.CompareTo("volume down") == 0)
            {
                return TYPE.VOLUME_DOWN;
            }
            if (sName.CompareTo("mute") == 0)
            {
                return TYPE.MUTE;
            }
            // Digits are compared as text, not parsed, so "num 00" or "num 10" yield UNDEFINED.
            if (sName.CompareTo("num 0") == 0)
            {
                return TYPE.NUM_0;
            }
            if (sName.CompareTo("num 1") == 0)
            {
                return TYPE.NUM_1;
            }
            if (sName.CompareTo("num 2") == 0)
            {
                return TYPE.NUM_2;
            }
            if (sName.CompareTo("num 3") == 0)
            {
                return TYPE.NUM_3;
            }
            if (sName.CompareTo("num 4") == 0)
            {
                return TYPE.NUM_4;
            }
            if (sName.CompareTo("num 5") == 0)
            {
                return TYPE.NUM_5;
            }
            if (sName.CompareTo("num 6") == 0)
            {
                return TYPE.NUM_6;
            }
            if (sName.CompareTo("num 7") == 0)
            {
                return TYPE.NUM_7;
            }
            if (sName.CompareTo("num 8") == 0)
            {
                return TYPE.NUM_8;
            }
            if (sName.CompareTo("num 9") == 0)
            {
                return TYPE.NUM_9;
            }
            if (sName.CompareTo("num star") == 0)
            {
                return TYPE.NUM_STAR;
            }
            if (sName.CompareTo("num pound") == 0)
            {
                return TYPE.NUM_POUND;
            }
            if (sName.CompareTo("softkey 1") == 0)
            {
                return TYPE.SOFTKEY_1;
            }
            if (sName.CompareTo("softkey 2") == 0)
            {
                return TYPE.SOFTKEY_2;
            }
            if (sName.CompareTo("softkey 3") == 0)
            {
                return TYPE.SOFTKEY_3;
            }
            if (sName.CompareTo("softkey 4") == 0)
            {
                return TYPE.SOFTKEY_4;
            }
            if (sName.CompareTo("auxkey 1") == 0)
            {
                return TYPE.AUXKEY_1;
            }
            if (sName.CompareTo("auxkey 2") == 0)
            {
                return TYPE.AUXKEY_2;
            }
            if (sName.CompareTo("auxkey 3") == 0)
            {
                return TYPE.AUXKEY_3;
            }
            if (sName.CompareTo("auxkey 4") == 0)
            {
                return TYPE.AUXKEY_4;
            }
            if (sName.CompareTo("auxkey 5") == 0)
            {
                return TYPE.AUXKEY_5;
            }
            if (sName.CompareTo("auxkey 6") == 0)
            {
                return TYPE.AUXKEY_6;
            }
            if (sName.CompareTo("auxkey 7") == 0)
            {
                return TYPE.AUXKEY_7;
            }
            if (sName.CompareTo("auxkey 8") == 0)
            {
                return TYPE.AUXKEY_8;
            }
            // Checked after the aux keys, but "aux shift" cannot collide with any "auxkey N" name
            // because CompareTo compares whole strings, not prefixes.
            if (sName.CompareTo("aux shift") == 0)
            {
                return TYPE.AUX_SHIFT;
            }
            if (sName.CompareTo("line 1") == 0)
            {
                return TYPE.LINE_1;
            }
            if (sName.CompareTo("line 2") == 0)
            {
                return TYPE.LINE_2;
            }
            if (sName.CompareTo("line 3") == 0)
            {
                return TYPE.LINE_3;
            }
            if (sName.CompareTo("line 4") == 0)
            {
                return TYPE.LINE_4;
            }
            if (sName.CompareTo("line 5") == 0)
            {
                return TYPE.LINE_5;
            }
            if (sName.CompareTo("line 6") == 0)
            {
                return TYPE.LINE_6;
            }
            if (sName.CompareTo("delete") == 0)
            {
                return TYPE.DELETE;
            }
            if (sName.CompareTo("page up") == 0)
            {
                return TYPE.PAGE_UP;
            }
            if (sName.CompareTo("page down") == 0)
            {
                return TYPE.PAGE_DOWN;
            }
            // Any name not listed, including a different letter case such as "Select", lands here;
            // deserialized messages therefore carry UNDEFINED for unknown names instead of raising
            // an error.
            return TYPE.UNDEFINED;
        }

        /// <summary>
        /// Members are numbered from 0 in declaration order; the XML written by the messages uses
        /// the names from the methods above, not these numbers, so inserting a member shifts the
        /// numbers without changing the text written.
        /// </summary>
        public enum TYPE
        {
            /// <summary>
            /// UNDEFINED is 0, the enum default, so a button field that is never assigned reads as
            /// UNDEFINED and serializes as an empty element.
            /// </summary>
            UNDEFINED,
            SELECT,
            UP,
            DOWN,
            LEFT,
            RIGHT,
            MENU,
            HOME,
            HISTORY,
            CONTACTS,
            FORWARDING,
            MESSAGING,
            SPEAKER,
            SWITCHHOOK,
            HEADSET,
            REMOTE_HEADSET_OFFHOOK,
            REMOTE_HEADSET_ONHOOK,
            VOLUME_UP,
            VOLUME_DOWN,
            MUTE,
            NUM_0,
            NUM_1,
            NUM_2,
            NUM_3,
            NUM_4,
            NUM_5,
            NUM_6,
            NUM_7,
            NUM_8,
            NUM_9,
            NUM_STAR,
            NUM_POUND,
            SOFTKEY_1,
            SOFTKEY_2,
            SOFTKEY_3,
            SOFTKEY_4,
            AUXKEY_1,
            AUXKEY_2,
            AUXKEY_3,
            AUXKEY_4,
            AUXKEY_5,
            AUXKEY_6,
            AUXKEY_7,
            AUXKEY_8,
            AUX_SHIFT,
            LINE_1,
            LINE_2,
            LINE_3,
            LINE_4,
            LINE_5,
            LINE_6,
            DELETE,
            PAGE_UP,
            PAGE_DOWN
        }
    }
}

/*
 * Translates between the PresenceState enum and its display strings in both directions. Each of
 * the sixteen named values has one string, and GetTypeFromName maps every such string back to the
 * same value, so a round trip keeps the value. UNDEFINED maps to the empty string, which in turn
 * maps back to UNDEFINED.
 */
using System;

namespace SparkManager
{
    public class PresenceState
    {
        public enum TYPE
        {
            UNDEFINED,
            ONLINE,
            OFFLINE ,
            AWAY ,
            IDLE ,
            ONPHONECALL ,
            ONCONFERENCECALL ,
            BUSY ,
            TENTATIVE ,
            INMEETING ,
            DONOTDISTURB , 
            PRESENTATION ,
            ONVACATION ,
            NOTAVAILABLE ,
            OUTOFOFFICE ,
            INVISIBLE ,
            UNKNOWN
        };

/// <summary>
/// Only UNDEFINED, or an integer cast to TYPE that lies outside the enum, reaches default and
/// yields the empty string.
/// </summary>
public static string GetNameFromType(TYPE eType)
{

switch (eType)   // switch on TYPE
{

case TYPE.ONLINE:
  return "Online";
case TYPE.OFFLINE:
  return "Offline";
case TYPE.AWAY:
  return "Away";
case TYPE.IDLE:
  return "Idle";
case TYPE.ONPHONECALL:
  return "OnPhoneCall";
case TYPE.ONCONFERENCECALL:
  return "OnConferenceCall";
case TYPE.BUSY:
  return "Busy";
case TYPE.TENTATIVE:
  return "Tentative";
case TYPE.INMEETING:
  return "InMeeting";
case TYPE.DONOTDISTURB:
  return "DoNotDisturb";
case TYPE.PRESENTATION:
  return "Presentation";
case TYPE.ONVACATION:
  return "OnVacation";
case TYPE.NOTAVAILABLE:
  return "NotAvailable";
case TYPE.OUTOFOFFICE:
  return "OutOfOffice";
case TYPE.INVISIBLE:
  return "Invisible";
case TYPE.UNKNOWN:
  return "Unknown";

default:
  break;
}

return "";
}

/// <summary>
/// UNKNOWN and UNDEFINED are distinct. The text "Unknown" gives UNKNOWN, while any unmatched text,
/// such as "online" in lower case, gives UNDEFINED. The comparison is case-sensitive, and sName
/// must not be null.
/// </summary>
public static TYPE GetTypeFromName(string sName)
{

if (sName.CompareTo("Online") == 0)
  return TYPE.ONLINE;
if (sName.CompareTo("Offline") == 0)
  return TYPE.OFFLINE;
if (sName.CompareTo("Away") == 0)
  return TYPE.AWAY;
if (sName.CompareTo("Idle") == 0)
  return TYPE.IDLE;
if (sName.CompareTo("OnPhoneCall") == 0)
  return TYPE.ONPHONECALL;
if (sName.CompareTo("OnConferenceCall") == 0)
  return TYPE.ONCONFERENCECALL;
if (sName.CompareTo("Busy") == 0)
  return TYPE.BUSY;
if (sName.CompareTo("Tentative") == 0)
  return TYPE.TENTATIVE;
if (sName.CompareTo("InMeeting") == 0)
  return TYPE.INMEETING;
if (sName.CompareTo("DoNotDisturb") == 0)
  return TYPE.DONOTDISTURB;
if (sName.CompareTo("Presentation") == 0)
  return TYPE.PRESENTATION;
if (sName.CompareTo("OnVacation") == 0)
  return TYPE.ONVACATION;
if (sName.CompareTo("NotAvailable") == 0)
  return TYPE.NOTAVAILABLE;
if (sName.CompareTo("OutOfOffice") == 0)
  return TYPE.OUTOFOFFICE;
if (sName.CompareTo("Invisible") == 0)
  return TYPE.INVISIBLE;
if (sName.CompareTo("Unknown") == 0)
  return TYPE.UNKNOWN;

  return TYPE.UNDEFINED;
}
        
    }
}

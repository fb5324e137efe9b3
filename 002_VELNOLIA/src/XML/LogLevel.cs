/*
 * Maps log severities to their upper-case names and back, for storing the level as text; UNDEFINED
 * stands for any name that is not recognized.
 */
using System;

namespace VELNOLIA.XML
{
	public class LogLevel {
	    public enum TYPE { UNDEFINED, EMERGENCY, ALERT, CRITICAL, ERROR, WARNING, NOTICE,
	                        DEBUG, DEBUGH };

	    /// <summary>
	    /// UNDEFINED and any unlisted value give an empty string, which GetTypeFromName maps back
	    /// to UNDEFINED.
	    /// </summary>
	    public static string GetNameFromType(LogLevel.TYPE eType) {
	        switch ( eType ) {
	            case TYPE.EMERGENCY: return "EMERGENCY";
	            case TYPE.ALERT: return "ALERT";
	            case TYPE.CRITICAL: return "CRITICAL";
	            case TYPE.ERROR: return "ERROR";
	            case TYPE.WARNING: return "WARNING";
	            case TYPE.NOTICE: return "NOTICE";
	            case TYPE.DEBUG: return "DEBUG";
	            case TYPE.DEBUGH: return "DEBUGH";
	            default: return "";
	        }
	    }

	    /// <summary>
	    /// Matching is exact and case-sensitive, so "debug" or "" yields UNDEFINED; DEBUGH is
	    /// tested after DEBUG without clashing because whole strings are compared. A null name
	    /// throws on the CompareTo call.
	    /// </summary>
	    public static LogLevel.TYPE GetTypeFromName( string  sName) {
	        if (sName.CompareTo("EMERGENCY") == 0) {
	            return TYPE.EMERGENCY;
	        }

	        if (sName.CompareTo("ALERT") == 0) {
	            return TYPE.ALERT;
	        }

	        if (sName.CompareTo("CRITICAL") == 0) {
	            return TYPE.CRITICAL;
	        }

	        if (sName.CompareTo("ERROR") == 0) {
	            return TYPE.ERROR;
	        }

	        if (sName.CompareTo("WARNING") == 0) {
	            return TYPE.WARNING;
	        }

	        if (sName.CompareTo("NOTICE") == 0) {
	            return TYPE.NOTICE;
	        }

	        if (sName.CompareTo("DEBUG") == 0) {
	            return TYPE.DEBUG;
	        }

	        if (sName.CompareTo("DEBUGH") == 0) {
	            return TYPE.DEBUGH;
	        }

	        return TYPE.UNDEFINED;
	    }
	}
}

using System;

//! SparkManager namespace.
/*!
 The SparkManager namespace contains all the definitions for
 passing messages between the Communications Manager and
 the Spark Manager.  The API is designed around an asynchronous
 message request/response architecture.  Each request is a
 subclass of BaseRequest.  Responses to requests are subclasses
 of BaseResponse.  All messages to and from the Communications
 Manager are subclasses of BaseMessage
*/
namespace SparkManager
{
	//! Log Level TYPE class defines the Spark component logger TYPE values
	public class LogLevel
	{
        public enum TYPE
        {
            UNDEFINED = 0,
            EMERGENCY,
            ALERT,
            CRITICAL,
            ERROR,
            WARNING,
            NOTICE,
            DEBUG,
            DEBUGH
        }

		public static string GetNameFromType(LogLevel.TYPE eType)
		{
            switch (eType)
            {
            case LogLevel.TYPE.EMERGENCY:
                return "EMERGENCY";
            case LogLevel.TYPE.ALERT:
                return "ALERT";
            case LogLevel.TYPE.CRITICAL:
                return "CRITICAL";
            case LogLevel.TYPE.ERROR:
                return "ERROR";
            case LogLevel.TYPE.WARNING:
                return "WARNING";
            case LogLevel.TYPE.NOTICE:
                return "NOTICE";
            case LogLevel.TYPE.DEBUG:
                return "DEBUG";
            case LogLevel.TYPE.DEBUGH:
                return "DEBUGH";
            default:
                return "";
            }
		}

		public static SparkManager.LogLevel.TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("EMERGENCY") == 0)
			{
				return TYPE.EMERGENCY;
			}
			else if (sName.CompareTo("ALERT") == 0)
			{
				return TYPE.ALERT;
			}
			else if (sName.CompareTo("CRITICAL") == 0)
			{
				return TYPE.CRITICAL;
			}
			else if (sName.CompareTo("ERROR") == 0)
			{
				return TYPE.ERROR;
			}
			else if (sName.CompareTo("WARNING") == 0)
			{
				return TYPE.WARNING;
			}
			else if (sName.CompareTo("NOTICE") == 0)
			{
				return TYPE.NOTICE;
			}
			else if (sName.CompareTo("DEBUG") == 0)
			{
				return TYPE.DEBUG;
			}
			else if (sName.CompareTo("DEBUGH") == 0)
			{
				return TYPE.DEBUGH;
			}
			return SparkManager.LogLevel.TYPE.UNDEFINED;
		}
	}
}

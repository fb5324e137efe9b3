/*
 * Pairs each of several enums with a fixed text name for every member, so states, actions and
 * settings can be turned into strings and read back. Every class has the same shape: a nested TYPE
 * enum that starts with UNDEFINED, a switch-based GetNameFromType, and a GetTypeFromName made of
 * chained CompareTo tests. For every class, GetTypeFromName(GetNameFromType(x)) gives back x,
 * because UNDEFINED maps to the empty string and the empty string maps back to UNDEFINED. The
 * classes share no state and their methods can be called in any order.
 */
using System;

namespace VELNOLIA.XML
{
    public class VideoLibraryAction
    {
		/// <summary>
		/// UNDEFINED is first, so it has the value 0. That makes default(TYPE), and any field that
		/// was never assigned, read as UNDEFINED.
		/// </summary>
		public enum TYPE
		{
			UNDEFINED,
			SHUTDOWN,
			RESTART,
			START
		};

        /// <summary>
        /// The switch has no case for UNDEFINED. Any integer cast to TYPE that is not a declared
        /// member, such as (TYPE)7, also matches no case and falls through to the empty string.
        /// </summary>
        public static string GetNameFromType(TYPE eType)
        {
			switch (eType)
			{
				case TYPE.SHUTDOWN:
					return "shutdown";
				case TYPE.RESTART:
					return "restart";
				case TYPE.START:
					return "start";
			}

			return "";
        }

		/// <summary>
		/// sName must not be null, because calling CompareTo on a null reference throws
		/// NullReferenceException. CompareTo returns 0 only when the whole string equals the
		/// literal, and it is case-sensitive, so "Start" gives UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName (string sName)
		{
			if (sName.CompareTo ("shutdown") == 0)
				return TYPE.SHUTDOWN;
			if (sName.CompareTo ("restart") == 0)
				return TYPE.RESTART;
			if (sName.CompareTo ("start") == 0)
				return TYPE.START;
			// Reached by every text that matches no name exactly, including "" and padded text
			// such as " start".
			return TYPE.UNDEFINED;
		}
    }

    public class LogLevels
    {
        /// <summary>
        /// Member order fixes the numbers: EMERGENCY is 1 and each following member is one higher,
        /// up to DEBUGH at 8. The text names carry no numbers, so a round trip through a string
        /// keeps only the member, not its value.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED,
            EMERGENCY,
            ALERT,
            CRITICAL,
            ERROR,
            WARNING,
            NOTICE,
            DEBUG,
            DEBUGH
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.EMERGENCY:
                    return "emergency";
                case TYPE.ALERT:
                    return "alert";
                case TYPE.CRITICAL:
                    return "critical";
                case TYPE.ERROR:
                    return "error";
                case TYPE.WARNING:
                    return "warning";
                case TYPE.NOTICE:
                    return "notice";
                case TYPE.DEBUG:
                    return "debug";
                // The only name here with a capital letter. Input must spell it with a capital H,
                // so "debugh" parses as UNDEFINED.
                case TYPE.DEBUGH:
                    return "debugH";
            }

            return "";
        }



        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("emergency") == 0)
                return TYPE.EMERGENCY;
            if (sName.CompareTo("alert") == 0)
                return TYPE.ALERT;
            if (sName.CompareTo("critical") == 0)
                return TYPE.CRITICAL;
            if (sName.CompareTo("error") == 0)
                return TYPE.ERROR;
            if (sName.CompareTo("warning") == 0)
                return TYPE.WARNING;
            if (sName.CompareTo("notice") == 0)
                return TYPE.NOTICE;
            // This test comes before "debugH" but compares whole strings, so "debugH" does not
            // stop here. Swapping the two tests changes no result.
            if (sName.CompareTo("debug") == 0)
                return TYPE.DEBUG;
            if (sName.CompareTo("debugH") == 0)
                return TYPE.DEBUGH;
            return TYPE.UNDEFINED;
        }
    }


    /// <summary>
    /// Only the six listed names are known. Any other resolution text parses as UNDEFINED.
    /// </summary>
    public class VideoResolutions
	{
		public enum TYPE
		{
			UNDEFINED,
			QCIF,
			CIF,
			QVGA,
			VGA,
			SD,
			HD
		};

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.QCIF:
                    return "qcif";
                case TYPE.CIF:
                    return "cif";
                case TYPE.QVGA:
                    return "qvga";
                case TYPE.VGA:
                    return "vga";
                case TYPE.SD:
                    return "sd";
                case TYPE.HD:
                    return "hd";
            }

            return "";
        }


		public static TYPE GetTypeFromName (string sName)
		{
			if (sName.CompareTo ("qcif") == 0)
				return TYPE.QCIF;
			// "qcif" was already tested above and does not equal "cif". The test order matters
			// only for speed, not for the result.
			if (sName.CompareTo ("cif") == 0)
				return TYPE.CIF;
			if (sName.CompareTo ("qvga") == 0)
				return TYPE.QVGA;
			if (sName.CompareTo ("vga") == 0)
				return TYPE.VGA;
			if (sName.CompareTo ("sd") == 0)
				return TYPE.SD;
			if (sName.CompareTo ("hd") == 0)
				return TYPE.HD;
			return TYPE.UNDEFINED;
		}
    }

    /// <summary>
    /// These names are the same as SignalingEntityState's names, except that "trying" exists only
    /// there. The same text parses into either enum, so the caller decides which class to use.
    /// </summary>
    public class SignalingStates
	{
		public enum TYPE
		{
			UNDEFINED,
			IDLE,
			REGISTERING,
            REGISTERED,
            INSERVICE,
            NOSERVICE,
            UNREGISTERING
		};

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.REGISTERING:
                    return "registering";
                case TYPE.REGISTERED:
                    return "registered";
                case TYPE.INSERVICE:
                    return "inservice";
                case TYPE.NOSERVICE:
                    return "noservice";
                case TYPE.UNREGISTERING:
                    return "unregistering";
            }

            return "";
        }


		public static TYPE GetTypeFromName (string sName)
		{
			if (sName.CompareTo ("idle") == 0)
				return TYPE.IDLE;
			if (sName.CompareTo ("registering") == 0)
				return TYPE.REGISTERING;
            if (sName.CompareTo("registered") == 0)
                return TYPE.REGISTERED;
            if (sName.CompareTo("inservice") == 0)
                return TYPE.INSERVICE;
            if (sName.CompareTo("noservice") == 0)
                return TYPE.NOSERVICE;
            if (sName.CompareTo("unregistering") == 0)
                return TYPE.UNREGISTERING;
            // Text "trying" is valid for SignalingEntityState but ends here as UNDEFINED.
            return TYPE.UNDEFINED;
		}
	}

	/// <summary>
	/// Two real states plus UNDEFINED. Text that is neither "connected" nor "disconnected" yields
	/// UNDEFINED, not DISCONNECTED.
	/// </summary>
	public class VideoCallState
    {
        public enum TYPE
        {
            UNDEFINED,
            CONNECTED,
            DISCONNECTED
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.CONNECTED:
                    return "connected";
                case TYPE.DISCONNECTED:
                    return "disconnected";
            }

            return "";
        }


        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("connected") == 0)
                return TYPE.CONNECTED;
            if (sName.CompareTo("disconnected") == 0)
                return TYPE.DISCONNECTED;
            return TYPE.UNDEFINED;
        }
    }

    /// <summary>
    /// "idle" is also a name in both signaling classes, so a bare "idle" string does not show which
    /// state class it belongs to.
    /// </summary>
    public class VideoSystemState
	{
		public enum TYPE
		{
			UNDEFINED,
			IDLE,
			STARTING,
			STARTED,
			ACTIVE,
			INACTIVE,
			STOPPING,
            FAILED
		};

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.STARTING:
                    return "starting";
                case TYPE.STARTED:
                    return "started";
                case TYPE.ACTIVE:
                    return "active";
                case TYPE.INACTIVE:
                    return "inactive";
                case TYPE.STOPPING:
                    return "stopping";
                case TYPE.FAILED:
                    return "failed";
            }

            return "";
        }


		public static TYPE GetTypeFromName (string sName)
		{
			if (sName.CompareTo ("idle") == 0)
				return TYPE.IDLE;
			if (sName.CompareTo ("starting") == 0)
				return TYPE.STARTING;
			if (sName.CompareTo ("started") == 0)
				return TYPE.STARTED;
			if (sName.CompareTo ("active") == 0)
				return TYPE.ACTIVE;
			if (sName.CompareTo ("inactive") == 0)
				return TYPE.INACTIVE;
			if (sName.CompareTo ("stopping") == 0)
				return TYPE.STOPPING;
			if (sName.CompareTo ("failed") == 0)
				return TYPE.FAILED;
            // Unknown text, including capitalised forms such as "Active", gives UNDEFINED.
            return TYPE.UNDEFINED;
		}
	}

	/// <summary>
	/// Holds two kinds of event with their text names.
	/// </summary>
	public class VideoRefreshEventType
    {
        public enum TYPE
        {
            UNDEFINED,
            SENT,
            REQUESTED
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SENT:
                    return "sent";
                case TYPE.REQUESTED:
                    return "requested";
            }

            return "";
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("sent") == 0)
                return TYPE.SENT;
            if (sName.CompareTo("requested") == 0)
                return TYPE.REQUESTED;
            return TYPE.UNDEFINED;
        }
    }

    /// <summary>
    /// Names start with a capital letter, unlike most classes here, so "tx" or "TX" parse as
    /// UNDEFINED. Only "Tx" and "Rx" match.
    /// </summary>
    public class StreamType
    {
        public enum TYPE
        {
            UNDEFINED,
            TX,
            RX
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.TX:
                    return "Tx";
                case TYPE.RX:
                    return "Rx";
            }

            return "";
        }


        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("Tx") == 0)
                return TYPE.TX;
            if (sName.CompareTo("Rx") == 0)
                return TYPE.RX;
            return TYPE.UNDEFINED;
        }
    }

    /// <summary>
    /// TRYING sits in second place, so every later member is one higher than its namesake in
    /// SignalingStates. For example, REGISTERING is 2 there and 3 here. A numeric cast between the
    /// two enums therefore picks the wrong member. Converting through GetNameFromType and then
    /// GetTypeFromName keeps the meaning for every shared name.
    /// </summary>
    public class SignalingEntityState
    {
        public enum TYPE
        {
            UNDEFINED,
            IDLE,
            TRYING,
            REGISTERING,
            REGISTERED,
            INSERVICE,
            NOSERVICE,
            UNREGISTERING
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.TRYING:
                    return "trying";
                case TYPE.REGISTERING:
                    return "registering";
                case TYPE.REGISTERED:
                    return "registered";
                case TYPE.INSERVICE:
                    return "inservice";
                case TYPE.NOSERVICE:
                    return "noservice";
                case TYPE.UNREGISTERING:
                    return "unregistering";
            }

            return "";
        }


        /// <summary>
        /// Same matching rules as the other parsers: non-null input, exact case-sensitive
        /// whole-string equality, and UNDEFINED for anything else.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("idle") == 0)
                return TYPE.IDLE;
            if (sName.CompareTo("trying") == 0)
                return TYPE.TRYING;
            if (sName.CompareTo("registering") == 0)
                return TYPE.REGISTERING;
            if (sName.CompareTo("registered") == 0)
                return TYPE.REGISTERED;
            if (sName.CompareTo("inservice") == 0)
                return TYPE.INSERVICE;
            if (sName.CompareTo("noservice") == 0)
                return TYPE.NOSERVICE;
            if (sName.CompareTo("unregistering") == 0)
                return TYPE.UNREGISTERING;
            return TYPE.UNDEFINED;
        }
    }

    /// <summary>
    /// UNDEFINED is kept apart from FAILURE. Text that cannot be parsed yields UNDEFINED, so code
    /// that checks only for FAILURE will not treat an unreadable result as a failure.
    /// </summary>
    public class ResultCode
    {
        public enum TYPE
        {
            UNDEFINED,
            SUCCESS,
            FAILURE
        };

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SUCCESS:
                    return "success";
                case TYPE.FAILURE:
                    return "failure";
            }

            return "";
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("success") == 0)
                return TYPE.SUCCESS;
            if (sName.CompareTo("failure") == 0)
                return TYPE.FAILURE;
            // Reached for null-free text that is neither "success" nor "failure", including "".
            return TYPE.UNDEFINED;
        }
    }
}

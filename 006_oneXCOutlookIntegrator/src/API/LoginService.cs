/*
 * Defines a set of message classes whose public fields travel as XML elements with matching names.
 * To send, a caller passes an XmlTextWriter to SerializeProperties, which writes one element per
 * field through WriteElementString or the inherited WriteBoolElement. To receive,
 * DeserializeProperties reads each field back out of a raw XML string with the inherited
 * GetElement, GetElementAsBool, GetElementAsInt or GetElementAsUInt helpers. An optional value is
 * paired with a ...Specified flag, which decides whether its element is written and records
 * whether it was found on read. Every class also gets value equality: == and != settle the null
 * cases, then defer to Equals, which checks the type, then the base class, then each field in
 * turn.
 */
using System;
using SparkManager;
using System.Xml;


namespace oneXCOutlookIntegrator.API
{
    /// <summary>
    /// Carries nine fields, and each becomes an element of the same name. serverVersion and
    /// phoneName are the only two left out when they are null; every other field is written
    /// whatever it holds.
    /// </summary>
    public class LoginStatusEvent : BaseMessage
    {
        public string type;

        public bool registered;

        public bool inactive;

        public string serverVersion;

        public string phoneName;

        public bool multipleContactsRegistered;

        public string userName;

        public string prevUserName;

        public int statusCode;


		// Overloaded operator ==
		public static bool operator == (LoginStatusEvent lhs, LoginStatusEvent rhs)
		{
			// Two nulls count as equal. ReferenceEquals is used rather than == because a null
			// comparison with == inside this operator would bind to the operator itself and
			// recurse without end.
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			// If exactly one side is null the result is unequal. This check also keeps the
			// lhs.Equals call below from running on a null reference.
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			// Both sides are non-null here, so the field-by-field comparison is left to Equals.
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (LoginStatusEvent lhs, LoginStatusEvent rhs)
		{
			// Negating == keeps the two operators consistent, including both null cases.
			return !(lhs == rhs);
		}

		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			// Casting to object turns this into a plain reference test against null that bypasses
			// the overloaded ==. It rejects null and any object that is not a LoginStatusEvent or
			// a subclass of it.
			if (obj as LoginStatusEvent as object == null)
				return false;
			
			// Whatever the base class compares must also match before this class's own fields are
			// checked.
			if (!base.Equals (obj)) 
				return false;

			// This cast cannot throw, because the as-test above has already shown that obj is a
			// LoginStatusEvent.
			LoginStatusEvent objLoginStatusEvent = (LoginStatusEvent)obj; 
			
			// String != compares contents, not references, so two strings deserialized separately
			// with the same text count as equal, and two nulls are equal too.
			if (type != objLoginStatusEvent.type) 
				return false;
				
			if (registered != objLoginStatusEvent.registered) 
				return false;
				
			if (inactive != objLoginStatusEvent.inactive) 
				return false;
				
			if (serverVersion != objLoginStatusEvent.serverVersion) 
				return false;
				
			if (phoneName != objLoginStatusEvent.phoneName) 
				return false;
				
			if (multipleContactsRegistered != objLoginStatusEvent.multipleContactsRegistered) 
				return false;
				
			if (userName != objLoginStatusEvent.userName) 
				return false;
				
			if (prevUserName != objLoginStatusEvent.prevUserName) 
				return false;
				
			if (statusCode != objLoginStatusEvent.statusCode)
				return false;
				
			// Reached only when every field above matches; the checks return at the first
			// difference.
			return true;
		}
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			// None of the fields compared in Equals are mixed into the hash; the result is
			// whatever the base class returns.
			return base.GetHashCode ();
		}
		
        /// <summary>
        /// Writes the elements in a fixed order: type, registered, inactive, the two optional
        /// strings, multipleContactsRegistered, userName, prevUserName, statusCode. Element names
        /// are case-sensitive and must match the names DeserializeProperties looks up.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // WriteElementString escapes characters such as < and & in the text, so string fields
            // need no escaping before they are written.
            xmlWriter.WriteElementString("type", type);
            WriteBoolElement(xmlWriter, "registered", registered);
            WriteBoolElement(xmlWriter, "inactive", inactive);
            // These null checks omit the element entirely when it is unset, so a receiver sees no
            // serverVersion or phoneName element at all.
            if (serverVersion != null) xmlWriter.WriteElementString("serverVersion", serverVersion);
            if (phoneName != null) xmlWriter.WriteElementString("phoneName", phoneName);
            WriteBoolElement(xmlWriter, "multipleContactsRegistered", multipleContactsRegistered);
            xmlWriter.WriteElementString("userName", userName);
            xmlWriter.WriteElementString("prevUserName", prevUserName);
            // statusCode is written as decimal text, so 3 becomes "3", and it is read back with
            // GetElementAsInt.
            xmlWriter.WriteElementString("statusCode", System.Convert.ToString(statusCode));
        }

        /// <summary>
        /// Each helper call receives the whole XML string and one element name. No position or
        /// state is passed from one call to the next.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            type = GetElement(sXML, "type");
            registered = GetElementAsBool(sXML, "registered");
            inactive = GetElementAsBool(sXML, "inactive");
            // When these two elements are absent, what the fields hold depends on GetElement,
            // matching the write side, which leaves them out when null.
            serverVersion = GetElement(sXML, "serverVersion");
            phoneName = GetElement(sXML, "phoneName");
            multipleContactsRegistered = GetElementAsBool(sXML, "multipleContactsRegistered");
            userName = GetElement(sXML, "userName");
            prevUserName = GetElement(sXML, "prevUserName");
            statusCode = GetElementAsInt(sXML, "statusCode");
        }
    }

    /// <summary>
    /// retryAttempt is optional: retryAttemptSpecified decides whether it is written and records
    /// whether it was present when read.
    /// </summary>
    public class LoginStartedEvent : BaseMessage
    {
        public string type;

        public bool retryAttempt;

        /// <summary>
        /// A sender must set this to true for retryAttempt to be written at all; false leaves the
        /// element out.
        /// </summary>
        public bool retryAttemptSpecified;
        
		// Overloaded operator ==
		public static bool operator == (LoginStartedEvent lhs, LoginStartedEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (LoginStartedEvent lhs, LoginStartedEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as LoginStartedEvent as object == null)
				return false;
			
			if (!base.Equals (obj)) 
				return false;

			LoginStartedEvent objLoginStartedEvent = (LoginStartedEvent)obj; 

			if (type != objLoginStartedEvent.type) 
				return false;
			
			// The value and its flag are compared separately. Two events whose flags are both
			// false still count as unequal if their unwritten retryAttempt values differ.
			if (retryAttempt != objLoginStartedEvent.retryAttempt) 
				return false;
			
			if (retryAttemptSpecified != objLoginStartedEvent.retryAttemptSpecified)
				return false;
				
			return true;
		}
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("type", type);
            // For example, with retryAttemptSpecified false only the type element is written,
            // whatever retryAttempt holds.
            if (retryAttemptSpecified) WriteBoolElement(xmlWriter, "retryAttempt", retryAttempt);
        }

        public override void DeserializeProperties(string sXML)
        {
            // found is passed to the helper by reference, and the helper reports through it
            // whether the retryAttempt element was present.
            bool found = false;

            type = GetElement(sXML, "type");
            retryAttempt = GetElementAsBool(sXML, "retryAttempt", ref found);
            // The helper's report is copied into the flag. A message that is deserialized and then
            // serialized again therefore writes retryAttempt only if the helper reported it
            // present.
            retryAttemptSpecified = found;
        }
    }

    /// <summary>
    /// Derives from XMLObject rather than BaseMessage like the classes around it, but follows the
    /// same serialize, deserialize and equality pattern. All three of its fields are always
    /// written.
    /// </summary>
    public class LoginTimerCommand : XMLObject
    {
        public int command;

        public int intervalMs;

        public bool onTimeout;

		// Overloaded operator ==
		public static bool operator == (LoginTimerCommand lhs, LoginTimerCommand rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (LoginTimerCommand lhs, LoginTimerCommand rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as LoginTimerCommand as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			LoginTimerCommand objLoginTimerCommand = (LoginTimerCommand)obj; 
			
			if (command != objLoginTimerCommand.command)
				return false;
				
			if (intervalMs != objLoginTimerCommand.intervalMs) 
				return false;
				
			if (onTimeout != objLoginTimerCommand.onTimeout)
				return false;
			
			return true;
		}		
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // The two ints are written as decimal text, so intervalMs 5000 becomes "5000".
            // onTimeout goes through WriteBoolElement, whose text form is defined by the base
            // class.
            xmlWriter.WriteElementString("command", System.Convert.ToString(command));
            xmlWriter.WriteElementString("intervalMs", System.Convert.ToString(intervalMs));
            WriteBoolElement(xmlWriter, "onTimeout", onTimeout);
        }

        public override void DeserializeProperties(string sXML)
        {
            command = GetElementAsInt(sXML, "command");
            intervalMs = GetElementAsInt(sXML, "intervalMs");
            onTimeout = GetElementAsBool(sXML, "onTimeout");
        }
    }

    /// <summary>
    /// userLogoff starts true on a new instance, so a sender that sets only type still sends
    /// userLogoff as true.
    /// </summary>
    public class LogoffStartedEvent : BaseMessage
    {
        public string type;

        public bool userLogoff = true;

		// Overloaded operator ==
		public static bool operator == (LogoffStartedEvent lhs, LogoffStartedEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (LogoffStartedEvent lhs, LogoffStartedEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as LogoffStartedEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			LogoffStartedEvent objLogoffStartedEvent = (LogoffStartedEvent)obj; 
			
			if (type != objLogoffStartedEvent.type) 
				return false;
				
			if (userLogoff != objLogoffStartedEvent.userLogoff)
				return false;
			
			return true;
		}	
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("type", type);
            WriteBoolElement(xmlWriter, "userLogoff", userLogoff);
        }

        public override void DeserializeProperties(string sXML)
        {
            type = GetElement(sXML, "type");
            // The initializer's true does not survive deserialization. The field always takes
            // whatever GetElementAsBool returns, including when the element is absent.
            userLogoff = GetElementAsBool(sXML, "userLogoff");
        }
    }

    public class OutboundSubscribeStatusEvent : BaseMessage
    {
        /// <summary>
        /// The field is named _event because event is a C# keyword, while the element on the wire
        /// is plain "event". This is the only field in the file whose name differs from its element
        /// name.
        /// </summary>
        public string _event;

        public string status;

        /// <summary>
        /// Unsigned, so it is read with GetElementAsUInt rather than the int helper used by the
        /// other classes.
        /// </summary>
        public uint expires;

		// Overloaded operator ==
		public static bool operator == (OutboundSubscribeStatusEvent lhs, OutboundSubscribeStatusEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (OutboundSubscribeStatusEvent lhs, OutboundSubscribeStatusEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as OutboundSubscribeStatusEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			OutboundSubscribeStatusEvent objOutboundSubscribeStatusEvent = (OutboundSubscribeStatusEvent)obj; 
			
			if (_event != objOutboundSubscribeStatusEvent._event) 
				return false;
				
			if (status != objOutboundSubscribeStatusEvent.status) 
				return false;
				
			if (expires != objOutboundSubscribeStatusEvent.expires)
				return false;
			
			return true;
		}			
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // All three elements are written unconditionally. A null string still produces its
            // element, and expires becomes decimal text, so 3600 becomes "3600".
            xmlWriter.WriteElementString("event", _event);
            xmlWriter.WriteElementString("status", status);
            xmlWriter.WriteElementString("expires", System.Convert.ToString(expires));
        }

        public override void DeserializeProperties(string sXML)
        {
            _event = GetElement(sXML, "event");
            status = GetElement(sXML, "status");
            expires = GetElementAsUInt(sXML, "expires");
        }
    }

    /// <summary>
    /// Two fields, both always written: a string, and an int state written as decimal text.
    /// </summary>
    public class SubscriptionActivityEvent : BaseMessage
    {
        public string ManagerName;

        public int state;

		// Overloaded operator ==
		public static bool operator == (SubscriptionActivityEvent lhs, SubscriptionActivityEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (SubscriptionActivityEvent lhs, SubscriptionActivityEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as SubscriptionActivityEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			SubscriptionActivityEvent objSubscriptionActivityEvent = (SubscriptionActivityEvent)obj; 
			
			if (ManagerName != objSubscriptionActivityEvent.ManagerName) 
				return false;
				
			if (state != objSubscriptionActivityEvent.state)
				return false;
			
			return true;
		}			
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // The element name keeps the capital letter, so the tag is "ManagerName", and the
            // reader must look up exactly that spelling.
            xmlWriter.WriteElementString("ManagerName", ManagerName);
            xmlWriter.WriteElementString("state", System.Convert.ToString(state));
        }

        public override void DeserializeProperties(string sXML)
        {
            ManagerName = GetElement(sXML, "ManagerName");
            state = GetElementAsInt(sXML, "state");
        }
    }

    /// <summary>
    /// Holds a single boolean, which Equals compares in addition to whatever the base class
    /// compares.
    /// </summary>
    public class SMActivationCompleteEvent : BaseMessage
    {
        public bool subscribed;

		// Overloaded operator ==
		public static bool operator == (SMActivationCompleteEvent lhs, SMActivationCompleteEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (SMActivationCompleteEvent lhs, SMActivationCompleteEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as SMActivationCompleteEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			SMActivationCompleteEvent objSMActivationCompleteEvent = (SMActivationCompleteEvent)obj; 
			
			if (subscribed != objSMActivationCompleteEvent.subscribed)
				return false;
			
			return true;
		}		
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // This is the only element written, so the message body depends entirely on how
            // WriteBoolElement renders the flag.
            WriteBoolElement(xmlWriter, "subscribed", subscribed);
        }

        public override void DeserializeProperties(string sXML)
        {
            subscribed = GetElementAsBool(sXML, "subscribed");
        }
    }

    /// <summary>
    /// Holds a single string status, which Equals compares by content and SerializeProperties
    /// writes even when it is null.
    /// </summary>
    public class StartupStatusEvent : BaseMessage
    {
        public string status;

		// Overloaded operator ==
		public static bool operator == (StartupStatusEvent lhs, StartupStatusEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (StartupStatusEvent lhs, StartupStatusEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as StartupStatusEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			StartupStatusEvent objStartupStatusEvent = (StartupStatusEvent)obj; 
			
			if (status != objStartupStatusEvent.status) 
				return false;
			
			return true;
		}
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("status", status);
        }

        public override void DeserializeProperties(string sXML)
        {
            status = GetElement(sXML, "status");
        }
    }

    /// <summary>
    /// On a new instance reboot defaults to true and logoff to false. Both are always written, so
    /// an instance left at its defaults sends reboot true and logoff false.
    /// </summary>
    public class ShutdownStartedEvent : BaseMessage
    {
        public bool reboot = true;

        public bool logoff;

		// Overloaded operator ==
		public static bool operator == (ShutdownStartedEvent lhs, ShutdownStartedEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (ShutdownStartedEvent lhs, ShutdownStartedEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as ShutdownStartedEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			ShutdownStartedEvent objShutdownStartedEvent = (ShutdownStartedEvent)obj; 
			
			if (reboot != objShutdownStartedEvent.reboot) 
				return false;
				
			if (logoff != objShutdownStartedEvent.logoff)
				return false;
			
			return true;
		}		
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "reboot", reboot);
            WriteBoolElement(xmlWriter, "logoff", logoff);
        }

        public override void DeserializeProperties(string sXML)
        {
            // As in the other classes, the true default of reboot is replaced by the parsed value
            // on every read.
            reboot = GetElementAsBool(sXML, "reboot");
            logoff = GetElementAsBool(sXML, "logoff");
        }
    }

    /// <summary>
    /// Holds one string, userName, written and read under the element name "userName", with the
    /// same case as LoginStatusEvent's field of that name.
    /// </summary>
    public class ContactsRegisteredEvent : BaseMessage
    {
        public string userName;

		// Overloaded operator ==
		public static bool operator == (ContactsRegisteredEvent lhs, ContactsRegisteredEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (ContactsRegisteredEvent lhs, ContactsRegisteredEvent rhs)
		{
			return !(lhs == rhs);
		}	
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as ContactsRegisteredEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			ContactsRegisteredEvent objContactsRegisteredEvent = (ContactsRegisteredEvent)obj;
			
			if (userName != objContactsRegisteredEvent.userName)
				return false;
			
			return true;
		}
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("userName", userName);
        }

        public override void DeserializeProperties(string sXML)
        {
            userName = GetElement(sXML, "userName");
        }
    }

    /// <summary>
    /// Carries two ints that are written as decimal text and read back with GetElementAsInt.
    /// Nothing in this class interprets their values.
    /// </summary>
    public class SocketConnectionEvent : BaseMessage
    {
        public int socketHandle;

        public int eventType;
        
		// Overloaded operator ==
		public static bool operator == (SocketConnectionEvent lhs, SocketConnectionEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (SocketConnectionEvent lhs, SocketConnectionEvent rhs)
		{
			return !(lhs == rhs);
		}			
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as SocketConnectionEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			SocketConnectionEvent objSocketConnectionEvent = (SocketConnectionEvent)obj; 
			
			if (socketHandle != objSocketConnectionEvent.socketHandle) 
				return false;
				
			if (eventType != objSocketConnectionEvent.eventType)
				return false;
			
			return true;
		}			
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("socketHandle", System.Convert.ToString(socketHandle));
            xmlWriter.WriteElementString("eventType", System.Convert.ToString(eventType));
        }

        public override void DeserializeProperties(string sXML)
        {
            socketHandle = GetElementAsInt(sXML, "socketHandle");
            eventType = GetElementAsInt(sXML, "eventType");
        }
    }

    /// <summary>
    /// Five fields, all always written. MultipleContactsRegistered, RegistrationContactEvent and
    /// ActiveID use capitalised element names that must match exactly on both sides.
    /// </summary>
    public class RegistrationStateChangeEvent : BaseMessage
    {
        public string contact;

        public int state;

        public bool MultipleContactsRegistered;

        public int RegistrationContactEvent;

        /// <summary>
        /// Starts true on a new instance, so it is sent as true unless a sender clears it; on read
        /// it takes the parsed value instead.
        /// </summary>
        public bool ActiveID = true;
        
		// Overloaded operator ==
		public static bool operator == (RegistrationStateChangeEvent lhs, RegistrationStateChangeEvent rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (RegistrationStateChangeEvent lhs, RegistrationStateChangeEvent rhs)
		{
			return !(lhs == rhs);
		}
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as RegistrationStateChangeEvent as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			RegistrationStateChangeEvent objRegistrationStateChangeEvent = (RegistrationStateChangeEvent)obj; 
			
			if (contact != objRegistrationStateChangeEvent.contact) 
				return false;
				
			if (state != objRegistrationStateChangeEvent.state) 
				return false;
				
			if (MultipleContactsRegistered != objRegistrationStateChangeEvent.MultipleContactsRegistered) 
				return false;
				
            if (RegistrationContactEvent != objRegistrationStateChangeEvent.RegistrationContactEvent) 
				return false;

            // ActiveID is compared last, so every earlier field must already match before it is
            // looked at.
            if (ActiveID != objRegistrationStateChangeEvent.ActiveID)
                return false;
			
			return true;
		}

		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("contact", contact);
            xmlWriter.WriteElementString("state", System.Convert.ToString(state));
            WriteBoolElement(xmlWriter, "MultipleContactsRegistered", MultipleContactsRegistered);
            xmlWriter.WriteElementString("RegistrationContactEvent", System.Convert.ToString(RegistrationContactEvent));
            WriteBoolElement(xmlWriter, "ActiveID", ActiveID);
        }

        public override void DeserializeProperties(string sXML)
        {
            contact = GetElement(sXML, "contact");
            state = GetElementAsInt(sXML, "state");
            MultipleContactsRegistered = GetElementAsBool(sXML, "MultipleContactsRegistered");
            RegistrationContactEvent = GetElementAsInt(sXML, "RegistrationContactEvent");
            ActiveID = GetElementAsBool(sXML, "ActiveID");
        }
    }

    /// <summary>
    /// Derives from BaseRequest. Both flags default to true, so a request built without touching
    /// them sends forceLogoff and userLogoff as true.
    /// </summary>
    public class LogoffRequest : BaseRequest
    {
        public bool forceLogoff = true;

        public bool userLogoff = true;
        
		// Overloaded operator ==
		public static bool operator == (LogoffRequest lhs, LogoffRequest rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (LogoffRequest lhs, LogoffRequest rhs)
		{
			return !(lhs == rhs);
		}

		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as LogoffRequest as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			LogoffRequest objLogoffRequest = (LogoffRequest)obj; 
			
			if (forceLogoff != objLogoffRequest.forceLogoff) 
				return false;
				
			if (userLogoff != objLogoffRequest.userLogoff) 
				return false;
			
			return true;
		}	
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "forceLogoff", forceLogoff);
            WriteBoolElement(xmlWriter, "userLogoff", userLogoff); 
        }

        public override void DeserializeProperties(string sXML)
        {
            // Both assignments are unconditional, so the true defaults are replaced by whatever
            // the helper returns, even when an element is missing.
            forceLogoff = GetElementAsBool(sXML, "forceLogoff");
            userLogoff = GetElementAsBool(sXML, "userLogoff");
        }
    }

    /// <summary>
    /// mediaState is always written. connectionId and conferenceId are each optional and gated by
    /// their own Specified flag, so either, both or neither id element can appear.
    /// </summary>
    public class SetMediaStateRequest : BaseRequest
    {
        public string mediaState;

        public int connectionId;

        public bool connectionIdSpecified;

        public int conferenceId;

        public bool conferenceIdSpecified;
        
		// Overloaded operator ==
		public static bool operator == (SetMediaStateRequest lhs, SetMediaStateRequest rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (SetMediaStateRequest lhs, SetMediaStateRequest rhs)
		{
			return !(lhs == rhs);
		}

		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as SetMediaStateRequest as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			SetMediaStateRequest objSetMediaStateRequest = (SetMediaStateRequest)obj; 
			
			if (mediaState != objSetMediaStateRequest.mediaState) 
				return false;
				
			if (connectionId != objSetMediaStateRequest.connectionId) 
				return false;
				
			if (connectionIdSpecified != objSetMediaStateRequest.connectionIdSpecified) 
				return false;
				
			if (conferenceId != objSetMediaStateRequest.conferenceId) 
				return false;
				
			if (conferenceIdSpecified != objSetMediaStateRequest.conferenceIdSpecified) 
				return false;
			
			return true;
		}		
		
		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("mediaState", mediaState);
            if (connectionIdSpecified) xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            // For example, connectionIdSpecified true with connectionId 7 and
            // conferenceIdSpecified false writes only the mediaState and connectionId elements.
            if (conferenceIdSpecified) xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
        }

        public override void DeserializeProperties(string sXML)
        {
            // One found variable serves both optional reads. Each Specified flag is copied from it
            // right after its own read, before the next call passes it back in.
            bool found = false;
            mediaState = GetElement(sXML, "mediaState");
            connectionId = GetElementAsInt(sXML, "connectionId", ref found);
            connectionIdSpecified = found;
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref found);
            conferenceIdSpecified = found;
        }

    }

    /// <summary>
    /// Derives from BaseResponse and carries the same two optional ids as SetMediaStateRequest,
    /// without mediaState. With neither flag set, SerializeProperties writes no elements of its
    /// own.
    /// </summary>
    public class MediaStateResponse : BaseResponse
    {
        public int connectionId;

        public bool connectionIdSpecified;

        public int conferenceId;

        public bool conferenceIdSpecified;
        
		// Overloaded operator ==
		public static bool operator == (MediaStateResponse lhs, MediaStateResponse rhs)
		{
			if (System.Object.ReferenceEquals (lhs, null) && System.Object.ReferenceEquals (rhs, null))
				return true;
			
			if (System.Object.ReferenceEquals (lhs, null) || System.Object.ReferenceEquals (rhs, null)) 
				return false;
			
			return lhs.Equals (rhs);
		}
		
		// This is required by the compiler since we override the equality operator
		public static bool operator != (MediaStateResponse lhs, MediaStateResponse rhs)
		{
			return !(lhs == rhs);
		}
		
		// Overload the Equals method
		override public bool Equals (Object obj)
		{
			if (obj as MediaStateResponse as object == null)
				return false;
				
			if (!base.Equals (obj)) 
				return false;

			MediaStateResponse objMediaStateResponse = (MediaStateResponse)obj; 
			
			// Ids and flags are compared separately, so an unspecified id with a different stored
			// value still makes two responses unequal.
			if (connectionId != objMediaStateResponse.connectionId) 
				return false;
				
			if (connectionIdSpecified != objMediaStateResponse.connectionIdSpecified) 
				return false;
				
			if (conferenceId != objMediaStateResponse.conferenceId) 
				return false;
				
			if (conferenceIdSpecified != objMediaStateResponse.conferenceIdSpecified) 
				return false;
			
			return true;
		}

		// GetHashCode is required since we overrode the equality operator
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            if (connectionIdSpecified) xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            if (conferenceIdSpecified) xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
        }

        public override void DeserializeProperties(string sXML)
        {
            // The same single found variable is reused for both reads, and each flag copies it
            // straight after its own lookup, as in SetMediaStateRequest.
            bool found = false;
            connectionId = GetElementAsInt(sXML, "connectionId", ref found);
            connectionIdSpecified = found;
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref found);
            conferenceIdSpecified = found;
        }
    }
}

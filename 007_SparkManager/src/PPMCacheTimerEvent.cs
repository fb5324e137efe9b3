/*
 * Carries a timer state and a soft-key flag as a message with value equality and XML
 * serialization. enableSoftkey goes out and back through WriteBoolElement and GetElementAsBool.
 * timerState travels as a name through TimerState.GetNameFromType and GetTypeFromName.
 */
using System;
using System.Xml;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;

namespace SparkManager
{
	//
	// CLASS: PPMCacheTimerEvent
	//
	public class PPMCacheTimerEvent : BaseMessage
	{
		// Variables
		public bool enableSoftkey = true;
		/// <summary>
		/// Written as a name, not a number, and mapped back to the enum when read.
		/// </summary>
		public TimerState.TYPE timerState;

		// Operators
		public static bool operator == (PPMCacheTimerEvent lhs, PPMCacheTimerEvent rhs)
		{
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (PPMCacheTimerEvent lhs, PPMCacheTimerEvent rhs) 
		{
			return !(lhs == rhs);
		}
	
		// Equals
		public override bool Equals(object obj)
		{
			PPMCacheTimerEvent o = obj as PPMCacheTimerEvent;

			// Casting null uses the overloaded ==, which does not call Equals.
			if (o == (PPMCacheTimerEvent) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: numeric, enumeration
			if (enableSoftkey != o.enableSoftkey)
				return false;
			if (timerState != o.timerState)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			// Only the base hash is returned, so both fields are left out of it.
			return base.GetHashCode();
		}
	
		// SerializeProperties
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Variables
			WriteBoolElement (xmlWriter, "enableSoftkey", enableSoftkey);
			xmlWriter.WriteElementString("timerState", TimerState.GetNameFromType(timerState));
		}
	
		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			enableSoftkey = GetElementAsBool (sXML, "enableSoftkey");
			// Both fields are overwritten on every read, so the true default of enableSoftkey
			// applies only to instances that are never deserialized.
			timerState = TimerState.GetTypeFromName(GetElement(sXML, "timerState"));
		}
	}
}

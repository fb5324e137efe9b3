/*
 * Wraps a ContactDataRules object in a message so it can be compared and passed through the XML
 * serialization hooks. Writing nests the rules' own output inside a rules element. Reading
 * extracts that element and hands its content to a new ContactDataRules. When the element is
 * absent or empty, rules is left untouched.
 */
using System;
using System.Xml;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;

namespace SparkManager
{
	//
	// CLASS: ContactDataRulesUpdatedEvent
	//
	public class ContactDataRulesUpdatedEvent : BaseMessage
	{
		// Variables
		public ContactDataRules rules;

		// Operators
		public static bool operator == (ContactDataRulesUpdatedEvent lhs, ContactDataRulesUpdatedEvent rhs)
		{
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (ContactDataRulesUpdatedEvent lhs, ContactDataRulesUpdatedEvent rhs) 
		{
			return !(lhs == rhs);
		}

		// Equals
		public override bool Equals(object obj)
		{
			ContactDataRulesUpdatedEvent o = obj as ContactDataRulesUpdatedEvent;

			// Casting null picks the overloaded ==, which stops at ReferenceEquals, so this check
			// does not call Equals again.
			if (o == (ContactDataRulesUpdatedEvent) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: objects
			if (rules != o.rules)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// SerializeProperties
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Variables
			if (rules != null)
			{
			  xmlWriter.WriteStartElement (null, "rules", null);
			  rules.SerializeProperties(xmlWriter);
			  xmlWriter.WriteEndElement ();
			}
		}
	
		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			string element = "";
			element = GetElement(sXML, "rules");
			// With no rules element the field keeps its previous value, so a null rules field
			// reads back as null on a fresh object.
			if (element != "")
			{
				rules = new ContactDataRules();
				rules.DeserializeProperties(element);
			}
		}
	}
}

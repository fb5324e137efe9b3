/*
 * Carries a button's id, LED state and icon as integers plus an updateAll flag, as a message that
 * serializes each value to an XML element and reads it back. The integers go through
 * Convert.ToString and GetElementAsInt, while updateAll uses the inherited helpers
 * WriteBoolElement and GetElementAsBool. Equality requires the same type, base agreement and all
 * four fields equal; == settles null operands first.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// SendSBMLedStateEvent p = new SendSBMLedStateEvent();
	/// p.buttonId = 123;
	/// p.buttonLEDState = 123;
	/// p.buttonIcon = 123;
	/// </code>
	/// </example>
	public class SendSBMLedStateEvent : BaseMessage
	{
		public int buttonId;
		public int buttonLEDState;
		public int buttonIcon;
		public bool updateAll;

		public static bool operator == ( SendSBMLedStateEvent lhs, SendSBMLedStateEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (SendSBMLedStateEvent) rhs));
		}
		public static bool operator != ( SendSBMLedStateEvent lhs, SendSBMLedStateEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as SendSBMLedStateEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			SendSBMLedStateEvent objTmp = (SendSBMLedStateEvent) obj;

			// All four fields must match; for example, button 2 with LED state 1 and button 2 with
			// LED state 0 differ.
			if (this.buttonId != objTmp.buttonId)  // Test buttonId for object equality
					return false;
			if (this.buttonLEDState != objTmp.buttonLEDState)  // Test buttonLEDState for object equality
					return false;
			if (this.buttonIcon != objTmp.buttonIcon)  // Test buttonIcon for object equality
					return false;
			if (this.updateAll != objTmp.updateAll)  // Test updateAll for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId) );
			xmlWriter.WriteElementString("buttonLEDState", Convert.ToString(buttonLEDState) );
			xmlWriter.WriteElementString("buttonIcon", Convert.ToString(buttonIcon) );
			// updateAll is written and read through a matched pair of bool helpers, so a change to
			// one side needs the same change on the other.
			WriteBoolElement(xmlWriter, "updateAll", updateAll );
		}
		public override void DeserializeProperties( string sXML )
		{
			buttonId = GetElementAsInt(sXML, "buttonId" );
			buttonLEDState = GetElementAsInt(sXML, "buttonLEDState" );
			buttonIcon = GetElementAsInt(sXML, "buttonIcon" );
			updateAll = GetElementAsBool(sXML, "updateAll" );
		}
	}
}

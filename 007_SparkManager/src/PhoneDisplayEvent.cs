/*
 * Carries a display string as a message, written as a display element and read back as raw text
 * with GetElement. Equality needs the same type, base agreement and an equal display string; ==
 * handles null operands first.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// PhoneDisplayEvent p = new PhoneDisplayEvent();
	/// p.display = "123";
	/// </code>
	/// </example>
	public class PhoneDisplayEvent : BaseMessage
	{
		public string display;

		public static bool operator == ( PhoneDisplayEvent lhs, PhoneDisplayEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (PhoneDisplayEvent) rhs));
		}
		public static bool operator != ( PhoneDisplayEvent lhs, PhoneDisplayEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as PhoneDisplayEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			PhoneDisplayEvent objTmp = (PhoneDisplayEvent) obj;

			// String != compares contents, not references, so two separately built strings holding
			// abc are equal, and two null strings also count as equal.
			if (this.display != objTmp.display)  // Test display for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("display", display );
		}
		public override void DeserializeProperties( string sXML )
		{
			display = GetElement(sXML, "display" );
		}
	}
}

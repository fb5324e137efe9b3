/*
 * Models a message carrying one integer reason code, written to XML as a reason element and read
 * back with GetElementAsInt. Equality needs the same type, base agreement and the same reason. The
 * == operator handles null operands by reference before it calls Equals.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// EmergencyCallBlockedNotificationEvent p = new EmergencyCallBlockedNotificationEvent();
	/// p.reason = 123;
	/// </code>
	/// </example>
	public class EmergencyCallBlockedNotificationEvent : BaseMessage
	{
		public int reason;

		/// <summary>
		/// Two nulls are equal and one null is unequal, checked by reference, so this operator is
		/// never re-entered.
		/// </summary>
		public static bool operator == ( EmergencyCallBlockedNotificationEvent lhs, EmergencyCallBlockedNotificationEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (EmergencyCallBlockedNotificationEvent) rhs));
		}
		public static bool operator != ( EmergencyCallBlockedNotificationEvent lhs, EmergencyCallBlockedNotificationEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as EmergencyCallBlockedNotificationEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			EmergencyCallBlockedNotificationEvent objTmp = (EmergencyCallBlockedNotificationEvent) obj;

			if (this.reason != objTmp.reason)  // Test reason for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("reason", Convert.ToString(reason) );
		}
		/// <summary>
		/// Reads reason back under the same element name that SerializeProperties writes, which
		/// keeps the round trip matched.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			reason = GetElementAsInt(sXML, "reason" );
		}
	}
}

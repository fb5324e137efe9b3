/*
 * Represents a power manager message holding one integer addr, written to and read from XML under
 * the element name addr. Instances compare equal when the base message agrees and addr matches;
 * null operands are handled in ==.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// MsgPowerManagerActiveEvent p = new MsgPowerManagerActiveEvent();
	/// </code>
	/// </example>
	public class MsgPowerManagerActiveEvent : BaseMessage
	{
		public int addr;

		public static bool operator == ( MsgPowerManagerActiveEvent lhs, MsgPowerManagerActiveEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (MsgPowerManagerActiveEvent) rhs));
		}
		public static bool operator != ( MsgPowerManagerActiveEvent lhs, MsgPowerManagerActiveEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Rejects null and foreign types first, then defers to base.Equals, so the base state
		/// counts before addr is checked.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ((obj as MsgPowerManagerActiveEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			MsgPowerManagerActiveEvent objTmp = (MsgPowerManagerActiveEvent) obj;

			if (this.addr != objTmp.addr)  // Test addr for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// For example, addr 7 goes out as an addr element holding the text 7.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("addr", Convert.ToString(addr) );
		}
		public override void DeserializeProperties( string sXML )
		{
			addr = GetElementAsInt(sXML, "addr" );
		}
	}
}

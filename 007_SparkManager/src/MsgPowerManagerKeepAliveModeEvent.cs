/*
 * Carries an integer addr and a byte info as a message; both are serialized as elements and
 * restored with the matching typed readers. Equality needs the same type, base agreement and both
 * fields equal. The == operator deals with nulls before Equals runs.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// MsgPowerManagerKeepAliveModeEvent p = new MsgPowerManagerKeepAliveModeEvent();
	/// </code>
	/// </example>
	public class MsgPowerManagerKeepAliveModeEvent : BaseMessage
	{
		public int addr;
		public byte info;

		public static bool operator == ( MsgPowerManagerKeepAliveModeEvent lhs, MsgPowerManagerKeepAliveModeEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (MsgPowerManagerKeepAliveModeEvent) rhs));
		}
		public static bool operator != ( MsgPowerManagerKeepAliveModeEvent lhs, MsgPowerManagerKeepAliveModeEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Both addr and info must match; for example, addr 3 with info 1 differs from addr 3 with
		/// info 2.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ((obj as MsgPowerManagerKeepAliveModeEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			MsgPowerManagerKeepAliveModeEvent objTmp = (MsgPowerManagerKeepAliveModeEvent) obj;

			if (this.addr != objTmp.addr)  // Test addr for object equality
					return false;
			if (this.info != objTmp.info)  // Test info for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("addr", Convert.ToString(addr) );
			xmlWriter.WriteElementString("info", Convert.ToString(info) );
		}
		/// <summary>
		/// info is read with GetElementAsByte so that it fits the byte field without a cast, while
		/// addr uses the int reader.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			addr = GetElementAsInt(sXML, "addr" );
			info = GetElementAsByte(sXML, "info" );
		}
	}
}

/*
 * Wraps a module identifier in a message that round-trips through XML as a moduleID element and
 * compares by that identifier after the base message agrees. Null handling sits in the ==
 * operator, while Equals covers the type and field checks.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// ModuleConnectEvent p = new ModuleConnectEvent();
	/// p.moduleID = 123;
	/// </code>
	/// </example>
	public class ModuleConnectEvent : BaseMessage
	{
		public int moduleID;

		public static bool operator == ( ModuleConnectEvent lhs, ModuleConnectEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (ModuleConnectEvent) rhs));
		}
		public static bool operator != ( ModuleConnectEvent lhs, ModuleConnectEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// The as-cast, together with this class's own == operator, rejects null and foreign types
		/// without recursion, since == answers null operands by reference.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ((obj as ModuleConnectEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			ModuleConnectEvent objTmp = (ModuleConnectEvent) obj;

			if (this.moduleID != objTmp.moduleID)  // Test moduleID for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Convert.ToString writes the integer as text, so moduleID 42 goes out as a moduleID
		/// element holding 42, the text that DeserializeProperties reads back.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("moduleID", Convert.ToString(moduleID) );
		}
		public override void DeserializeProperties( string sXML )
		{
			moduleID = GetElementAsInt(sXML, "moduleID" );
		}
	}
}

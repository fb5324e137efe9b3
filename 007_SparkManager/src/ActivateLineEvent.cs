/*
 * Carries a single integer, lineId, as a message that writes itself to XML and reads itself back,
 * and compares instances by that value. The == operator settles null cases itself and hands the
 * rest to Equals, which needs the base message to agree before it checks lineId.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// ActivateLineEvent p = new ActivateLineEvent();
	/// p.lineId = 123;
	/// </code>
	/// </example>
	public class ActivateLineEvent : BaseMessage
	{
		public int lineId;

		public static bool operator == ( ActivateLineEvent lhs, ActivateLineEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (ActivateLineEvent) rhs));
		}
		public static bool operator != ( ActivateLineEvent lhs, ActivateLineEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			// The as-cast turns null and other types into null. The null test then goes through
			// this class's own == operator, which resolves null operands by reference checks, so
			// it does not call Equals again.
			if ((obj as ActivateLineEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			ActivateLineEvent objTmp = (ActivateLineEvent) obj;

			if (this.lineId != objTmp.lineId)  // Test lineId for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("lineId", Convert.ToString(lineId) );
		}
		public override void DeserializeProperties( string sXML )
		{
			lineId = GetElementAsInt(sXML, "lineId" );
		}
	}
}

/*
 * Carries an integer buttonId and a string buttonType as a message, writing both as XML elements
 * and reading buttonId back as an int and buttonType as raw text. Equals requires the same type,
 * base agreement, the same id and an equal type string; == settles null operands first.
 */
namespace SparkManager
{
	using System;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// SendSBMButtonActivateEvent p = new SendSBMButtonActivateEvent();
	/// p.buttonId = 123;
	/// </code>
	/// </example>
	public class SendSBMButtonActivateEvent : BaseMessage
	{
		public int buttonId;
		public string buttonType;

		public static bool operator == ( SendSBMButtonActivateEvent lhs, SendSBMButtonActivateEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (SendSBMButtonActivateEvent) rhs));
		}
		public static bool operator != ( SendSBMButtonActivateEvent lhs, SendSBMButtonActivateEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as SendSBMButtonActivateEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			SendSBMButtonActivateEvent objTmp = (SendSBMButtonActivateEvent) obj;

			if (this.buttonId != objTmp.buttonId)  // Test buttonId for object equality
					return false;
			// String != compares text, so X equals another X built separately, and null equals
			// only null.
			if (this.buttonType != objTmp.buttonType)  // Test buttonType for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId) );
			xmlWriter.WriteElementString("buttonType", buttonType );
		}
		/// <summary>
		/// Each value is looked up by the element name that SerializeProperties used, buttonId and
		/// buttonType.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			buttonId = GetElementAsInt(sXML, "buttonId" );
			buttonType = GetElement(sXML, "buttonType" );
		}
	}
}

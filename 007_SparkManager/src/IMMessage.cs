/*
 * A single instant message: its text, a timestamp string and an incoming flag. They are written as
 * three child elements and read back by name. Equality is field by field after the base
 * comparison, with ordinal comparison for the two strings.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class IMMessage : XMLObject
	{
		//
		//	IMMessage
		//
		public string message;
		public string timestamp;
		public bool incoming;

		//
		//	==
		//
		static public bool operator == (IMMessage lhs, IMMessage rhs)
		{
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals((object)rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (IMMessage lhs, IMMessage rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			IMMessage rhs;

			rhs = obj as IMMessage;

			if(rhs == (IMMessage) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			IMMessage c = (IMMessage) obj;

			if(this.message != c.message) return false;
			if(this.timestamp != c.timestamp) return false;
			if(this.incoming != c.incoming) return false;
		
			return true;
		}	//	Equals	

		//
		//	GetHashCode
		//
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}	//	GetHashCode
	
		//
		//	SerializeProperties
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Both strings are written even when null, so their elements are always present in the
			// output, empty in that case.
			xmlWriter.WriteElementString("message", this.message);
			xmlWriter.WriteElementString("timestamp", this.timestamp);
			base.WriteBoolElement (xmlWriter, "incoming", this.incoming);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			this.message = base.GetElement(sXML, "message");
			this.timestamp = base.GetElement(sXML, "timestamp");
			// incoming has no "specified" companion, so it is always read as a plain bool.
			this.incoming = base.GetElementAsBool(sXML, "incoming");
		}	//	DeserializeProperties

	}	//	IMMessage
}

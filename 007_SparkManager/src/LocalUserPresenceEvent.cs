/*
 * Defines a message that carries one PresenceData nested inside a presence element. The element is
 * written only when presence is non-null and is rebuilt only when GetElement returns content for
 * it. Equals compares the base state and then the nested object through PresenceData's !=
 * operator.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class LocalUserPresenceEvent:BaseMessage
	{
		public PresenceData presence;

		public static bool operator == (LocalUserPresenceEvent lhs, LocalUserPresenceEvent rhs) 
		{
			if((object)lhs == null)
			{
				if((object)rhs == null)
					return true ;
				else
					return false ;
			}
			if((object)rhs == null)
				return false ;
			return lhs.Equals(rhs) ;
		}
		public static bool operator != (LocalUserPresenceEvent lhs, LocalUserPresenceEvent rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as LocalUserPresenceEvent) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			LocalUserPresenceEvent compare = (LocalUserPresenceEvent)obj;
			if(presence != compare.presence)
				return false ;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(presence != null)
			{
				xmlWriter.WriteStartElement(null,"presence",null);
				presence.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string s = "";
			s = GetElement(sXML,"presence");
			// When no presence content is found, the field is not reset, so it stays null on a new
			// instance.
			if(s != "")
			{
				presence = new PresenceData();
				presence.DeserializeProperties(s);
			}
			return ;
		}

	}
}

/*
 * Defines a message with a single userId string, written and read as a userId element. Equals adds
 * an ordinal string comparison of userId to the base check.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class PresenceBlockedEvent:BaseMessage
	{
		public string userId;

		public static bool operator == (PresenceBlockedEvent lhs, PresenceBlockedEvent rhs) 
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
		public static bool operator != (PresenceBlockedEvent lhs, PresenceBlockedEvent rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as PresenceBlockedEvent) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			PresenceBlockedEvent compare = (PresenceBlockedEvent)obj;
			if(userId != compare.userId)
				return false ;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// userId is written without a null check, unlike the optional strings in the request
			// types.
			xmlWriter.WriteElementString("userId",userId);
		}

		public override void DeserializeProperties(string sXML)
		{
			userId = GetElement(sXML,"userId");			
			return ;
		}

	}
}

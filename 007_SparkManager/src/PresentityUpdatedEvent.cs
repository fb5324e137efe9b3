/*
 * Defines a message that describes a presentity change through two strings, propertyType and
 * fullRPID, and two optional nested objects, a PersonPresence and a DevicePresence. The two
 * strings are always written. Each nested object gets its own wrapper element only when it is
 * non-null, and on read it is rebuilt only when its wrapper yields content. Equals compares the
 * strings by value and compares the nested objects with their own != operators.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class PresentityUpdatedEvent:BaseMessage
	{
		public string propertyType;
		public string fullRPID;
		public PersonPresence personPresence;
		public DevicePresence devicePresence;

		public static bool operator == (PresentityUpdatedEvent lhs, PresentityUpdatedEvent rhs) 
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
		public static bool operator != (PresentityUpdatedEvent lhs, PresentityUpdatedEvent rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as PresentityUpdatedEvent) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			PresentityUpdatedEvent compare = (PresentityUpdatedEvent)obj;
			if(propertyType != compare.propertyType)
				return false ;
			if(fullRPID != compare.fullRPID)
				return false ;
			if(personPresence != compare.personPresence)
				return false ;
			if(devicePresence != compare.devicePresence)
				return false ;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// propertyType and fullRPID are written without null checks.
			xmlWriter.WriteElementString("propertyType",propertyType);
			xmlWriter.WriteElementString("fullRPID",fullRPID);
			if(personPresence != null)
			{
				xmlWriter.WriteStartElement(null,"personPresence",null);
				personPresence.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if(devicePresence != null)
			{
				xmlWriter.WriteStartElement(null,"devicePresence",null);
				devicePresence.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// The two nested payloads are read independently into s and s2, so a missing
		/// personPresence does not stop devicePresence from being read. Either object stays null on
		/// a new instance when its wrapper is absent.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			propertyType = GetElement(sXML,"propertyType");
			fullRPID = GetElement(sXML,"fullRPID");
			string s = "";
			s = GetElement(sXML,"personPresence");
			if(s != "")
			{
				personPresence = new PersonPresence();
				personPresence.DeserializeProperties(s);
			}
			string s2 = "";
			s2 = GetElement(sXML,"devicePresence");
			if(s2 != "")
			{
				devicePresence = new DevicePresence();
				devicePresence.DeserializeProperties(s2);
			}
			return ;
		}

	}
}

/*
 * Defines a request that sends one PresenceData wrapped in a presence element together with an
 * isFinal flag. presence is optional in both directions: it is written only when non-null and is
 * rebuilt only when content is found. isFinal has no Specified companion, so it is always written
 * and always read.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class SetLocalUserPresenceRequest:BaseRequest
	{
		public PresenceData presence;
		public bool isFinal;

		public static bool operator == (SetLocalUserPresenceRequest lhs, SetLocalUserPresenceRequest rhs) 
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
		public static bool operator != (SetLocalUserPresenceRequest lhs, SetLocalUserPresenceRequest rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as SetLocalUserPresenceRequest) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			SetLocalUserPresenceRequest compare = (SetLocalUserPresenceRequest)obj;
			// presence is compared with PresenceData's != operator, and isFinal is compared after
			// it.
			if(presence != compare.presence)
				return false ;
			if(isFinal != compare.isFinal)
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
			WriteBoolElement(xmlWriter,"isFinal",isFinal);
		}

		public override void DeserializeProperties(string sXML)
		{
			string s = "";
			s = GetElement(sXML,"presence");
			if(s != "")
			{
				presence = new PresenceData();
				presence.DeserializeProperties(s);
			}
			// isFinal takes whatever GetElementAsBool returns, whether or not the element exists.
			isFinal = GetElementAsBool(sXML,"isFinal");			
			return ;
		}

	}
}

/*
 * Defines a response that holds a single PresenceData inside a data element. The element is
 * written only when data is non-null and is parsed only when GetElement returns non-empty content.
 * Equals compares the base state and then the nested object.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class GetPresenceResponse:BaseResponse
	{
		public PresenceData data;

		public static bool operator == (GetPresenceResponse lhs, GetPresenceResponse rhs) 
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
		public static bool operator != (GetPresenceResponse lhs, GetPresenceResponse rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as GetPresenceResponse) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetPresenceResponse compare = (GetPresenceResponse)obj;
			// data is compared with PresenceData's != operator; its fields are not examined here.
			if(data != compare.data)
				return false ;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(data != null)
			{
				xmlWriter.WriteStartElement(null,"data",null);
				data.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string s = "";
			s = GetElement(sXML,"data");
			// An empty result leaves data unassigned, so it stays null on a new instance.
			if(s != "")
			{
				data = new PresenceData();
				data.DeserializeProperties(s);
			}
			return ;
		}

	}
}

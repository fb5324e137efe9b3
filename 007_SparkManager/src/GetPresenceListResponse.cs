/*
 * Defines a response that carries a list of PresenceData entries as repeated data elements.
 * Serialization wraps each non-null entry in a data element and lets PresenceData write the
 * entry's children. Deserialization pulls out the content of each data element in turn and hands
 * it to a new PresenceData to parse. Equals compares the base state, then compares the arrays by
 * length and by position using PresenceData's != operator.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class GetPresenceListResponse:BaseResponse
	{
		public PresenceData[] data;

		public static bool operator == (GetPresenceListResponse lhs, GetPresenceListResponse rhs) 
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
		public static bool operator != (GetPresenceListResponse lhs, GetPresenceListResponse rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as GetPresenceListResponse) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetPresenceListResponse compare = (GetPresenceListResponse)obj;
			if((data == null && compare.data != null) || (data != null && compare.data == null))
				return false ;
			if(data != null && compare.data != null)
			{
				if(data.Length != compare.data.Length)
					return false ;
				for( int i=0 ; i<data.Length ; i++)
				{
					if(data[i] != compare.data[i])
						return false ;
				}
			}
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
				foreach(PresenceData obj in data)
				{
					// Null entries produce no element, so they are not recovered on read. For
					// example, {p1, null, p2} reads back as {p1, p2}.
					if(obj != null)
					{
						xmlWriter.WriteStartElement(null,"data",null);
						obj.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string s2 = "";
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			{
				int nextIndex = 0 ;	// DataObjectMember: data - isComplexType: 'True'
				list.Clear();
				// nextIndex moves through sXML so that each call yields the next data element. An
				// empty result stops the loop, and if no element was found, data is not assigned.
				s2 = GetElement(sXML , "data" , ref nextIndex );
				while( s2 != "" )
				{
					PresenceData obj = new PresenceData();
					obj.DeserializeProperties(s2);
					list.Add(obj);
					s2 = GetElement(sXML , "data" , ref nextIndex );
				}
				if(list.Count > 0)
				{
					data = new PresenceData[list.Count];
					for( int i=0 ; i<list.Count ; i++)
					{
						data[i] = (PresenceData)list[i];
					}
				}
			}
			return ;
		}

	}
}

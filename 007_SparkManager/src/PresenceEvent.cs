/*
 * Defines a message that carries a list of PresenceData entries as repeated presData elements.
 * Serialization wraps each non-null entry in its own presData element and lets PresenceData write
 * the entry's children. Deserialization walks the presData elements with a moving index and parses
 * each one into a new PresenceData. Equals compares the base state, then compares the arrays by
 * length and by position.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class PresenceEvent:BaseMessage
	{
		public PresenceData[] presData;

		public static bool operator == (PresenceEvent lhs, PresenceEvent rhs) 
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
		public static bool operator != (PresenceEvent lhs, PresenceEvent rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as PresenceEvent) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			PresenceEvent compare = (PresenceEvent)obj;
			if((presData == null && compare.presData != null) || (presData != null && compare.presData == null))
				return false ;
			if(presData != null && compare.presData != null)
			{
				if(presData.Length != compare.presData.Length)
					return false ;
				for( int i=0 ; i<presData.Length ; i++)
				{
					// Each pair of entries is compared with PresenceData's != operator, so the
					// order of the entries matters.
					if(presData[i] != compare.presData[i])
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
			if(presData != null)
			{
				foreach(PresenceData obj in presData)
				{
					// Null entries are skipped when writing, so {p1, null, p2} reads back as a
					// two-entry array.
					if(obj != null)
					{
						xmlWriter.WriteStartElement(null,"presData",null);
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
				int nextIndex = 0 ;	// DataObjectMember: presData - isComplexType: 'True'
				list.Clear();
				// An empty string from GetElement ends the loop. If no presData element was found,
				// presData is not assigned and stays null on a new instance.
				s2 = GetElement(sXML , "presData" , ref nextIndex );
				while( s2 != "" )
				{
					PresenceData obj = new PresenceData();
					obj.DeserializeProperties(s2);
					list.Add(obj);
					s2 = GetElement(sXML , "presData" , ref nextIndex );
				}
				if(list.Count > 0)
				{
					presData = new PresenceData[list.Count];
					for( int i=0 ; i<list.Count ; i++)
					{
						presData[i] = (PresenceData)list[i];
					}
				}
			}
			return ;
		}

	}
}

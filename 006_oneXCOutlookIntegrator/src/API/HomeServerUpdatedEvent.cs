/*
 * Carries a status code, three optional server strings and a list of transport entries as a
 * message. Each non-null transport entry is written as its own repeated transportTypeInfo element
 * directly in the message body, with no wrapping list element. Deserialization scans the whole
 * message for those repeated elements to rebuild the array. Equality requires matching scalars and
 * arrays of the same length whose entries match in order.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for HomeServerUpdatedEvent.
	/// </summary>
	public class HomeServerUpdatedEvent : BaseMessage
	{
		public int statusCode;
		public string ppmServerAddress;
		public string sipDomain;
		public string sipServerAddress;
		public TransportTypeInfo[] transportTypeInfo;

		public static bool operator ==(HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as HomeServerUpdatedEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			HomeServerUpdatedEvent rhs = (HomeServerUpdatedEvent)obj;
			
			if(statusCode != rhs.statusCode)
				return false;
						
			if(ppmServerAddress != rhs.ppmServerAddress)
				return false;
						
			if(sipDomain != rhs.sipDomain)
				return false;
						
			if(sipServerAddress != rhs.sipServerAddress)
				return false;
						
			// A null array and a non-null one, even an empty one, are unequal; two null arrays
			// pass both checks and count as equal.
			if((transportTypeInfo == null && rhs.transportTypeInfo != null) || (transportTypeInfo != null && rhs.transportTypeInfo == null))
				return false;

			if(transportTypeInfo != null && rhs.transportTypeInfo != null)
			{
				if(transportTypeInfo.Length != rhs.transportTypeInfo.Length)
					return false;
				
				for(int i = 0; i < transportTypeInfo.Length; i++)
				{
					if(transportTypeInfo[i] != rhs.transportTypeInfo[i])
						return false;
				}
			}

			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter) 
		{
			// statusCode is written unconditionally, while the three strings below are left out
			// when null.
			xmlWriter.WriteElementString("statusCode", System.Convert.ToString(statusCode));
			if(ppmServerAddress != null)
				xmlWriter.WriteElementString("ppmServerAddress", ppmServerAddress);
			if(sipDomain != null)
				xmlWriter.WriteElementString("sipDomain", sipDomain);
			if(sipServerAddress != null)
				xmlWriter.WriteElementString("sipServerAddress", sipServerAddress);

			if(transportTypeInfo != null)
			{
				foreach(TransportTypeInfo item in transportTypeInfo)
				{
					// Null entries are skipped, so an array [a, null, b] is sent as two elements
					// and comes back with Length 2, which no longer equals the original.
					if(item != null)
					{
						xmlWriter.WriteStartElement(null, "transportTypeInfo", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
		
		public override void DeserializeProperties(string sXML) 
		{
			int iStart;
			string szTemp = "";
			System.Collections.ArrayList arrTemp = new System.Collections.ArrayList();

			statusCode = GetElementAsInt(sXML, "statusCode");
			ppmServerAddress = GetElement(sXML, "ppmServerAddress");
			sipDomain = GetElement(sXML, "sipDomain");
			sipServerAddress = GetElement(sXML, "sipServerAddress");

			iStart = 0;
			arrTemp.Clear();
			// iStart is passed by reference and shared by every call in the loop; the loop relies
			// on GetElement moving it past each match, and stops at the first empty result.
			szTemp = GetElement(sXML, "transportTypeInfo", ref iStart);

			while(szTemp != "")
			{
				TransportTypeInfo arrItem = new TransportTypeInfo();
				arrItem.DeserializeProperties(szTemp);
				arrTemp.Add(arrItem);
				szTemp = GetElement(sXML, "transportTypeInfo", ref iStart);
			}

			// With no entries found the field is not assigned, so it keeps its prior value, null
			// on a fresh instance.
			if(arrTemp.Count > 0)
			{
				transportTypeInfo = new TransportTypeInfo[arrTemp.Count];
				for(int i1 = 0; i1 < arrTemp.Count; i1++)
				{
					transportTypeInfo[i1] = (TransportTypeInfo)arrTemp[i1];
				}
			}
		}
	}
}

/*
 * Carries a list of ringer on/off entries as a message, wrapped in a ringerOnOffList element with
 * one ringerOnOffData element per non-null entry. Reading extracts the wrapper first and collects
 * items from it in order. Equality compares the arrays entry by entry after the base check.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for RingerOnOffListUpdatedEvent.
	/// </summary>
	public class RingerOnOffListUpdatedEvent : BaseMessage
	{
		public RingerOnOffData[] ringerOnOffList;

		public static bool operator ==(RingerOnOffListUpdatedEvent lhs, RingerOnOffListUpdatedEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(RingerOnOffListUpdatedEvent lhs, RingerOnOffListUpdatedEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as RingerOnOffListUpdatedEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			RingerOnOffListUpdatedEvent rhs = (RingerOnOffListUpdatedEvent)obj;
						
			// Exactly one side null means unequal; both null falls through both checks to true.
			if((ringerOnOffList == null && rhs.ringerOnOffList != null) || (ringerOnOffList != null && rhs.ringerOnOffList == null))
				return false;

			if(ringerOnOffList != null && rhs.ringerOnOffList != null)
			{
				if(ringerOnOffList.Length != rhs.ringerOnOffList.Length)
					return false;
				
				for(int i = 0; i < ringerOnOffList.Length; i++)
				{
					// Entries are compared with RingerOnOffData's != in array order, so the same
					// entries in a different order make the events unequal.
					if(ringerOnOffList[i] != rhs.ringerOnOffList[i])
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
			if(ringerOnOffList != null)
			{
				xmlWriter.WriteStartElement(null, "ringerOnOffList", null);

				foreach(RingerOnOffData item in ringerOnOffList)
				{
					// Skipping nulls shortens the list: three entries with one null come back as
					// two.
					if(item != null)
					{
						xmlWriter.WriteStartElement(null, "ringerOnOffData", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}

				xmlWriter.WriteEndElement();
			}
		}
		
		public override void DeserializeProperties(string sXML) 
		{
			int iStart;
			string szTemp = "";
			System.Collections.ArrayList arrTemp = new System.Collections.ArrayList();

			iStart = 0;
			arrTemp.Clear();
			// iStart starts at 0 and indexes into arrayXML, not sXML, so positions are relative to
			// the wrapper content.
			string arrayXML = GetElement(sXML, "ringerOnOffList");
			szTemp = GetElement(arrayXML, "ringerOnOffData", ref iStart);

			while(szTemp != "")
			{
				RingerOnOffData arrItem = new RingerOnOffData();
				arrItem.DeserializeProperties(szTemp);
				arrTemp.Add(arrItem);
				szTemp = GetElement(arrayXML, "ringerOnOffData", ref iStart);
			}

			// Items gather in an ArrayList first because their count is unknown until the scan
			// ends; the array is then sized exactly.
			if(arrTemp.Count > 0)
			{
				ringerOnOffList = new RingerOnOffData[arrTemp.Count];
				for(int i1 = 0; i1 < arrTemp.Count; i1++)
				{
					ringerOnOffList[i1] = (RingerOnOffData)arrTemp[i1];
				}
			}
		}
	}
}

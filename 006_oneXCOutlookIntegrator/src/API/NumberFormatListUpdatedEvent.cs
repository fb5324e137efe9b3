/*
 * Carries a list of number format rules as a message. The list is written as one numberformatList
 * element holding a NumberFormatList element per non-null rule. It is read back by first
 * extracting the wrapper's content and then scanning it for the items. Equality needs both lists
 * null, or equal in length with rules matching in order.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for NumberFormatListUpdatedEvent.
	/// </summary>
	public class NumberFormatListUpdatedEvent : BaseMessage
	{
		public NumberFormatRule[] numberformatList;

		public static bool operator ==(NumberFormatListUpdatedEvent lhs, NumberFormatListUpdatedEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(NumberFormatListUpdatedEvent lhs, NumberFormatListUpdatedEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as NumberFormatListUpdatedEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			NumberFormatListUpdatedEvent rhs = (NumberFormatListUpdatedEvent)obj;
						
			// Null differs from an empty array here, although an empty array serializes to an
			// empty wrapper and reads back as null on a fresh instance.
			if((numberformatList == null && rhs.numberformatList != null) || (numberformatList != null && rhs.numberformatList == null))
				return false;
            
			if(numberformatList != null && rhs.numberformatList != null)
			{
				if(numberformatList.Length != rhs.numberformatList.Length)
					return false;
				
				for(int i = 0; i < numberformatList.Length; i++)
				{
					if(numberformatList[i] != rhs.numberformatList[i])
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
			if(numberformatList != null)
			{
				xmlWriter.WriteStartElement(null, "numberformatList", null);

				foreach(NumberFormatRule item in numberformatList)
				{
					if(item != null)
					{
						// The item tag differs from the wrapper tag only in letter case; XML names
						// are case-sensitive, so the two must stay exactly as
						// DeserializeProperties expects.
						xmlWriter.WriteStartElement(null, "NumberFormatList", null);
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
			// Items are searched only inside the wrapper's content, so NumberFormatList elements
			// elsewhere in the message are ignored.
			string arrayXML = GetElement(sXML, "numberformatList");
			szTemp = GetElement(arrayXML, "NumberFormatList", ref iStart);

			while(szTemp != "")
			{
				NumberFormatRule arrItem = new NumberFormatRule();
				arrItem.DeserializeProperties(szTemp);
				arrTemp.Add(arrItem);
				szTemp = GetElement(arrayXML, "NumberFormatList", ref iStart);
			}

			// When nothing is found the field stays unassigned, so a message without rules leaves
			// numberformatList null on a fresh instance.
			if(arrTemp.Count > 0)
			{
				numberformatList = new NumberFormatRule[arrTemp.Count];
				for(int i1 = 0; i1 < arrTemp.Count; i1++)
				{
					numberformatList[i1] = (NumberFormatRule)arrTemp[i1];
				}
			}
		}
	}
}

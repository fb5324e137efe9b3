// The VELNOLIA.XML MessagePartsList, after the SparkManager class of the same name (007 MessagePartsList.cs).
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class MessagePartsList: XMLObject
	{
		public MessagePartsList()
		{

		}

		public string location;
		public MessagePart[] messageParts;


		/// <summary>
		/// Each non-null part is wrapped in its own messageParts element that holds that part's
		/// fields. For example, three parts give three sibling messageParts elements after
		/// location. Null entries are skipped, and a null array writes only location.
		/// </summary>
		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("location", location);
			if (messageParts != null)
			{
				foreach(MessagePart curMessagePart in messageParts)
				{
					if (curMessagePart != null)
					{
						xmlWriter.WriteStartElement(null, "messageParts", null);
						curMessagePart.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int index;
			string curNode = "";
            ArrayList objectList = new ArrayList();
			location = GetElement(sXML, "location");
			index = 0;
			objectList.Clear();
			// index is passed by ref so each call carries on from where the previous one left off,
			// and the loop ends at the first call that returns an empty string.
			curNode = GetElement(sXML, "messageParts", ref index);
			while (curNode != "")
			{
				MessagePart curMessagePart = new MessagePart();
				curMessagePart.DeserializeProperties(curNode);
				objectList.Add(curMessagePart);
				curNode = GetElement(sXML, "messageParts", ref index);
			}
			// When no parts are found, messageParts is not assigned here and keeps whatever value
			// it already held.
			if (objectList.Count > 0)
			{
				messageParts = new MessagePart[objectList.Count];
				for(int i = 0; i < objectList.Count; i++)
				{
					messageParts[i] = (MessagePart)objectList[i];
				}
			}
		}
	}
}

// The VELNOLIA.XML VMMMessageHeader, after the SparkManager class of the same name (007 VMMMessageHeader.cs).
using System;
using System.Xml;
using System.Collections;

namespace VELNOLIA.XML
{
		/// <summary>
		/// Holds a message header. The to and cc fields repeat as one element per address. The
		/// optional parts list is nested under its own wrapper element.
		/// </summary>
		public class VMMMessageHeader: XMLObject
		{ 
			public string from; 
			public string name; 
			public string[] to; 
			public string[] cc; 
			public string subject; 
			public string date; 
			public bool priority; 
			public bool privacy; 
			public string uid; 
			public bool seen; 
			public string type;
			public ulong  startTime; 
			public string contactKey; 
			public MessagePartsList messagePartsList;


			public override void SerializeProperties(XmlTextWriter xmlWriter)
			{
				xmlWriter.WriteElementString("from", from);
				xmlWriter.WriteElementString("name", name);
				// A null array writes nothing. Each address becomes its own to or cc element,
				// which DeserializeProperties collects back with repeated offset lookups.
				if (to != null) foreach (string t in to) xmlWriter.WriteElementString("to", t);
				if (cc != null) foreach (string t in cc) xmlWriter.WriteElementString("cc", t);
				xmlWriter.WriteElementString("subject", subject);
				xmlWriter.WriteElementString("date", date);
				WriteBoolElement(xmlWriter, "priority", priority); 
				WriteBoolElement(xmlWriter, "privacy", privacy);
				xmlWriter.WriteElementString("uid", uid);
				WriteBoolElement(xmlWriter, "seen", seen);
				xmlWriter.WriteElementString("type", type);
				// Written as decimal text with Convert.ToString and read back with
				// GetElementAsULong.
				xmlWriter.WriteElementString("startTime", Convert.ToString(startTime));
				// Written only when not null. On reading, GetElement assigns contactKey whether or
				// not the element was present.
				if (contactKey != null) xmlWriter.WriteElementString("contactKey", contactKey);
				
				if (messagePartsList != null)
				{
					// The parts list is wrapped in a messagePartsList element. On reading, its
					// inner text is fetched as a whole and handed to a new MessagePartsList.
					xmlWriter.WriteStartElement(null, "messagePartsList" , null);
					messagePartsList.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
			}

			public override void DeserializeProperties(string sXML)
			{
				int nOffset;
				string sElement = "";
				ArrayList alTemp = new ArrayList();
				
				from = GetElement(sXML, "from");
				name = GetElement(sXML, "name");

				// nOffset is reset so the scan starts at the head of sXML. GetElement advances it
				// past each match, and the loop ends at the first empty result.
				nOffset = 0;
				alTemp.Clear();
				sElement = GetElement(sXML, "to", ref nOffset);
				while(sElement != "")
				{
					string item = sElement;
					alTemp.Add(item);
					sElement = GetElement(sXML, "to", ref nOffset);
				}

				// When no to element is found, the array is not reassigned, so to keeps whatever
				// it held before this call.
				if (alTemp.Count > 0) 
				{
					to = new string[alTemp.Count];
					for (int index = 0; index < alTemp.Count; index++) to[index] = (string) alTemp[index];
				}

				
				// The offset and the temporary list are reset so the cc scan neither starts after
				// the last to match nor inherits the to addresses.
				nOffset = 0;
				alTemp.Clear();
				sElement = GetElement(sXML, "cc", ref nOffset);
				while(sElement != "")
				{
					string item = sElement;
					alTemp.Add(item);
					sElement = GetElement(sXML, "cc", ref nOffset);
				}

				if (alTemp.Count > 0) 
				{
					cc = new string[alTemp.Count];
					for (int index = 0; index < alTemp.Count; index++) cc[index] = (string) alTemp[index];
				}
				
				subject = GetElement(sXML, "subject");
				date = GetElement(sXML, "date");
				priority = GetElementAsBool(sXML, "priority");
				privacy = GetElementAsBool(sXML, "privacy");
				uid = GetElement(sXML, "uid");
				seen = GetElementAsBool(sXML, "seen");
				type = GetElement(sXML, "type");
				startTime = GetElementAsULong(sXML, "startTime");
				contactKey = GetElement(sXML, "contactKey");
				
				// An empty result means there is no parts list. messagePartsList is then left
				// unchanged rather than set to null.
				string messagePartsListXML = GetElement(sXML, "messagePartsList");
				if (messagePartsListXML != "")
				{
					messagePartsList = new MessagePartsList();
					messagePartsList.DeserializeProperties(messagePartsListXML);
				}
			}
		}
}

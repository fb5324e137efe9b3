/*
 * Groups MessagePart records under a location string. Each part is written as its own element
 * named messageParts, repeated once per part right after location. Reading walks those elements in
 * order with a shared index. Equality compares location and then each part position through
 * MessagePart's ==.
 */
using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
	public class MessagePartsList: XMLObject
	{
		public MessagePartsList()
		{

		}

		public string location;
		public MessagePart[] messageParts;

		public static bool operator ==(MessagePartsList lhs, MessagePartsList rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(MessagePartsList lhs, MessagePartsList rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			MessagePartsList target = obj as MessagePartsList;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.location != target.location)
				return false;
			if ( (this.messageParts == null) && (target.messageParts != null) )
				return false;
			if ( (this.messageParts != null) && (target.messageParts == null) )
				return false;
			if ( (this.messageParts != null) && (target.messageParts != null) )
			{
				if (this.messageParts.Length != target.messageParts.Length)
					return false;

				for (int i = 0; i < this.messageParts.Length; i++)
				{
					if (this.messageParts[i] != target.messageParts[i])
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("location", location);
			if (messageParts != null)
			{
				foreach(MessagePart curMessagePart in messageParts)
				{
					// Null parts are skipped, so the array read back can be shorter than the one
					// written.
					if (curMessagePart != null)
					{
						// Every single item uses the plural name messageParts.
						// DeserializeProperties searches for the same name, so both must change
						// together.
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
			// MessagePart writes no location child, so this plain lookup cannot match inside a
			// part.
			location = GetElement(sXML, "location");
			index = 0;
			objectList.Clear();
			curNode = GetElement(sXML, "messageParts", ref index);
			while (curNode != "")
			{
				MessagePart curMessagePart = new MessagePart();
				curMessagePart.DeserializeProperties(curNode);
				objectList.Add(curMessagePart);
				curNode = GetElement(sXML, "messageParts", ref index);
			}
			// When no messageParts elements are found, the array is not assigned and keeps its
			// earlier value.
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

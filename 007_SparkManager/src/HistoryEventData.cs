/*
 * One entry in a call's event log: a timestamp, context and action, all kept as plain strings,
 * plus a list of string parameters. Serialization always writes the three strings and puts the
 * parameters inside a parameters wrapper. Deserialization reads the strings back by name and
 * collects parameter elements from inside that wrapper. Equality compares the strings and then the
 * parameters position by position.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class HistoryEventData : XMLObject
	{
		//
		//	HistoryEventData
		//
		public string timestamp;
		public string context;
		public string action;
		public string[] parameters;

		//
		//	==
		//
		static public bool operator == (HistoryEventData lhs, HistoryEventData rhs)
		{
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals((object)rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (HistoryEventData lhs, HistoryEventData rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			HistoryEventData rhs;

			rhs = obj as HistoryEventData;

			if(rhs == (HistoryEventData) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			HistoryEventData c = (HistoryEventData) obj;

			if(this.timestamp != c.timestamp) return false;
			if(this.context != c.context) return false;
			if(this.action != c.action) return false;
			// A null parameter list differs from an empty one.
			if((this.parameters == null && c.parameters != null) || (this.parameters != null && c.parameters == null)) return false;
			if(this.parameters != null && c.parameters != null)
			{
				if(this.parameters.Length != c.parameters.Length) return false;
				for(int i = 0; i < this.parameters.Length; i++)
					if(this.parameters[i] != c.parameters[i]) return false;
			}
		
			return true;
		}	//	Equals	

		//
		//	GetHashCode
		//
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}	//	GetHashCode
	
		//
		//	SerializeProperties
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("timestamp", this.timestamp);
			xmlWriter.WriteElementString("context", this.context);
			xmlWriter.WriteElementString("action", this.action);

			// Unlike the object arrays, entries are not null-checked here, so every index produces
			// a parameter element.
			if(this.parameters != null)
			{
				xmlWriter.WriteStartElement((string)null, "parameters", (string)null);
				for(int i = 0; i < parameters.Length; i++)
					xmlWriter.WriteElementString("parameter", this.parameters[i]);
				xmlWriter.WriteEndElement ();
			}
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList lItems = new ArrayList();

			this.timestamp = base.GetElement(sXML, "timestamp");
			this.context = base.GetElement(sXML, "context");
			this.action = base.GetElement(sXML, "action");

			int nIndex = 0;
			lItems.Clear();
			string sarrayXML = base.GetElement(sXML, "parameters");
			sItem = base.GetElement(sarrayXML, "parameter", ref nIndex);
			// The scan stops at the first empty result. A parameter that comes back as an empty
			// string ends the list, and any parameters after it are dropped.
			while(sItem != "")
			{
				string sReturnItem = sItem;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(sarrayXML, "parameter", ref nIndex);
			}

			// When no parameters are found the field keeps its previous value.
			if(lItems.Count > 0)
			{
				this.parameters = new string[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.parameters[i] = (string)lItems[i];
			}
		}	//	DeserializeProperties

	}	//	HistoryEventData
}

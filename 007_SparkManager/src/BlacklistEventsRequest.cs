/*
 * Request carrying a list of event names, each sent as its own repeated eventName element.
 * Equality adds an ordered comparison of that list to the base id check, and reading walks the XML
 * with a cursor to collect each occurrence.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class BlacklistEventsRequest : SparkManager.BaseRequest
	{
		public string[] eventName;

		public static bool operator == (BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
		{
			if ((Object) lhs == null && (Object) rhs == null)
			{
				return true;
			}

			if ((Object) lhs == null || (Object) rhs == null)
			{
				return false;
			}

			return (lhs.Equals (rhs));
		}

		public static bool operator != (BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
		{
			return (!(lhs == rhs));
		}

		public override bool Equals( object obj )
		{
			if(!(obj is BlacklistEventsRequest))
				return false;

			if(!base.Equals( obj ))
				return false;

			BlacklistEventsRequest req = ( BlacklistEventsRequest ) obj;

			// Determine array equality for "eventName"
			if(this.eventName == null && req.eventName != null ||
			   this.eventName != null && req.eventName == null)
			   return false;

			// Both null counts as equal; otherwise the lengths and then each string must match in
			// order, so ["a","b"] and ["b","a"] differ.
			if(this.eventName != null && req.eventName != null)
			{
				if(this.eventName.Length != req.eventName.Length)
					return false;
			
				for(int i=0;i<this.eventName.Length;i++)
				{
					if(this.eventName[i] != req.eventName[i])
						return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Appends properties of this object to the referenced XmlTextWriter
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			if(this.eventName != null)
			{
				foreach( string v in this.eventName )
					xmlWriter.WriteElementString("eventName", v );
			}
		}

		// De-serializes the XML string into properties
		public override void DeserializeProperties( string sXML )
		{
			int nMsgStartPos;
			string tmp_xsdeventName = "";
			ArrayList eventNameList = new ArrayList();

			nMsgStartPos = 0;
			eventNameList.Clear();
			// nMsgStartPos is a cursor: each call searches from it and leaves it at the closing
			// tag it found, so the next call finds the following eventName.
			tmp_xsdeventName = GetElement(sXML, "eventName", ref nMsgStartPos);

			// An empty result ends the loop, as does an empty or self-closing eventName, so no
			// entries after it are read. "<eventName>a</eventName><eventName>b</eventName>" yields
			// a, b.
			while(tmp_xsdeventName != "")
			{
				string tmp_xsdeventNameTemp = tmp_xsdeventName;
				eventNameList.Add(tmp_xsdeventNameTemp);
				tmp_xsdeventName = GetElement(sXML, "eventName", ref nMsgStartPos);
			}
				
			// With no matches the existing array is left as it was.
			if( eventNameList.Count > 0 )
			{
				this.eventName = new string[ eventNameList.Count ];
				for(int i=0; i<eventNameList.Count; i++)
					this.eventName[i] = ( string )eventNameList[i];
			}
		}
	}
}

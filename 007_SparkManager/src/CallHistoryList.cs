/*
 * A batch of call history records plus a partialListSent flag, serialized to and from XML in the
 * same unwrapped layout that CallHistoryInformation uses. Each record is a sibling callHistoryData
 * element, and the flag follows them. Equality checks the base state, then compares the record
 * array entry by entry, then compares the flag.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class CallHistoryList : XMLObject
	{
		//
		//	CallHistoryList
		//
		public CallHistoryData[] callHistoryData;
		/// <summary>
		/// Always written, and read back with the plain bool reader; it has no companion
		/// "specified" flag.
		/// </summary>
		public bool partialListSent;

		//
		//	==
		//
		static public bool operator == (CallHistoryList lhs, CallHistoryList rhs)
		{
			// The object casts make this a reference test so the overloaded operator doesn't call
			// itself.
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals((object)rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (CallHistoryList lhs, CallHistoryList rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			CallHistoryList rhs;

			rhs = obj as CallHistoryList;

			if(rhs == (CallHistoryList) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			CallHistoryList c = (CallHistoryList) obj;

			if((this.callHistoryData == null && c.callHistoryData != null) || (this.callHistoryData != null && c.callHistoryData == null)) return false;
			if(this.callHistoryData != null && c.callHistoryData != null)
			{
				if(this.callHistoryData.Length != c.callHistoryData.Length) return false;
				for(int i = 0; i < this.callHistoryData.Length; i++)
					if(this.callHistoryData[i] != c.callHistoryData[i]) return false;
			}
			if(this.partialListSent != c.partialListSent) return false;
		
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
			// A null array writes no records. Null entries are skipped, so the array that reads
			// back can be shorter than the one written.
			if(this.callHistoryData != null)
			{
				for(int i = 0; i < callHistoryData.Length; i++)
				{
					if(this.callHistoryData[i] != (CallHistoryData) null)
					{
						xmlWriter.WriteStartElement((string)null, "callHistoryData", (string)null);
						this.callHistoryData[i].SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement ();
					}
				}
			}
			base.WriteBoolElement (xmlWriter, "partialListSent", this.partialListSent);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList lItems = new ArrayList();

			int nIndex = 0;
			lItems.Clear();
			// Reads sibling elements straight from sXML. nIndex carries the position between
			// calls, and the scan stops at the first empty result.
			sItem = base.GetElement(sXML, "callHistoryData", ref nIndex);
			while(sItem != "")
			{
				CallHistoryData callHistoryData1 = new CallHistoryData();
				callHistoryData1.DeserializeProperties(sItem);
				CallHistoryData sReturnItem = callHistoryData1;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(sXML, "callHistoryData", ref nIndex);
			}

			// Leaves callHistoryData untouched when no record is found.
			if(lItems.Count > 0)
			{
				this.callHistoryData = new CallHistoryData[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.callHistoryData[i] = (CallHistoryData)lItems[i];
			}
			this.partialListSent = base.GetElementAsBool(sXML, "partialListSent");
		}	//	DeserializeProperties

	}	//	CallHistoryList
}

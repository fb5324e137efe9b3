/*
 * Criteria for selecting instant messages: an optional nested user-name filter and an optional
 * call history id. The nested filter is written only when non-null, and the id only when
 * byCallHistoryIdSpecified is true. Reading restores both the same way, and equality compares all
 * three fields after the base check.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class IMFilter : XMLObject
	{
		//
		//	IMFilter
		//
		public IMFilterByUserName byUserName;
		public int byCallHistoryId;
		/// <summary>
		/// Gates whether byCallHistoryId is written; on read it is set from the reader's ref
		/// result.
		/// </summary>
		public bool byCallHistoryIdSpecified;

		//
		//	==
		//
		static public bool operator == (IMFilter lhs, IMFilter rhs)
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
		static public bool operator != (IMFilter lhs, IMFilter rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			IMFilter rhs;

			rhs = obj as IMFilter;

			if(rhs == (IMFilter) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			IMFilter c = (IMFilter) obj;

			if(this.byUserName != c.byUserName) return false;
			if(this.byCallHistoryId != c.byCallHistoryId) return false;
			if(this.byCallHistoryIdSpecified != c.byCallHistoryIdSpecified) return false;
		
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
			if(this.byUserName != (IMFilterByUserName) null)
			{
				xmlWriter.WriteStartElement((string)null, "byUserName", (string)null);
				this.byUserName.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement ();
			}
			// With the flag false, byCallHistoryId is not sent, whatever its value.
			if(this.byCallHistoryIdSpecified == true)
				xmlWriter.WriteElementString ("byCallHistoryId", System.Convert.ToString (this.byCallHistoryId));
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			bool bActualValue = false;

			string byUserName1 = base.GetElement(sXML, "byUserName");
			// The nested filter is built only when its element content is non-empty; otherwise the
			// field keeps its previous value.
			if(byUserName1 != "")
			{
				this.byUserName = new IMFilterByUserName ();
				this.byUserName.DeserializeProperties(byUserName1);
			}
			this.byCallHistoryId = base.GetElementAsInt(sXML, "byCallHistoryId", ref bActualValue);
			this.byCallHistoryIdSpecified = bActualValue;
		}	//	DeserializeProperties

	}	//	IMFilter
}

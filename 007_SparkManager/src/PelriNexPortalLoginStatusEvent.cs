/*
 * Event message reporting a login status with a reason, a numeric statusCode and a displayName,
 * each stored in its own XML element; all three also take part in equality.
 */
using System;

namespace SparkManager
{
	public class PelriNexPortalLoginStatusEvent : BaseMessage
	{
		public string reason;
		/// <summary>
		/// Written as decimal text and read back with GetElementAsInt.
		/// </summary>
		public int statusCode;
		public string displayName;
		
	     public static bool operator==(PelriNexPortalLoginStatusEvent lhs,PelriNexPortalLoginStatusEvent rhs)
		{
		  if( (Object) lhs == null && (Object) rhs == null )
		  {
				return true;
		  }

				if( (Object) lhs == null || (Object) rhs == null )
		  {
				return false;
		  }
		
		  //fall back to standard comparison check
				return lhs.Equals(rhs);
		}
	
		public static bool operator!=(PelriNexPortalLoginStatusEvent lhs,PelriNexPortalLoginStatusEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as PelriNexPortalLoginStatusEvent) == (PelriNexPortalLoginStatusEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				PelriNexPortalLoginStatusEvent e = (PelriNexPortalLoginStatusEvent) obj;
	
				// String fields use string !=, which compares contents, so separately built but
				// identical strings match.
				if (reason != e.reason) return false;
				if (statusCode != e.statusCode) return false;
				if (displayName != e.displayName) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			// All three elements are written on every call, since none of them has a presence
			// flag.
			xmlWriter.WriteElementString( "reason", reason );
			xmlWriter.WriteElementString( "statusCode", Convert.ToString( statusCode ) );
			xmlWriter.WriteElementString( "displayName", displayName );
		}
	
		public override void DeserializeProperties( string sXML )
		{
			// Each field is assigned unconditionally from the read result, so earlier values never
			// survive a read.
			reason = GetElement(sXML, "reason");
			statusCode = GetElementAsInt( sXML, "statusCode" );
			displayName = GetElement(sXML, "displayName");
		}
	}
}

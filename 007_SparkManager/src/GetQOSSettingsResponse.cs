/*
 * Response message carrying QOSParameters, which are written inside a qosParameters element and
 * rebuilt from that element's text, while equality compares them after the base check.
 */
using System;

namespace SparkManager
{
	public class GetQOSSettingsResponse : BaseResponse
	{
		public QOSParameters qosParameters ;
	
	     public static bool operator==(GetQOSSettingsResponse lhs,GetQOSSettingsResponse rhs)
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
	
		public static bool operator!=(GetQOSSettingsResponse lhs,GetQOSSettingsResponse rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  // A non-matching obj yields null, and the overloaded == returns true for two nulls,
		  // giving false here.
		  if( (obj as GetQOSSettingsResponse) == (GetQOSSettingsResponse) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				GetQOSSettingsResponse e = (GetQOSSettingsResponse) obj;
	
				if (qosParameters != e.qosParameters) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add qosParameters
				if (qosParameters != null)
				{
					// The parameters write their own child content between this start and end tag;
					// a null field writes nothing.
					xmlWriter.WriteStartElement(null, "qosParameters", null);
					qosParameters.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For qosParameters... 
				string sxyzqosParameters = GetElement( sXML, "qosParameters" );
				
				if (sxyzqosParameters != "")
				{
					// A fresh QOSParameters is built only for a non-empty element; otherwise the
					// old field value stays.
					qosParameters = new QOSParameters();
					qosParameters.DeserializeProperties(sxyzqosParameters);
				}
		}
	}
}

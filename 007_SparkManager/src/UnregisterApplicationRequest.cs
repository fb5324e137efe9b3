/*
 * Request naming one application: applicationName is always written as an element after the base
 * ids and read back by Deserialize, and Equals adds it to the base id comparison.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class UnregisterApplicationRequest : SparkManager.BaseRequest
	{
		public string applicationName;

		public static bool operator == (UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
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

		public static bool operator != (UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
		{
			return (!(lhs == rhs));
		}

		public override bool Equals( object obj )
		{
			if(!(obj is UnregisterApplicationRequest))
				return false;

			if(!base.Equals( obj ))
				return false;

			UnregisterApplicationRequest req = ( UnregisterApplicationRequest ) obj;

			// Ordinal comparison, so a null name and "" count as different.
			if(this.applicationName != req.applicationName)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Appends properties of this object to the referenced XmlTextWriter
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("applicationName", this.applicationName );
		}

		// De-serializes the XML string into properties
		public override void DeserializeProperties( string sXML )
		{
			// A missing, empty or unclosed applicationName element reads back as "", never null.
			this.applicationName = GetElement(sXML, "applicationName" );
		}
	}
}

/*
 * Carries the application name for an unregistration request and converts it to and from XML.
 * Equals checks the base request and then the name, and serialization always writes the name
 * element.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
	public class UnregisterApplicationRequest : BaseRequest
	{
		/// <summary>
		/// The only field of this class; Equals, SerializeProperties and DeserializeProperties each
		/// handle it alone.
		/// </summary>
		public string applicationName;			// Required

		/// <summary>
		/// The casts to object keep the null checks from re-entering this operator.
		/// </summary>
		public static bool operator ==(UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return (true);
			else if (((object)lhs == null) || ((object)rhs == null))
				return (false);
			return lhs.Equals(rhs);
		}


		public static bool operator !=(UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
		{
			return (!(lhs == rhs));
		}


		public override bool Equals(object obj)
		{
			if ((obj as UnregisterApplicationRequest) == null)
				return (false);
			else if (!base.Equals(obj))
				return (false);

			// This cast is safe, because the as-cast test above has already passed.
			UnregisterApplicationRequest rhs = ((UnregisterApplicationRequest)obj);

			// Compare each element
			if (this.applicationName != rhs.applicationName)
				return (false);

			return (true);
		}


		public override int GetHashCode()
		{
			// Only the base class's hash is used, so applicationName does not affect it here.
			return base.GetHashCode();
		}	


		//
		// Serialize the portion of the XML message unique to this class
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Always specified
			xmlWriter.WriteElementString("applicationName", this.applicationName);
		}


		public override void DeserializeProperties(String sXML)
		{
			// Looked up by name in the raw XML string, with no flag to record whether it was
			// present.
			this.applicationName = GetElement(sXML, "applicationName");
		}
	}
}

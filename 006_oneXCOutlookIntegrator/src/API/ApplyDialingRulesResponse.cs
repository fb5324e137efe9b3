/*
 * Mirrors the dialing-rules request as a response, adding a formatted number next to the original
 * one. Equality compares all four strings by value after the base check, and the XML round trip
 * uses elements named after the fields.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for ApplyDialingRulesResponse.
	/// </summary>
	public class ApplyDialingRulesResponse : BaseResponse
	{
		public string originalNumber;
		public string formattedNumber;
		public string firstName;
		public string lastName;

		public static bool operator ==(ApplyDialingRulesResponse lhs, ApplyDialingRulesResponse rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(ApplyDialingRulesResponse lhs, ApplyDialingRulesResponse rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			// The as cast yields null for any other type, and the overloaded == then returns
			// false, so mismatched types are unequal before base.Equals runs.
			if(obj as ApplyDialingRulesResponse == null)
				return false;

			if(!base.Equals(obj))
				return false;

			ApplyDialingRulesResponse rhs = (ApplyDialingRulesResponse)obj;
			
			if(originalNumber != rhs.originalNumber)
				return false;
						
			if(formattedNumber != rhs.formattedNumber)
				return false;
						
			if(firstName != rhs.firstName)
				return false;
						
			if(lastName != rhs.lastName)
				return false;
			
			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter) 
		{
			xmlWriter.WriteElementString("originalNumber", originalNumber);
			// formattedNumber is the only optional element here: a null value is omitted, while
			// the other three are always written, a null one as an empty element.
			if(formattedNumber != null)
				xmlWriter.WriteElementString("formattedNumber", formattedNumber);
			xmlWriter.WriteElementString("firstName", firstName);
			xmlWriter.WriteElementString("lastName", lastName);
		}
		
		public override void DeserializeProperties(string sXML) 
		{
			originalNumber = GetElement(sXML, "originalNumber");
			formattedNumber = GetElement(sXML, "formattedNumber");
			firstName = GetElement(sXML, "firstName");
			lastName = GetElement(sXML, "lastName");
		}
	}
}

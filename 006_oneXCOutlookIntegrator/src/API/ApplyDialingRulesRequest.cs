/*
 * Carries a number with a first and last name as a request message. The three strings are compared
 * by value for equality. They are written to, and read back from, XML elements of the same names
 * through the base class's serialize and deserialize hooks.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for ApplyDialingRulesRequest.
	/// </summary>
	public class ApplyDialingRulesRequest : BaseRequest
	{
		public string number;
		public string firstName;
		public string lastName;

		/// <summary>
		/// Casting to object forces reference null checks; comparing lhs == null directly would
		/// call this operator again and recurse.
		/// </summary>
		public static bool operator ==(ApplyDialingRulesRequest lhs, ApplyDialingRulesRequest rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(ApplyDialingRulesRequest lhs, ApplyDialingRulesRequest rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as ApplyDialingRulesRequest == null)
				return false;

			if(!base.Equals(obj))
				return false;

			ApplyDialingRulesRequest rhs = (ApplyDialingRulesRequest)obj;
			
			// String != compares by value, so two nulls match but null and "" do not.
			if(number != rhs.number)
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
			xmlWriter.WriteElementString("number", number);
			xmlWriter.WriteElementString("firstName", firstName);
			xmlWriter.WriteElementString("lastName", lastName);
		}
		
		public override void DeserializeProperties(string sXML) 
		{
			number = GetElement(sXML, "number");
			firstName = GetElement(sXML, "firstName");
			lastName = GetElement(sXML, "lastName");
		}
	}
}

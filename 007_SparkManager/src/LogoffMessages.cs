/*
 * Builds the logoff request, which carries two flags that both start true, and its response, which
 * has no fields of its own. Both compare by value: the == operators sort out nulls and then defer
 * to Equals, which checks the exact type, then base.Equals, then each field. The request writes
 * both flags on every call and reads them back through the base's bool element helpers.
 */
using System;
using System.Xml;

namespace SparkManager
{
    //-------------------------------------------------------------------------
    // Logoff request/response message classes.
    //-------------------------------------------------------------------------

    #region class LogoffRequest

    public class LogoffRequest : BaseRequest
	{
		/// <summary>
		/// Starts true, so a request built in code sends true for this unless the caller changes
		/// it.
		/// </summary>
		public bool				forceLogoff		= true;	
		public bool				userLogoff		= true;
		
		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( LogoffRequest lhs, LogoffRequest rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( LogoffRequest lhs, LogoffRequest rhs)
		{ 
			// Defined through == so both operators treat null the same way.
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  // This test resolves to the overloaded == with a null right side, which returns through
		  // its null branches before reaching Equals, so there is no recursion; it gives false for
		  // null and for objects of other types.
		  if ((obj as LogoffRequest) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  LogoffRequest m = (LogoffRequest)obj;

		  if (this.forceLogoff != m.forceLogoff)
			return false;
		  if (this.userLogoff != m.userLogoff)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            // Only the base hash is used, so the two flags never change it.
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			WriteBoolElement(xmlWriter,	"forceLogoff",		forceLogoff);
			WriteBoolElement(xmlWriter, "userLogoff",		userLogoff);
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// Both flags are overwritten from the XML, so the true defaults only matter for
			// requests built in code.
			forceLogoff			= GetElementAsBool(sXML,"forceLogoff");
			userLogoff			= GetElementAsBool(sXML, "userLogoff");
		}
	};
    #endregion



    #region class LogoffResponse

	/// <summary>
	/// Has no fields beyond BaseResponse, so equality reduces to the type test and base.Equals.
	/// </summary>
	public class LogoffResponse : BaseResponse
	{

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( LogoffResponse lhs, LogoffResponse rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( LogoffResponse lhs, LogoffResponse rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as LogoffResponse) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 
	};
    #endregion

}

/*
 * Returns the result of the dialing rules. It holds the number as sent, the number after
 * formatting, and the contact names echoed back. Equality checks all four strings after the base
 * response, and each field maps onto an XML element of the same name.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for ApplyDialingRulesResponse.
    /// </summary>
    public class ApplyDialingRulesResponse : BaseResponse
    {
        public string originalNumber;
        /// <summary>
        /// May stay null when no formatted form is set, and the writer then leaves its element out.
        /// </summary>
        public string formattedNumber;
        public string firstName;
        public string lastName;
        public static bool operator == ( ApplyDialingRulesResponse lhs, ApplyDialingRulesResponse rhs )
        {
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( ApplyDialingRulesResponse lhs, ApplyDialingRulesResponse rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            if( (ApplyDialingRulesResponse)(obj as ApplyDialingRulesResponse) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            ApplyDialingRulesResponse cObj = (ApplyDialingRulesResponse)obj;
            if( originalNumber != cObj.originalNumber )
                return false;
            if( formattedNumber != cObj.formattedNumber )
                return false;
            if( firstName != cObj.firstName )
                return false;
            if( lastName != cObj.lastName )
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString( "originalNumber", originalNumber );
            // Only formattedNumber is optional in the output; the other three are always passed to
            // the writer.
            if( formattedNumber!=null )
            {
                xmlWriter.WriteElementString( "formattedNumber", formattedNumber );
            }
            xmlWriter.WriteElementString( "firstName", firstName );
            xmlWriter.WriteElementString( "lastName", lastName );

        }
        public override void DeserializeProperties(string sXML)
        {
            originalNumber = GetElement( sXML, "originalNumber" );
            // formattedNumber is read like the rest even when the writer left it out, so its value
            // then depends on what GetElement returns for an absent tag.
            formattedNumber = GetElement( sXML, "formattedNumber" );
            firstName = GetElement( sXML, "firstName" );
            lastName = GetElement( sXML, "lastName" );
        }


    }
}

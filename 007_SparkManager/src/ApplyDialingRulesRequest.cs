/*
 * Asks for a phone number to be run through the dialing rules, sending the contact's first and
 * last name along with it. Equality compares all three strings by value on top of the base
 * request. The three values travel as elements named exactly like the fields and are written and
 * read in the same order.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for ApplyDialingRulesRequest.
    /// </summary>
    public class ApplyDialingRulesRequest : BaseRequest
    {
        /// <summary>
        /// The input phone number
        /// </summary>
        public string number;
        /// <summary>
        /// The contact first name
        /// </summary>
        public string firstName;
        /// <summary>
        /// The contact last name
        /// </summary>
        public string lastName;
        public static bool operator == ( ApplyDialingRulesRequest lhs, ApplyDialingRulesRequest rhs )
        {
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( ApplyDialingRulesRequest lhs, ApplyDialingRulesRequest rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            if( (ApplyDialingRulesRequest)(obj as ApplyDialingRulesRequest) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            ApplyDialingRulesRequest cObj = (ApplyDialingRulesRequest)obj;
            // String != compares contents, so separately built but equal strings still match, and
            // null matches only null.
            if( number != cObj.number )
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
            // WriteElementString is called for every field, null or not. The response class
            // instead skips a null formattedNumber.
            xmlWriter.WriteElementString("number", number);
            xmlWriter.WriteElementString("firstName", firstName);
            xmlWriter.WriteElementString("lastName", lastName);
       }
        public override void DeserializeProperties(string sXML)
        {
            // Each lookup must use the same tag name the writer emits; renaming a tag on one side
            // only breaks the round trip.
            number = GetElement( sXML, "number" );
            firstName = GetElement( sXML, "firstName" );
            lastName = GetElement( sXML, "lastName" );
        }
    }
}

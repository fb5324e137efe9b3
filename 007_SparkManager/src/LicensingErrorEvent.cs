/*
 * Reports a licensing error as one integer code. Equality adds the code to the base message
 * comparison. The code is written as decimal text and read back as an int under the same errorCode
 * tag.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for LicensingErrorEvent.
    /// </summary>
    public class LicensingErrorEvent : BaseMessage
    {
        public int errorCode;
        public static bool operator == ( LicensingErrorEvent lhs, LicensingErrorEvent rhs )
        {
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( LicensingErrorEvent lhs, LicensingErrorEvent rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            if( (LicensingErrorEvent)(obj as LicensingErrorEvent) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            LicensingErrorEvent cObj = (LicensingErrorEvent)obj;
            if( errorCode != cObj.errorCode )
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Convert.ToString gives the int's decimal form, so code 42 becomes the element text
            // 42.
            xmlWriter.WriteElementString( "errorCode", Convert.ToString( errorCode ) );
        }
        public override void DeserializeProperties(string sXML)
        {
            // GetElementAsInt is the matching reader for the text written above, under the
            // identical tag name.
            errorCode = GetElementAsInt( sXML, "errorCode" );
        }
    }
}

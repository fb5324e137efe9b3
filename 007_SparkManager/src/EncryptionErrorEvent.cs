/*
 * Reports an encryption error as one integer code. Equality adds the code to the base message
 * comparison, and the code travels as decimal text in an errorCode element.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Summary description for EncryptionErrorEvent.
	/// </summary>
	public class EncryptionErrorEvent: BaseMessage
	{
		public int errorCode;
		public static bool operator == ( EncryptionErrorEvent lhs, EncryptionErrorEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( EncryptionErrorEvent lhs, EncryptionErrorEvent rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			// `as` checks the runtime type, so this event never equals a LicensingErrorEvent
			// carrying the same code.
			if( (EncryptionErrorEvent)(obj as EncryptionErrorEvent) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			EncryptionErrorEvent cObj = (EncryptionErrorEvent)obj;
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
            // A code of 7 is written as the text 7 and parsed back by GetElementAsInt.
            xmlWriter.WriteElementString( "errorCode", Convert.ToString( errorCode ) );
        }
        public override void DeserializeProperties(string sXML)
        {
            errorCode = GetElementAsInt( sXML, "errorCode" );
        }
	}
}

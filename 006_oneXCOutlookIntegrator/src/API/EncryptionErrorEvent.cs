/*
 * Carries an integer error code as a message, compared numerically and sent as a decimal text
 * element that is parsed back to an int on receipt.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Event raised when an encryption error occurs.
	/// </summary>
	public class EncryptionErrorEvent : BaseMessage
	{
		public int errorCode;

		public static bool operator ==(EncryptionErrorEvent lhs, EncryptionErrorEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(EncryptionErrorEvent lhs, EncryptionErrorEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as EncryptionErrorEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			EncryptionErrorEvent rhs = (EncryptionErrorEvent)obj;
	
			if(errorCode != rhs.errorCode)
				return false;
			
			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter) 
		{

			// The code is always written, zero included, because an int field has no null state;
			// for example errorCode -3 is sent as the text "-3".
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(errorCode));

		}
		
		public override void DeserializeProperties(string sXML) 
		{

			errorCode = GetElementAsInt(sXML, "errorCode");
		}
	}
}

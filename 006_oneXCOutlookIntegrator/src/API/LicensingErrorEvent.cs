/*
 * Carries an integer licensing error code as a message, with the same numeric equality and
 * decimal-text XML handling as the encryption error event.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// This event is generated to display licensing error popup.
	/// </summary>
	public class LicensingErrorEvent : BaseMessage
	{
		public int errorCode;

		public static bool operator ==(LicensingErrorEvent lhs, LicensingErrorEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(LicensingErrorEvent lhs, LicensingErrorEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as LicensingErrorEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			LicensingErrorEvent rhs = (LicensingErrorEvent)obj;
	
			// Only the code is compared after the base check; two events with the same code are
			// equal.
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
			// Written even when zero, since an int has no absent state; GetElementAsInt turns the
			// text back into the field.
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(errorCode));

		}
		
		public override void DeserializeProperties(string sXML) 
		{
			errorCode = GetElementAsInt(sXML, "errorCode");
		}
	}
}

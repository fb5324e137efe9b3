/*
 * Carries one appearance-state string as a message, compared by value and stored in a single XML
 * element.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// This event is generated when Client Appearance state has changed.
	/// </summary>
	public class ClientAppearanceChangedEvent : BaseMessage
	{
		public string appearanceState;

		public static bool operator ==(ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as ClientAppearanceChangedEvent == null)
				return false;

			if(!base.Equals(obj))
				return false;

			ClientAppearanceChangedEvent rhs = (ClientAppearanceChangedEvent)obj;
	
			// Null and null count as equal; null against any string, even "", does not.
			if(appearanceState != rhs.appearanceState)
				return false;
			
			return true;
		}

		/// <summary>
		/// The hash comes from the base alone; appearanceState is not mixed in.
		/// </summary>
		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter) 
		{
			// A null state writes nothing, so the message body is empty; DeserializeProperties
			// then takes whatever GetElement returns when the element is absent.
			if(appearanceState != null) 
				xmlWriter.WriteElementString("appearanceState", appearanceState);

		}
		
		public override void DeserializeProperties(string sXML) 
		{
			appearanceState = GetElement(sXML, "appearanceState");
		}
	}
}

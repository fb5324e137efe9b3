/*
 * Carries an event saying whether alerts are muted. Equality adds the one flag to the base message
 * comparison, and the flag is written and read under the hyphenated "mute-alert" tag.
 */
using System;
using System.Xml;

namespace SparkManager {
	/// <summary>
	/// Summary description for MuteAlertIndicationEvent.
	/// </summary>
	public class MuteAlertIndicationEvent: BaseMessage
	{
		public bool mutealert;
		public static bool operator == ( MuteAlertIndicationEvent lhs, MuteAlertIndicationEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( MuteAlertIndicationEvent lhs, MuteAlertIndicationEvent rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			if( (MuteAlertIndicationEvent)(obj as MuteAlertIndicationEvent) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			MuteAlertIndicationEvent cObj = (MuteAlertIndicationEvent)obj;
			if( mutealert != cObj.mutealert )
				return false;
			return true;
		}
		public override int GetHashCode()
		{
			// mutealert is not fed into the hash. This still agrees with Equals, which only adds
			// conditions on top of base equality, as long as the base hash agrees with base
			// equality.
			return base.GetHashCode();
		}
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "mute-alert", mutealert);
        }
        public override void DeserializeProperties(string sXML)
        {
            // The tag differs from the field name, so renaming the field must not change this
            // string or the writer's.
            mutealert = GetElementAsBool( sXML, "mute-alert" ); 
        }
	}
}

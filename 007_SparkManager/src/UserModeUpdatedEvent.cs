/*
 * Event message carrying one changed UserMode, written inside a userMode element and rebuilt from
 * that element's inner text, with equality comparing the mode after the base check.
 */
using System;

namespace SparkManager
{
	public class UserModeUpdatedEvent : BaseMessage
	{
		public UserMode userMode ;
	
	     public static bool operator==(UserModeUpdatedEvent lhs,UserModeUpdatedEvent rhs)
		{
		  if( (Object) lhs == null && (Object) rhs == null )
		  {
				return true;
		  }

				if( (Object) lhs == null || (Object) rhs == null )
		  {
				return false;
		  }
		
		  //fall back to standard comparison check
				return lhs.Equals(rhs);
		}
	
		public static bool operator!=(UserModeUpdatedEvent lhs,UserModeUpdatedEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as UserModeUpdatedEvent) == (UserModeUpdatedEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				UserModeUpdatedEvent e = (UserModeUpdatedEvent) obj;
	
				// Uses UserMode's != operator to compare the two modes.
				if (userMode != e.userMode) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				// The mode does not feed the hash, which is taken from the base alone.
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add userMode
				if (userMode != null)
				{
					// Only a non-null mode is written; UserMode supplies the child elements.
					xmlWriter.WriteStartElement(null, "userMode", null);
					userMode.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For userMode... 
				string sxyzuserMode = GetElement( sXML, "userMode" );
				
				// An empty read result leaves userMode unchanged rather than setting it to null.
				if (sxyzuserMode != "")
				{
					userMode = new UserMode();
					userMode.DeserializeProperties(sxyzuserMode);
				}
		}
	}
}

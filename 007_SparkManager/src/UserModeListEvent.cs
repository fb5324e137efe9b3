/*
 * Event message carrying an array of UserMode objects, written as repeated userModes elements
 * without a wrapper and read back in document order into an array; equality compares the arrays
 * element by element.
 */
using System;

namespace SparkManager
{
	public class UserModeListEvent : BaseMessage
	{
		public UserMode[] userModes ;
	
	     public static bool operator==(UserModeListEvent lhs,UserModeListEvent rhs)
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
	
		public static bool operator!=(UserModeListEvent lhs,UserModeListEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as UserModeListEvent) == (UserModeListEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				UserModeListEvent e = (UserModeListEvent) obj;
	
				// Exactly one null array makes the events unequal; two null arrays pass on to
				// return true.
				if ( ( userModes == null && e.userModes != null ) ||
					( userModes != null && e.userModes == null ) )
				{
					return false;
				}
	
				if (userModes != null && e.userModes != null)
				{
					// Lengths are checked before the loop so indexing e.userModes cannot run past
					// its end.
					if ( userModes.Length != e.userModes.Length ) return false;
					
					for( int i = 0; i < userModes.Length ; i++ )
					{
						if ( userModes[i] != e.userModes[i] )
							return false;
					}
				}
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add userModes
				if (userModes != null)
				{
					foreach( UserMode elt in userModes )
					{
					    // Null entries produce no element, so after a round trip the array is
					    // shorter by their count, e.g. two nulls in five items leave three.
					    if ( elt == null) continue;
					    xmlWriter.WriteStartElement(null, "userModes", null);
					    elt.SerializeProperties(xmlWriter);
					    xmlWriter.WriteEndElement();
					}
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				int at;
				string txt="";
	
				System.Collections.ArrayList Listuser_Modes = new System.Collections.ArrayList();
				at = 0;
				Listuser_Modes.Clear();
				
				// For userModes... 
				txt = GetElement( sXML, "userModes", ref at );
				// Each pass parses one element and fetches the next with the same at cursor; an
				// empty result stops the loop.
				while (txt != "")
				{
					UserMode obj = new UserMode();
					obj.DeserializeProperties(txt);
	
					Listuser_Modes.Add(obj);
	
					txt = GetElement( sXML, "userModes", ref at );
				}
				
				// If nothing was found, userModes keeps its prior value.
				if ( Listuser_Modes.Count > 0 )
				{
					userModes = new UserMode[Listuser_Modes.Count];
					for( int ii = 0; ii < Listuser_Modes.Count; ii++ )
					{
							userModes[ii] = (UserMode) Listuser_Modes[ii];
					}
				}
		}
	}
}

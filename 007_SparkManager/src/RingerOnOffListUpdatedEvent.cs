/*
 * Announces a new ringer on/off schedule as an array of RingerOnOffData entries. Equality treats
 * null and non-null lists as different and otherwise compares length, then each entry in order. In
 * the output the list is a ringerOnOffList wrapper with one ringerOnOffData element per non-null
 * entry, each filled in by the entry itself. Reading scans the wrapper for those elements and
 * parses each one into a new entry.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Summary description for RingerOnOffListUpdatedEvent.
	/// </summary>
	public class RingerOnOffListUpdatedEvent: BaseMessage
	{
		public RingerOnOffData[] ringerOnOffList;
		public static bool operator == ( RingerOnOffListUpdatedEvent lhs, RingerOnOffListUpdatedEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( RingerOnOffListUpdatedEvent lhs, RingerOnOffListUpdatedEvent rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			if( (RingerOnOffListUpdatedEvent)(obj as RingerOnOffListUpdatedEvent) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			RingerOnOffListUpdatedEvent cObj = (RingerOnOffListUpdatedEvent)obj;
			// A null list never equals an empty or filled one.
			if( ( ringerOnOffList==null && cObj.ringerOnOffList!=null ) ||
				( ringerOnOffList!=null && cObj.ringerOnOffList==null ) )
				return false;
			if( ringerOnOffList!=null && cObj.ringerOnOffList!=null )
			{
				if( ringerOnOffList.Length != cObj.ringerOnOffList.Length )
					return false;
				// Entries are compared by position using RingerOnOffData's != operator, so a
				// reordered schedule counts as different.
				for( int i=0; i<ringerOnOffList.Length; i++ )
				{
					if( ringerOnOffList[i] != cObj.ringerOnOffList[i] )
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if( ringerOnOffList != null )
            {
                xmlWriter.WriteStartElement( null, "ringerOnOffList", null );
                foreach( RingerOnOffData rl in ringerOnOffList )
                {
                    // Null entries are skipped, so [A, null] reads back as [A] and would no longer
                    // equal the original.
                    if( rl != null )
                    {
                        xmlWriter.WriteStartElement( null, "ringerOnOffData", null );
                        // The entry writes its own fields inside the element opened just above,
                        // and the matching end call closes it.
                        rl.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement(  );
                    }
                }
                xmlWriter.WriteEndElement(  );
            }

        }
        public override void DeserializeProperties(string sXML)
        {
            int i;
            string element = "";
            RingerOnOffData r;
            System.Collections.ArrayList a = new System.Collections.ArrayList();
            i = 0;
            a.Clear();
            // Items are searched only inside the wrapper's text.
            string str = GetElement( sXML, "ringerOnOffList" );
            // i carries the scan position between calls. The loop relies on GetElement returning
            // an empty string when no further ringerOnOffData element remains.
            element = GetElement( str, "ringerOnOffData", ref i );
            while( element != "" )
            {
                r = new RingerOnOffData();
                r.DeserializeProperties( element );
                a.Add( r );
                element = GetElement( str, "ringerOnOffData", ref i );
            }
            // When nothing was found, the array keeps its previous value, which is null on a fresh
            // event.
            if( a.Count > 0 )
            {
                ringerOnOffList = new RingerOnOffData[a.Count];
                for( int j=0; j<a.Count; j++ )
                {
                    ringerOnOffList[j] = (RingerOnOffData)a[j];
                }
            }
        }
	}
}

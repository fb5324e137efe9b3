/*
 * Announces an updated list of number-format rules as an array of NumberFormatRule entries.
 * Equality separates null from non-null lists, then compares length and each rule in order.
 * Writing wraps the non-null rules in a numberformatList element, one item element per rule, and
 * each rule writes its own fields. Reading finds the wrapper, scans it for item elements and has a
 * new rule parse each fragment.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Summary description for NumberFormatListUpdatedEvent.
	/// </summary>
	public class NumberFormatListUpdatedEvent: BaseMessage
	{
		public NumberFormatRule[] numberformatList;
		public static bool operator == ( NumberFormatListUpdatedEvent lhs, NumberFormatListUpdatedEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( NumberFormatListUpdatedEvent lhs, NumberFormatListUpdatedEvent rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			if( (NumberFormatListUpdatedEvent)(obj as NumberFormatListUpdatedEvent) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			NumberFormatListUpdatedEvent cObj = (NumberFormatListUpdatedEvent)obj;
			// A null list never equals an empty one.
			if( ( numberformatList==null && cObj.numberformatList!=null ) ||
				( numberformatList!=null && cObj.numberformatList==null ) )
				return false;
			if( numberformatList!=null && cObj.numberformatList!=null )
			{
				if( numberformatList.Length != cObj.numberformatList.Length )
					return false;
				// Rules are compared position by position, so the same rules in another order make
				// the events unequal.
				for( int i=0; i<numberformatList.Length; i++ )
				{
					if( numberformatList[i] != cObj.numberformatList[i] )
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
            if( numberformatList != null )
            {
                xmlWriter.WriteStartElement( null, "numberformatList", null );
                foreach( NumberFormatRule n in numberformatList )
                {
                    // Null rules are dropped from the output, so the list read back can be shorter
                    // than the one written.
                    if( n != null )
                    {
                        // The item element is named NumberFormatList, which differs from the
                        // wrapper's name only in the case of its first letter. The reader searches
                        // for this exact name, so both must change together.
                        xmlWriter.WriteStartElement( null, "NumberFormatList", null );
                        n.SerializeProperties( xmlWriter );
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
            NumberFormatRule n;
            System.Collections.ArrayList a = new System.Collections.ArrayList();
            i = 0;
            a.Clear();
            // The item scan runs on the wrapper's inner text rather than on the whole message.
            string str = GetElement( sXML, "numberformatList" );
            // i carries the scan position. The loop ends only when GetElement returns an empty
            // string, so that is the signal for no further item.
            element = GetElement( str, "NumberFormatList", ref i );
            while( element != "" )
            {
                n = new NumberFormatRule();
                n.DeserializeProperties( element );
                a.Add( n );
                element = GetElement( str, "NumberFormatList", ref i );
            }
            // Zero rules found leaves the array untouched, so an empty list written out reads back
            // as null on a fresh event.
            if( a.Count > 0 )
            {
                numberformatList = new NumberFormatRule[a.Count];
                for( int j=0; j<a.Count; j++ )
                {
                    numberformatList[j] = (NumberFormatRule)a[j];
                }
            }
        }
	}
}

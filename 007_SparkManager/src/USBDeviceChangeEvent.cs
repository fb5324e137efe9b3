/*
 * Carries a USB device change notification as a message: which media types were affected and what
 * kind of change happened. The == and != operators settle null operands and then defer to Equals,
 * which checks the base class and then each field. SerializeProperties writes one repeated
 * mediaTypesChanged element per affected type, followed by the change kind. DeserializeProperties
 * reads those repeated elements back, in order, into a fresh array.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class USBDeviceChangeEvent : BaseMessage
	{		
		/// <summary>
		/// Order matters here: Equals compares index by index, so the same types in a different
		/// order make two events unequal.
		/// </summary>
		public MediaType.TYPE[] mediaTypesChanged		= null;
		public USBDeviceChange.TYPE typeOfChange;

		public static bool operator ==( USBDeviceChangeEvent lhs, USBDeviceChangeEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null )
			{
				return true;
			}
			else if( (object)lhs == null || (object)rhs == null )
			{
				return false;
			}
			
			return lhs.Equals( rhs );
		}
		
		public static bool operator !=( USBDeviceChangeEvent lhs, USBDeviceChangeEvent rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to USBDeviceChangeEvent return false.
			if( (obj as USBDeviceChangeEvent) == null )
			{
				return false;
			}
			// The base class gets the first say; the field comparison only runs if it reports the
			// two objects equal.
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			USBDeviceChangeEvent rhs = (USBDeviceChangeEvent)(obj);
			
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( mediaTypesChanged == null &&
				rhs.mediaTypesChanged != null
				||
				mediaTypesChanged != null &&
				rhs.mediaTypesChanged == null )
			{
				return false;
			}
			if( mediaTypesChanged != null &&
				rhs.mediaTypesChanged != null )
			{
				if( mediaTypesChanged.Length != 
					rhs.mediaTypesChanged.Length )
				{
					return false;
				}
				for( int i = 0; i < mediaTypesChanged.Length; i++ )
				{
					if( mediaTypesChanged[ i ] != 
						rhs.mediaTypesChanged[ i ] )
					{
						return false;
					}
				}
			}
			if( typeOfChange != rhs.typeOfChange )
			{
				return false;
			}
			
			return true;
		}
		
		// important to override GetHashCode if overriding Equals.
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
				
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{			
			// A null array and a zero-length array both write no elements, so either reads back as
			// null on a fresh object, while Equals counts null and empty as different.
			if( mediaTypesChanged != null )
			{
				foreach( MediaType.TYPE t in mediaTypesChanged )
				{
					xmlWriter.WriteElementString( "mediaTypesChanged", MediaType.GetNameFromType( t ) );
				}
			}
			
			xmlWriter.WriteElementString( "typeOfChange", 
				USBDeviceChange.GetNameFromType( typeOfChange ) );
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{
			int			nPos;
			string		sElem = "";
			ArrayList	list = new ArrayList();
					
			nPos = 0; list.Clear();
			sElem = GetElement( sXML, "mediaTypesChanged", ref nPos );
			// Each call with the shared nPos yields the next mediaTypesChanged element; the first
			// empty string ends the loop.
			while( sElem != "" )
			{
				MediaType.TYPE t = 
					MediaType.TYPE.UNDEFINED;
				
				t = MediaType.GetTypeFromName( sElem );
				
				list.Add( t );
				
				sElem = GetElement( sXML, "mediaTypesChanged", ref nPos );
			}
			
			// When no element was found the field is not assigned, so it keeps whatever array it
			// held before this call.
			if( list.Count > 0 )
			{
				mediaTypesChanged = new MediaType.TYPE[ list.Count ];
				
				for( int i = 0; i < list.Count; i++ )
				{
					mediaTypesChanged[ i ] = 
						(MediaType.TYPE)( list[ i ] );
				}
			}
			
			// typeOfChange is always reassigned, taking whatever GetTypeFromName returns for the
			// text found, including for a missing element.
			typeOfChange = USBDeviceChange.GetTypeFromName( GetElement( sXML, "typeOfChange" ) );
		}
	}
}

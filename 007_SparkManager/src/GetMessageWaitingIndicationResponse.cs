/*
 * Carries the reply saying whether the voice message box is active, as one boolean. Equality adds
 * that flag to the base response comparison, and the flag travels as a single "state" element in
 * both directions.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Summary description for GetMessageWaitingIndicationResponse.
	/// </summary>
	public class GetMessageWaitingIndicationResponse : BaseResponse
	{
		/// <summary>
		/// Voice message box Active/Inactive status. true for Active, false Inactive
		/// </summary>
		public bool		state;
		public static bool operator == ( GetMessageWaitingIndicationResponse lhs, GetMessageWaitingIndicationResponse rhs )
		{
			// Casting to object keeps these null tests from calling this operator again, which
			// would recurse without end.
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( GetMessageWaitingIndicationResponse lhs, GetMessageWaitingIndicationResponse rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			// This cast makes the test use the overloaded ==, whose null checks return before
			// Equals is reached, so nothing is re-entered.
			if( (GetMessageWaitingIndicationResponse)(obj as GetMessageWaitingIndicationResponse) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			GetMessageWaitingIndicationResponse cObj = (GetMessageWaitingIndicationResponse)obj;
			if( state != cObj.state )
				return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			WriteBoolElement( xmlWriter, "state", state );
		}
		public override void DeserializeProperties( string sXML )
		{
			state = GetElementAsBool( sXML, "state" );
		}
	}
}

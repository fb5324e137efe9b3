/*
 * Request message with no fields; equality depends only on the type check and the base class
 * comparison, and the hash code comes from the base class.
 */
namespace VELNOLIA.XML
{
	public class GetLoggingDetailsRequest : BaseRequest
	{
		public static bool operator==( GetLoggingDetailsRequest lhs, 
			GetLoggingDetailsRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetLoggingDetailsRequest lhs, 
			GetLoggingDetailsRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// Null or another message type returns false here.
			if( (obj as GetLoggingDetailsRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetLoggingDetailsRequest objA = (GetLoggingDetailsRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

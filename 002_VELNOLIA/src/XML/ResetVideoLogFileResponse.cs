/*
 * Response message with no payload of its own; two instances are equal exactly when the base class
 * comparison says so, and hashing uses the base class.
 */
namespace VELNOLIA.XML
{
	public class ResetVideoLogFileResponse : BaseResponse
	{
		public static bool operator==( ResetVideoLogFileResponse lhs, 
			ResetVideoLogFileResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( ResetVideoLogFileResponse lhs, 
			ResetVideoLogFileResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// Null or another type fails the as-cast, giving false.
			if( (obj as ResetVideoLogFileResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			ResetVideoLogFileResponse objA = (ResetVideoLogFileResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

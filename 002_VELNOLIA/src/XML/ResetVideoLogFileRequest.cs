/*
 * Request message without own fields; equality is the type check plus the base comparison, and the
 * hash code is the base one.
 */
namespace VELNOLIA.XML
{
	public class ResetVideoLogFileRequest : BaseRequest
	{
		public static bool operator==( ResetVideoLogFileRequest lhs, 
			ResetVideoLogFileRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			// One operand null and the other not means unequal; both null returned true above.
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( ResetVideoLogFileRequest lhs, 
			ResetVideoLogFileRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as ResetVideoLogFileRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			ResetVideoLogFileRequest objA = (ResetVideoLogFileRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

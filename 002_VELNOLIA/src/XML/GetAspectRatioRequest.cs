/*
 * Request message with no payload of its own; equality is delegated to the base class after a type
 * check, and GetHashCode returns the base hash.
 */
namespace VELNOLIA.XML
{
	public class GetAspectRatioRequest : BaseRequest
	{
		public static bool operator==( GetAspectRatioRequest lhs, 
			                           GetAspectRatioRequest rhs )
		{
			// Both null is equal; the object casts keep these checks from re-entering this
			// operator.
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetAspectRatioRequest lhs, 
			                           GetAspectRatioRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetAspectRatioRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetAspectRatioRequest objA = (GetAspectRatioRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

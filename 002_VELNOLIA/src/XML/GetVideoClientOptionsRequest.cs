/*
 * Request message with no payload; equality reduces to a type check plus the base class
 * comparison, and GetHashCode returns the base value.
 */
namespace VELNOLIA.XML
{
	public class GetVideoClientOptionsRequest : BaseRequest
	{
		public static bool operator==( GetVideoClientOptionsRequest lhs, 
			GetVideoClientOptionsRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetVideoClientOptionsRequest lhs, 
			GetVideoClientOptionsRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// The as-cast returns null for null arguments and for other message types, both of
			// which compare unequal.
			if( (obj as GetVideoClientOptionsRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetVideoClientOptionsRequest objA = (GetVideoClientOptionsRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

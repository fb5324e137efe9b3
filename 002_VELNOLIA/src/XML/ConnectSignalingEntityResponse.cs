/*
 * Response message with no fields of its own: equality and the hash code rest entirely on the base
 * class, so two instances are equal when their base data matches.
 */
namespace VELNOLIA.XML
{
	public class ConnectSignalingEntityResponse : BaseResponse
	{
		public static bool operator==( ConnectSignalingEntityResponse lhs, 
			ConnectSignalingEntityResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( ConnectSignalingEntityResponse lhs, 
			ConnectSignalingEntityResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// Any other type, including a different response type or null, fails the as-cast and
			// is unequal.
			if( (obj as ConnectSignalingEntityResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			ConnectSignalingEntityResponse objA = (ConnectSignalingEntityResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

/*
 * Response message with no fields of its own; equality requires the other object to be the same
 * type and to pass the base class comparison, and the hash code is the base one.
 */
namespace VELNOLIA.XML
{
	public class DisconnectSignalingEntityResponse : BaseResponse
	{
		public static bool operator==( DisconnectSignalingEntityResponse lhs, 
			DisconnectSignalingEntityResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			// Exactly one side being null at this point makes them unequal, since the both-null
			// case returned earlier.
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( DisconnectSignalingEntityResponse lhs, 
			DisconnectSignalingEntityResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as DisconnectSignalingEntityResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			DisconnectSignalingEntityResponse objA = (DisconnectSignalingEntityResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

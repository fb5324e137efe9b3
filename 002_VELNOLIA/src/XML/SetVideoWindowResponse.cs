/*
 * Response message with no fields of its own; two instances compare equal when both are this type
 * and the base comparison passes, and the hash code is the base hash.
 */
namespace VELNOLIA.XML
{
	public class SetVideoWindowResponse : BaseResponse
	{
		public static bool operator==( SetVideoWindowResponse lhs, SetVideoWindowResponse rhs )
		{
			// Both null counts as equal.
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( SetVideoWindowResponse lhs, SetVideoWindowResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as SetVideoWindowResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			SetVideoWindowResponse objA = (SetVideoWindowResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

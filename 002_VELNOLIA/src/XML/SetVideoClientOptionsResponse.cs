/*
 * Response message with no fields of its own: equality is a same-type check followed by the base
 * comparison, and the hash code is delegated to the base class.
 */
namespace VELNOLIA.XML
{
	public class SetVideoClientOptionsResponse : BaseResponse
	{
		public static bool operator==( SetVideoClientOptionsResponse lhs, 
			SetVideoClientOptionsResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( SetVideoClientOptionsResponse lhs, 
			SetVideoClientOptionsResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// The as-cast gives null for null or any other type, which is reported unequal.
			if( (obj as SetVideoClientOptionsResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			SetVideoClientOptionsResponse objC = (SetVideoClientOptionsResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

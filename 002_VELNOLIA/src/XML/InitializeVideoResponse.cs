/*
 * Response message without own fields: equality needs the same type and a successful base
 * comparison, and the hash code is the base class's.
 */
namespace VELNOLIA.XML
{
	public class InitializeVideoResponse : BaseResponse
	{
		public static bool operator==( InitializeVideoResponse lhs, 
			InitializeVideoResponse rhs )
		{
			// Two null references are equal; the object casts keep the check from calling this
			// operator recursively.
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( InitializeVideoResponse lhs, 
			InitializeVideoResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as InitializeVideoResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			InitializeVideoResponse objA = (InitializeVideoResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

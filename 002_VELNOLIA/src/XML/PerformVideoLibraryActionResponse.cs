/*
 * Response message without own fields: it equals another instance when the other is the same type
 * and the base comparison succeeds, and it uses the base hash code.
 */
namespace VELNOLIA.XML
{
	public class PerformVideoLibraryActionResponse : BaseResponse
	{
		public static bool operator==( PerformVideoLibraryActionResponse lhs, 
			PerformVideoLibraryActionResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( PerformVideoLibraryActionResponse lhs, 
			PerformVideoLibraryActionResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// Null and other message types fail the as-cast and return false before base.Equals is
			// called.
			if( (obj as PerformVideoLibraryActionResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			PerformVideoLibraryActionResponse objA = (PerformVideoLibraryActionResponse) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

/*
 * Request message without own fields: two instances compare equal whenever the base comparison
 * succeeds, and no serialization overrides are declared here.
 */
namespace VELNOLIA.XML
{
	public class GetAVCStatusRequest : BaseRequest
	{
		public static bool operator==( GetAVCStatusRequest lhs, 
			GetAVCStatusRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetAVCStatusRequest lhs, 
			GetAVCStatusRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			// The as-cast yields null for null or any unrelated type, so those return false before
			// the base comparison runs.
			if( (obj as GetAVCStatusRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetAVCStatusRequest objA = (GetAVCStatusRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

/*
 * Request message with no own fields: two instances are equal when both are this type and the base
 * comparison passes, and the hash code is taken from the base class.
 */
namespace VELNOLIA.XML
{
	public class GetNativeWindowSizeRequest : BaseRequest
	{
		public static bool operator==( GetNativeWindowSizeRequest lhs, 
			                           GetNativeWindowSizeRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			// Reached only when exactly one operand is null, which is unequal.
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetNativeWindowSizeRequest lhs, 
			                           GetNativeWindowSizeRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetNativeWindowSizeRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetNativeWindowSizeRequest objA = (GetNativeWindowSizeRequest) obj;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

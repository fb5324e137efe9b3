/*
 * A response with no fields of its own: it adds value-equality operators on top of its base
 * response and uses the base serialization unchanged. Equality reduces to a type check plus the
 * base comparison.
 */
using System;

namespace SparkManager
{
	public class ClearPhoneHistoryResponse : BaseResponse
	{
		//
		//	==
		//
		static public bool operator == (ClearPhoneHistoryResponse lhs, ClearPhoneHistoryResponse rhs)
		{
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals(rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (ClearPhoneHistoryResponse lhs, ClearPhoneHistoryResponse rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			ClearPhoneHistoryResponse rhs;

			rhs = obj as ClearPhoneHistoryResponse;

			// A null argument, or any object that isn't this type, gives false.
			if(rhs == (ClearPhoneHistoryResponse) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			ClearPhoneHistoryResponse c = (ClearPhoneHistoryResponse) obj;
		
			return true;
		}	//	Equals	

		//
		//	GetHashCode
		//
		public override int GetHashCode()
		{
			// Delegates to the base, since Equals adds no fields of its own.
			return base.GetHashCode ();
		}	//	GetHashCode

	}	//	ClearPhoneHistoryResponse
}

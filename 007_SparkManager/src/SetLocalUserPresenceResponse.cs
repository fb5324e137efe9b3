/*
 * Defines a response that adds no fields to BaseResponse. It supplies typed == and != operators
 * that settle the null cases, and an Equals that rejects other types before relying on the base
 * comparison.
 */
using System;
using System.Web;

namespace SparkManager
{	
	public class SetLocalUserPresenceResponse:BaseResponse
	{
		public static bool operator == (SetLocalUserPresenceResponse lhs, SetLocalUserPresenceResponse rhs) 
		{
			if((object)lhs == null)
			{
				if((object)rhs == null)
					return true ;
				else
					return false ;
			}
			if((object)rhs == null)
				return false ;
			return lhs.Equals(rhs) ;
		}
		public static bool operator != (SetLocalUserPresenceResponse lhs, SetLocalUserPresenceResponse rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as SetLocalUserPresenceResponse) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			// The cast result is unused, so equality rests entirely on base.Equals.
			SetLocalUserPresenceResponse compare = (SetLocalUserPresenceResponse)obj;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

	}
}

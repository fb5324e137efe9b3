/*
 * Defines a request type that adds no fields to BaseRequest. Its typed == and != operators settle
 * the null cases, and its Equals rejects other types and then relies entirely on the base
 * comparison.
 */
using System;
using System.Web;

namespace SparkManager
{	
	public class GetPresenceListRequest:BaseRequest
	{
		public static bool operator == (GetPresenceListRequest lhs, GetPresenceListRequest rhs) 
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
		public static bool operator != (GetPresenceListRequest lhs, GetPresenceListRequest rhs) 
		{   
			return !(lhs == rhs);
		}
		
		/// <summary>
		/// The cast to compare is unused, so any two instances that the base considers equal are
		/// equal here.
		/// </summary>
		public override bool Equals(object obj)
		{
			if((obj as GetPresenceListRequest) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetPresenceListRequest compare = (GetPresenceListRequest)obj;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

	}
}

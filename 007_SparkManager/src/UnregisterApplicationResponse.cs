/*
 * Field-less response: == and != are null-safe wrappers over Equals, which requires an
 * UnregisterApplicationResponse and then the BaseResponse comparison of ids, status and reason.
 */
using System;

namespace SparkManager
{
	public class UnregisterApplicationResponse : SparkManager.BaseResponse
	{
		public static bool operator == (UnregisterApplicationResponse lhs, UnregisterApplicationResponse rhs)
		{
			if ((Object) lhs == null && (Object) rhs == null)
			{
				return true;
			}

			if ((Object) lhs == null || (Object) rhs == null)
			{
				return false;
			}

			return (lhs.Equals (rhs));
		}

		public static bool operator != (UnregisterApplicationResponse lhs, UnregisterApplicationResponse rhs)
		{
			return (!(lhs == rhs));
		}

		public override bool Equals( object obj )
		{
			if(!(obj is UnregisterApplicationResponse))
				return false;

			if(!base.Equals( obj ))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

/*
 * Gives a request with no fields of its own value equality. The == and != operators settle null
 * cases by reference and otherwise defer to Equals, which accepts only this class or a subclass
 * and then defers to BaseRequest.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// This request carries no parameters, so its equality and XML come wholly from BaseRequest.
	/// </summary>
	public class GetAllUserAddressesRequest : BaseRequest
	{
		public static bool operator ==(GetAllUserAddressesRequest lhs, GetAllUserAddressesRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);

		}

		public static bool operator !=(GetAllUserAddressesRequest lhs, GetAllUserAddressesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as GetAllUserAddressesRequest == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserAddressesRequest c = (GetAllUserAddressesRequest)obj;

			return true;
		}

		/// <summary>
		/// The hash comes wholly from BaseRequest, which keeps it consistent with Equals because
		/// Equals adds no comparison of its own.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// This request carries no parameters of its own, so two instances are equal whenever
	/// BaseRequest.Equals says so.
	/// </summary>
	public class GetAllUserModesRequest : BaseRequest
	{
		public static bool operator ==(GetAllUserModesRequest lhs, GetAllUserModesRequest rhs)
		{
			// Both null is equal and exactly one null is unequal; ReferenceEquals keeps these
			// checks from re-entering this operator.
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);

		}

		public static bool operator !=(GetAllUserModesRequest lhs, GetAllUserModesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// The as-cast rejects null and any object that is neither this type nor a subclass of
			// it, so comparing with another request class returns false even when the base fields
			// match.
			if (obj as GetAllUserModesRequest == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserModesRequest c = (GetAllUserModesRequest)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

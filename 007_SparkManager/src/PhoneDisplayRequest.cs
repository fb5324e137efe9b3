/*
 * Defines a request type with no fields, relying on the base request for serialization. Two
 * instances are equal exactly when base.Equals says so.
 */
namespace SparkManager
{
	using System;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// PhoneDisplayRequest p = new PhoneDisplayRequest();
	/// </code>
	/// </example>
	public class PhoneDisplayRequest : BaseRequest
	{

		/// <summary>
		/// Null operands are decided by reference here, so only two non-null requests reach Equals.
		/// </summary>
		public static bool operator == ( PhoneDisplayRequest lhs, PhoneDisplayRequest rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (PhoneDisplayRequest) rhs));
		}
		public static bool operator != ( PhoneDisplayRequest lhs, PhoneDisplayRequest rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			// Anything that is not a PhoneDisplayRequest, including null, is unequal.
			if ((obj as PhoneDisplayRequest) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			PhoneDisplayRequest objTmp = (PhoneDisplayRequest) obj;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

	}
}

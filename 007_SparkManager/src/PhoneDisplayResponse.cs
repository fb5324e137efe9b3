/*
 * Defines a response type with no fields of its own, so serialization comes from the base response
 * and equality rests on the type check and base.Equals.
 */
namespace SparkManager
{
	using System;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// PhoneDisplayResponse p = new PhoneDisplayResponse();
	/// </code>
	/// </example>
	public class PhoneDisplayResponse : BaseResponse
	{

		public static bool operator == ( PhoneDisplayResponse lhs, PhoneDisplayResponse rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (PhoneDisplayResponse) rhs));
		}
		public static bool operator != ( PhoneDisplayResponse lhs, PhoneDisplayResponse rhs) { return !(lhs == rhs); }

		/// <summary>
		/// After rejecting null and other types, the result is whatever base.Equals returns;
		/// nothing of this class's own is compared.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ((obj as PhoneDisplayResponse) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			PhoneDisplayResponse objTmp = (PhoneDisplayResponse) obj;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

	}
}

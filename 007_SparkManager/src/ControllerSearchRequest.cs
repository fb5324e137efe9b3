/*
 * Defines a request with no fields of its own, so equality depends only on the type and on
 * whatever the base request compares. Serialization is left to the base class, since nothing here
 * overrides it.
 */
namespace SparkManager
{
	using System;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// ControllerSearchRequest p = new ControllerSearchRequest();
	/// </code>
	/// </example>
	public class ControllerSearchRequest : BaseRequest
	{

		public static bool operator == ( ControllerSearchRequest lhs, ControllerSearchRequest rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (ControllerSearchRequest) rhs));
		}
		public static bool operator != ( ControllerSearchRequest lhs, ControllerSearchRequest rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Equal only when obj is a ControllerSearchRequest and base.Equals agrees; there is
		/// nothing further to compare.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ((obj as ControllerSearchRequest) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			ControllerSearchRequest objTmp = (ControllerSearchRequest) obj;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

	}
}

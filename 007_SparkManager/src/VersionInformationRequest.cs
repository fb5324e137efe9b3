/*
 * Asks for version and licence details. It has no fields, so equality and hashing are the base
 * request's, with null-aware == and != on top.
 */
using System;

namespace SparkManager
{
	/// <summary>
	/// Summary description for VersionInformationRequest.
	/// </summary>
	public class VersionInformationRequest : BaseRequest
	{
		public static bool operator == ( VersionInformationRequest lhs, VersionInformationRequest rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( VersionInformationRequest lhs, VersionInformationRequest rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			// Null and other types are rejected before the base comparison runs.
			if( (VersionInformationRequest)(obj as VersionInformationRequest) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

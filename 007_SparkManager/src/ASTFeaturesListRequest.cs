using System;
using System.Xml;

namespace SparkManager
{
	/// <remarks/>
	public class ASTFeaturesListRequest : BaseRequest {		
		/// <summary>
		/// Null handling as in the other messages.
		/// </summary>
		public static bool operator ==(ASTFeaturesListRequest lhs, ASTFeaturesListRequest rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}

		public static bool operator !=(ASTFeaturesListRequest lhs, ASTFeaturesListRequest rhs)
		{
			return !(lhs == rhs);    
		}

		/// <summary>
		/// The request carries no fields of its own, so after the type test, equality is decided
		/// entirely by base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeaturesListRequest == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}

			ASTFeaturesListRequest x = (ASTFeaturesListRequest) obj;
			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}

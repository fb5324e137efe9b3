/*
 * Represents a version information request that has no fields of its own, so two requests are
 * equal exactly when the base comparison says so.
 */
namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Summary description for VersionInformationRequest.
	/// </summary>
	public class VersionInformationRequest : BaseRequest
	{
		public static bool operator ==(VersionInformationRequest lhs, VersionInformationRequest rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(VersionInformationRequest lhs, VersionInformationRequest rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			// Any object that is not a VersionInformationRequest, including null, is rejected
			// here.
			if(obj as VersionInformationRequest == null)
				return false;

			if(!base.Equals(obj))
				return false;

			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
	}
}

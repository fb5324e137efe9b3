/*
 * Value equality for a request class without fields. Null pairs are handled in the operators, and
 * Equals checks the runtime type and then BaseRequest.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetVideoCameraInfoRequest : BaseRequest {

	    public static bool operator == (GetVideoCameraInfoRequest lhs, GetVideoCameraInfoRequest rhs) {
	        if (((object) lhs == null) && ((object) rhs == null))
	            return true;
	        if (((object) lhs == null) || ((object) rhs == null))
	            return false;

	        return lhs.Equals(rhs);
	    }

	    public static bool operator != (GetVideoCameraInfoRequest lhs, GetVideoCameraInfoRequest rhs) {
	        return !(lhs == rhs);
	    }

	    public override bool Equals(object obj) {
	        // The as-cast turns null and any unrelated type into null, so both give false before
	        // the base comparison runs.
	        if (obj as GetVideoCameraInfoRequest == null)
	            return false;

	        if (!base.Equals(obj))
	            return false;

	        GetVideoCameraInfoRequest to = (GetVideoCameraInfoRequest) obj;



	        return true;
	    }

	    public override int GetHashCode() {
	        return base.GetHashCode();
	    }
	}
}

/*
 * A request type with no fields, whose equality and hash defer to BaseRequest. The operators
 * handle nulls by reference before any Equals call.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class StartMonitorMicrophoneLevelRequest : BaseRequest
	{
		public static bool operator == (StartMonitorMicrophoneLevelRequest lhs, StartMonitorMicrophoneLevelRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (StartMonitorMicrophoneLevelRequest lhs, StartMonitorMicrophoneLevelRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// Here == binds to this class's own operator with a null right side. That operator
			// answers by reference, so it does not loop back into Equals.
			if(obj as StartMonitorMicrophoneLevelRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

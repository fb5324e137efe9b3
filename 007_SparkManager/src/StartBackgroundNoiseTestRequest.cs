/*
 * A request type that carries no data of its own. Its equality and hash code are left to
 * BaseRequest once the type matches. The operators settle null operands by reference first.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class StartBackgroundNoiseTestRequest : BaseRequest
	{
		public static bool operator == (StartBackgroundNoiseTestRequest lhs, StartBackgroundNoiseTestRequest rhs)
		{
			// The object casts compare references, so this operator never calls itself. Two nulls
			// are equal.
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (StartBackgroundNoiseTestRequest lhs, StartBackgroundNoiseTestRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as StartBackgroundNoiseTestRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

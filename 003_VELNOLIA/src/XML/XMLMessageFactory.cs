/*
 * Creates a message object from a class name in this factory's own namespace.
 */
using System;

namespace VELNOLIA.XML
{
    public class XMLMessageFactory
    {
        public XMLMessageFactory()
        {
        }

        public BaseMessage CreateMessage(string sMsgName)
        {
            // throwOnError is true, so an unknown name throws instead of yielding null.
            Type iType = Type.GetType(GetType().Namespace.ToString() + "." + sMsgName, true);
			object oInstance = Activator.CreateInstance(iType);
			if (oInstance == null) return null;
			// A type that exists but is not a BaseMessage returns null.
			if (!(oInstance is BaseMessage)) return null;

			return (BaseMessage)oInstance;
        }
    }
}

/*
 * Builds a message object from a bare class name, returning null when the name cannot be resolved,
 * cannot be instantiated or is not a BaseMessage.
 */
using System;

namespace oneXCOutlookIntegrator.API
{
    public class XMLMessageFactory
    {
        public static void WriteLineTimeStamp(string format, params object[] values)
        {
        }
        public XMLMessageFactory() { }

        public BaseMessage CreateMessage(string sMsgName)
        {
            try
            {
                // The name is qualified with this class's namespace, so "BaseRequest" resolves to
                // oneXCOutlookIntegrator.API.BaseRequest; an unknown name throws and ends in the
                // catch, as does a type without a public parameterless constructor.
                Type msgType = Type.GetType(GetType().Namespace.ToString() + "." + sMsgName, true);
                Object msg = Activator.CreateInstance(msgType);

                if (msg == null)
                {
                    return null;
                }

                if (!(msg is BaseMessage))
                {
                    return null;
                }

                return (BaseMessage)msg;


            }
            catch (Exception e)
            {
                WriteLineTimeStamp("CreateMessage: ERROR: ", e.Message);
                return null;
            }
        }
    }
}

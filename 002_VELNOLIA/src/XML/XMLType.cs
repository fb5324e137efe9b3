/*
 * Creates message objects from class names, and defines the records and event argument types
 * passed along with sent and received messages. CreateMessage uses reflection to resolve a name
 * inside its own namespace and returns only BaseMessage instances.
 */
using System;
using System.Windows.Forms;
using VELNOLIA.Core;

namespace VELNOLIA.XML
{
    public class XMLMessageFactory
    {
        public XMLMessageFactory()
        {
        }

        public BaseMessage CreateMessage(string sMsgName)
        {
            // For "UIControlRequest" this resolves VELNOLIA.XML.UIControlRequest. Because
            // throwOnError is true, an unknown name throws instead of returning null, and
            // CreateInstance needs a public parameterless constructor.
            Type msgType = Type.GetType(this.GetType().Namespace.ToString() + "." + sMsgName, true);

            object newMsg = Activator.CreateInstance(msgType);

            if (newMsg == null)
                return null;

            // A type found in the namespace that is not a BaseMessage gives null.
            if (!(newMsg is BaseMessage))
                return null;

            return (BaseMessage) newMsg;
        }
    }


    public class SentRequest 
    { 
        public int clientId;
        public int requestId;
        public object sentMessage;
        public object sender;
        public DateTime sentTime;
    }

    public class ReceivedMessage 
    { 
        public int requestId;
        public object recvMessage;
        public object recvFrom;
        public DateTime recvTime;
    }

    public class XMLEventArgs :EventArgs
    {
        public enum TYPE {ACTION, EVENT, CONFIGURATION, STATUS, SESSION, IM, LOGIN, PROFILE, SETTINGS, AUDIO_SETTINGS, CALL_HISTORY,PRESENCE,SEARCH, FEATURE, MEDIA, LOGGER};
        public readonly object data;
        public readonly SentRequest sentRequest;
        public readonly TYPE type;
        /// <summary>
        /// All three values are fixed at construction and exposed as readonly fields.
        /// </summary>
        public XMLEventArgs(object data, SentRequest sentRequest, TYPE type)
        {
            this.data = data;
            this.sentRequest = sentRequest;
            this.type = type;
        }
    }

    public class ReflectedRequestEventArgs : System.EventArgs
    {
        public readonly object request;
        public ReflectedRequestEventArgs(object data)
        {
            request = data;
        }
    }

    public class TrayEventArgs : EventArgs
    {
        public enum STATE { OPENED, CLOSED };
        public readonly Form form;
        public readonly STATE state;
        public TrayEventArgs(Form form, STATE state)
        {
            this.form = form;
            this.state = state;
        }
    }

    public class SessionActiveEventArgs : EventArgs
    {
        public readonly bool isActive;
        public SessionActiveEventArgs(bool isActive)
        {
            this.isActive = isActive;
        }
    }
    public class FeatureChangedEventArgs : System.EventArgs
    {
        public FeatureChangedEventArgs()
        {
        }
    }

}

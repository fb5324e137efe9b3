/*
 * Defines two event argument types. XMLEventArgs carries a data object, a SentRequest and a TYPE
 * category. ReflectedRequestEventArgs wraps one request object. All of their fields are read-only
 * and set only in the constructors.
 */
using System;
using System.Windows.Forms;

namespace VELNOLIA.XML
{
    public class XMLEventArgs : EventArgs
    {
        public enum TYPE
        {
            ACTION,
            EVENT,
            CONFIGURATION,
            STATUS,
            SESSION,
            IM,
            LOGIN,
            PROFILE,
            SETTINGS,
            AUDIO_SETTINGS,
            CALL_HISTORY,
            PRESENCE,
            SEARCH,
            FEATURE,
            MEDIA,
            LOGGER
        }

        /// <summary>
        /// Typed as object, so a handler has to cast it, using type to decide what to cast it to.
        /// </summary>
        public readonly object data;
        public readonly SentRequest sentRequest;
        public readonly TYPE type;

        public XMLEventArgs(Object data, SentRequest sentRequest, TYPE type)
        {
            this.data        = data;
            this.sentRequest = sentRequest;
            this.type        = type;
        }
    }

    public class ReflectedRequestEventArgs : EventArgs
    {
        public readonly object request;

        public ReflectedRequestEventArgs(object data)
        {
            request = data;
        }
    }
}

using System;
using System.Collections.Generic;

namespace Dratavia.Common
{
    /// <summary>
    /// A stream request that came while the stream could not take it; it is carried out once the stream runs.
    /// </summary>
    public class MsgQueueEvent
    {
        public enum EVENT_MSG_TYPE
        {
            EVENT_MSG_MUTE,
            EVENT_MSG_UNMUTE,
            EVENT_MSG_MODIFYBITRATE,
            EVENT_MSG_MODIFYFRAMERATE,
            EVENT_MSG_REFRESHREQUEST,
        }

        public readonly EVENT_MSG_TYPE Type;
        public readonly uint Value;

        public MsgQueueEvent(EVENT_MSG_TYPE eType, uint nValue)
        {
            Type = eType;
            Value = nValue;
        }
    }

    /// <summary>
    /// First-in first-out queue of stream requests.
    /// </summary>
    public class MsgQueue
    {
        private readonly Queue<MsgQueueEvent> m_Events = new Queue<MsgQueueEvent>();

        public void AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE eType)
        {
            AddGenericEvent(eType, 0);
        }

        public void AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE eType, uint nValue)
        {
            lock (m_Events)
                m_Events.Enqueue(new MsgQueueEvent(eType, nValue));
        }

        /// <summary>Takes the next request; null when the queue is empty.</summary>
        public MsgQueueEvent GetNextEvent()
        {
            lock (m_Events)
                return m_Events.Count > 0 ? m_Events.Dequeue() : null;
        }

        public void Clear()
        {
            lock (m_Events)
                m_Events.Clear();
        }
    }
}

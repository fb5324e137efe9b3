/*
 * Carries one call history record, together with the Outlook contact tied to it, to event
 * handlers. Both are set once in the constructor and exposed read-only, so handlers get the same
 * objects the sender passed in.
 */
using System;

namespace oneXCOutlookIntegrator
{
    public class CallHistoryEventArgs : EventArgs
    {
        protected SparkManager.CallHistoryData m_callHistoryData;
        protected OutlookContact m_outlookContact;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CallHistoryEventArgs(SparkManager.CallHistoryData data, OutlookContact contact)
        {
            m_callHistoryData = data;
            m_outlookContact = contact;
        }

        /// <summary>
        /// Returns the CallHistoryData.
        /// </summary>
        public SparkManager.CallHistoryData CallHistoryData
        {
            get { return m_callHistoryData; }
        }

        /// <summary>
        /// Returns the outlook contact.
        /// </summary>
        public OutlookContact OutlookContact
        {
            get { return m_outlookContact; }
        }
    }
}

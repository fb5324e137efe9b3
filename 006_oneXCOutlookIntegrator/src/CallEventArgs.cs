/*
 * Carries a call's id, the remote party and its list of matched contacts to the handlers of
 * CallStateManager's call events. Handlers treat the first entry of SelectedContacts as the best
 * match.
 */
using System;
using System.Collections.Generic;

namespace oneXCOutlookIntegrator
{
    public class CallEventArgs : EventArgs
    {
        protected User m_otherParty = null;
        protected List<MatchedContact> m_matchList;
        protected int m_callId = -1;
        public CallEventArgs(int callId, User otherParty, List<MatchedContact> matchList)
        {
            m_callId = callId;
            m_otherParty = otherParty;
            m_matchList = matchList;
        }

        public int CallId
        {
            get { return m_callId; }
        }

        public User OtherParty
        {
            get { return m_otherParty; }
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so a handler that changes it changes it for
        /// the other handlers and for the sender.
        /// </summary>
        public List<MatchedContact> SelectedContacts
        {
            get { return m_matchList; }
        }
    }
}

/*
 * CallStateManager is a lazily created single instance that wraps a CallManager and turns the
 * ICallObserver callbacks it receives from it into .NET events carrying CallEventArgs or
 * CallHistoryEventArgs. Observers registered here are kept in a table and are also handed to the
 * CallManager, so they get its callbacks directly. MakeCall remembers the OutlookContact under the
 * dialled number, so that the later outgoing call history entry for that number can be paired with
 * it; if there is no such entry, the contact is looked up instead. Terminate unregisters every
 * observer and drops the CallManager, after which MakeCall returns false and ConvertNumber returns
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Pairs the string that was dialled with the OutlookContact it was dialled for; both are set
    /// once in the constructor and exposed read-only.
    /// </summary>
    public class ContactCalledEventArgs : System.EventArgs
    {
        protected OutlookContact m_callContact;
        protected string m_dialString = "";

        public ContactCalledEventArgs(string dialString, OutlookContact callContact)
        {
            m_callContact = callContact;
            m_dialString = dialString;
        }

        public string DialString
        {
            get{return m_dialString;}
        }

        public OutlookContact CalledContact
        {
            get { return m_callContact; }
        }
    }

    [
        Guid("6E900294-6FC9-4c62-B7FA-270FA7C58A49")
    ]
    
    public class CallStateManager : Utils.Logable, ICallObserver
    {

        private static CallStateManager m_instance;
        /// <summary>
        /// Keyed by the exact number string given to MakeCall; only the first contact per number is
        /// kept, and an entry is removed when an outgoing history entry with the same identifier
        /// arrives.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, OutlookContact> m_calledContacts = new System.Collections.Generic.Dictionary<string,OutlookContact>();

        public void LogMessage(string logTxt)
        {
            base.LogMessage("CallStateManager:" + logTxt);
        }
        
        public void LogDebug(string logTxt)
        {
            base.LogDebug("CallStateManager:" + logTxt);
        }

        public void LogError(string logTxt)
        {
            base.LogError("CallStateManager:" + logTxt);
        }

        public void Log(string logTxt)
        {
            base.Log("CallStateManager:" + logTxt);
        }
        
        public delegate void CallConnectedEvent(object sender, CallEventArgs args);
        public delegate void CallIncomingEvent(object sender, CallEventArgs args);
        public delegate void CallOutgoingEvent(object sender, CallEventArgs args);
        public delegate void CallDisconnectedEvent(object sender, CallEventArgs args);        
        public delegate void CallHistoryEntryEvent(object sender, CallHistoryEventArgs args);
        public delegate void CallUpdatedEvent(object sender, CallEventArgs args);

        public event CallConnectedEvent CallConnected;
        public event CallIncomingEvent CallIncoming;
        public event CallOutgoingEvent CallOutgoing;
        public event CallDisconnectedEvent CallDisconnected;
        public event CallHistoryEntryEvent CallHistoryEntryReceived;
        public event CallUpdatedEvent CallUpdated;

        protected virtual void OnCallConnected(CallEventArgs args)
        {
            if (CallConnected != null) CallConnected(this, args);
        }
        protected virtual void OnCallIncoming(CallEventArgs args)
        {
            if (CallIncoming != null) CallIncoming(this, args);
        }
        protected virtual void OnCallOutgoing(CallEventArgs args)
        {
            if (CallOutgoing != null) CallOutgoing(this, args);
        }
        protected virtual void OnCallDisconnected(CallEventArgs args)
        {
            if (CallDisconnected != null) CallDisconnected(this, args);
        }
        protected virtual void OnCallUpdated(CallEventArgs args)
        {
            if (CallUpdated != null) CallUpdated(this, args);
        }
        protected virtual void OnCallHistoryEntryReceived(CallHistoryEventArgs args)
        {
            if (CallHistoryEntryReceived != null) CallHistoryEntryReceived(this, args);
        }

        /// <summary>
        /// The first call runs the private constructor, which creates the CallManager and registers
        /// this instance with it; later calls return that same object.
        /// </summary>
        public static CallStateManager GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new CallStateManager();
            }
            return m_instance;
        }
      
        /// <summary>
        /// Keyed by the observer itself, so Hashtable.Add throws ArgumentException if the same
        /// observer is registered twice.
        /// </summary>
        protected System.Collections.Hashtable m_observerContainer = new System.Collections.Hashtable();
        /// <summary>
        /// The observer is stored first, so a CallManager created later could register it again,
        /// and is then passed to the current CallManager if one exists.
        /// </summary>
        public void Register(ICallObserver anObserver)
        { 
            m_observerContainer.Add(anObserver, anObserver);
            if (m_callManager != null)
            {
                m_callManager.Register(anObserver);
            }
        }

        /// <summary>
        /// Hashtable.Remove does nothing for an observer that was never added, and the call is
        /// still forwarded to the CallManager.
        /// </summary>
        public void UnRegister(ICallObserver anObserver)
        {
            m_observerContainer.Remove(anObserver);
             if (m_callManager != null)
             {
                 m_callManager.UnRegister(anObserver);
             }
        }

        public bool Initialize()
        {
            bool bRet = true;

            return bRet;
        }

        /// <summary>
        /// ContactManager is terminated first; then each stored observer and finally this instance
        /// are unregistered before the CallManager reference is dropped. The observer table itself
        /// is not cleared, and any exception is logged rather than thrown.
        /// </summary>
        public void Terminate()
        {
            try
            { LogDebug("Terminate");
                ContactManager.Instance.Terminate();
                if (m_callManager != null)
                {
                    foreach (ICallObserver anObserver in m_observerContainer.Keys)
                    {
                        m_callManager.UnRegister(anObserver);
                    }
                    m_callManager.UnRegister(this);
                }
                m_callManager = null;
                            
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
            catch (Exception e)
            { LogError(e.ToString());

        }}

        CallManager m_callManager;

        private CallStateManager()
        {      
            CreateCallManager();
        }

        /// <summary>
        /// Replaces any existing CallManager, then registers the stored observers before this
        /// instance; when called from the constructor, the observer table is still empty.
        /// </summary>
        private bool CreateCallManager()
        {
            if (m_callManager != null)
            {
                m_callManager = null;
            }

            m_callManager = new CallManager();
            if (m_callManager != null)
            {
                foreach (ICallObserver anObserver in m_observerContainer.Keys)
                {
                    m_callManager.Register(anObserver);
                }
                m_callManager.Register(this);  
                return true;
            }
            LogError("Failed to create CallManager \n");
            return false;
        }

        public bool IsRegistered()
        {
               return m_callManager.IsRegistered();
        }

        /// <summary>
        /// The contact is recorded before the call is attempted, so it stays recorded even if the
        /// CallManager is missing or refuses the call. The result is true only when
        /// CallManager.MakeCall returns true.
        /// </summary>
        public bool MakeCall(string sNumber,OutlookContact CallingContact)
        {
            bool bRet = false;
            LogMessage("StartCall() " + sNumber);

            if (!m_calledContacts.ContainsKey(sNumber))
            {
                m_calledContacts.Add(sNumber, CallingContact);
            }

            if (m_callManager != null)
            {
                if (m_callManager.MakeCall(sNumber))
                {
                    bRet = true;
                }
            }
            else
            {
                LogError("m_callManager is NULL");
            }

            return bRet;

        }
  
        /// <summary>
        /// Returns the CallManager's form of the number, or null after logging an error when there
        /// is no CallManager.
        /// </summary>
        public string ConvertNumber(string number)
        { 
                if (m_callManager != null)
                {
                    string sNumber = m_callManager.ConvertNumber(number);
                    return sNumber;
                }
                LogError("Failed to Convertnumber as the CallManager is Null\n");
                return null;
        }
        #region ICallObserver Members

        void ICallObserver.Notify(object anObject)
        {
        }

        /// <summary>
        /// Connected, outgoing and disconnected calls are raised with an empty match list; only
        /// incoming and updated calls look up contacts by the other party's URI.
        /// </summary>
        void ICallObserver.CallConnected(int nCallID, User otherParty)
        {
            List<MatchedContact> matchedContact = new List<MatchedContact>();
            OnCallConnected(new CallEventArgs(nCallID, otherParty, matchedContact));
            
        }

        void ICallObserver.CallOnHold(int nCallID)
        {
        }

        void ICallObserver.CallIncoming(int nCallID, User otherParty)
        {
            List<MatchedContact> matchedContact = OutlookInterface.FindContacts(otherParty.m_sUri);
            OnCallIncoming(new CallEventArgs(nCallID, otherParty, matchedContact));
        }

        void ICallObserver.CallOutgoing(int nCallID, User otherParty)
        {
            List<MatchedContact> matchedContact = new List<MatchedContact>();
            OnCallOutgoing(new CallEventArgs(nCallID, otherParty,matchedContact));
            
        }

        /// <summary>
        /// No other party is available here, so the event carries null for it.
        /// </summary>
        void ICallObserver.CallDisconnected(int nCallID )
        {
            List<MatchedContact> matchedContact = new List<MatchedContact>();
            OnCallDisconnected(new CallEventArgs(nCallID, null, matchedContact));
        }

        void ICallObserver.Error(string sDesc)
        {
        }

        /// <summary>
        /// The identifier is the first remote user's farEndAddress, or that user's name when the
        /// address is null or empty. For example, after MakeCall("1234", c), an entry with
        /// farEndAddress "1234" and incoming false yields c and removes "1234" from the table.
        /// Incoming entries never use the table.
        /// </summary>
        void ICallObserver.CallHistoryEvent(SparkManager.CallHistoryData data)
        {
            if (data != null)
            {
                OutlookContact calledContact = null;
                string number = data.remoteUsers[0].farEndAddress;
                string name = data.remoteUsers[0].name;
                string identifier = "";
                if (number != null && !number.Equals(""))
                {
                    identifier = number;
                }
                else
                {
                    identifier = name;
                }
                if (!data.incoming && m_calledContacts.ContainsKey(identifier))
                {
                    m_calledContacts.TryGetValue(identifier, out calledContact);
                    m_calledContacts.Remove(identifier); 
                }

                // Used when no stored contact was found: the first match from ContactManager is
                // taken, and the event is raised even when no contact matches, with a null
                // contact.
                if (calledContact == null)
                {
                    List<MatchedContact> list = ContactManager.Instance.FindContact(identifier);
                    if (list != null && list.Count > 0)
                    {
                        MatchedContact matchedContact = list[0];
                        if (matchedContact != null)
                        {
                            calledContact = matchedContact;
                        }
                    }
                }
                OnCallHistoryEntryReceived(new CallHistoryEventArgs(data,calledContact));
            }
        }
        void ICallObserver.CallUpdated(int callID, User otherParty)
        {
            List<MatchedContact> matchedContact = OutlookInterface.FindContacts(otherParty.m_sUri);
            OnCallUpdated(new CallEventArgs(callID, otherParty, matchedContact));
        }

       #endregion
        /// <summary>
        /// Both logger requests go straight to the CallManager and are not checked for a missing
        /// one.
        /// </summary>
        public void RequestLoggerSettings()
        {
            m_callManager.RequestGetLoggerSettings();
        }

        public void SetLoggerSettings()
        {
            m_callManager.RequestSetLoggerSettings();
        }

    }
}

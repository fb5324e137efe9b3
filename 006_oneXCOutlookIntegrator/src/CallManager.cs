/*
 * Connects the add-in to the softphone through SparkManager's static APIInterface. Every incoming
 * message first updates local state: dialing-rule answers are stored by request id and waiting
 * threads are woken, and logger settings are cached. The message is then delivered to a snapshot
 * of the registered observers. ConvertNumber blocks its caller until the matching answer arrives
 * or a wait passes without any pulse. RequestSetLoggerSettings sends back whatever settings were
 * last cached.
 */
using System.Collections.Generic;
using System.Threading;
using SparkManager;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Client of the softphone's API service. SparkManager's APIInterface keeps the connection and
    /// registers the add-in; CallManager passes the service's call events on to its observers and
    /// sends the add-in's requests.
    /// </summary>
    class CallManager : Utils.Logable
    {
        private const string APPLICATION_NAME = "OutlookIntegrator";
        private const int RESPONSE_TIMEOUT_MS = 2000;

        /// <summary>
        /// Guarded by its own lock. The message handler copies the list under that lock, so
        /// observers can register or unregister while a message is being delivered.
        /// </summary>
        private List<ICallObserver> m_observers = new List<ICallObserver>();
        /// <summary>
        /// Answers keyed by requestId, added by the message handler and removed by the
        /// ConvertNumber call that asked. The same object is the lock and the Monitor on which
        /// ConvertNumber waits.
        /// </summary>
        private Dictionary<int, ApplyDialingRulesResponse> m_dialingRulesResponses = new Dictionary<int, ApplyDialingRulesResponse>();
        /// <summary>
        /// Null until the first GetLoggerSettingsResponse arrives.
        /// </summary>
        private LoggerSettings[] m_loggerSettings;

        public new void LogError(string logTxt)
        {
            base.LogError("CallManager:" + logTxt);
        }

        public CallManager()
        {
            // The handler is subscribed before Start, so messages raised once the connection
            // starts reach it.
            APIInterface.MessageReceived += new APIInterface.MessageReceivedEventManager(APIInterface_MessageReceived);

            RegisterApplicationRequest request = new RegisterApplicationRequest();
            request.applicationName = APPLICATION_NAME;
            APIInterface.Start(request);
        }

        public void Register(ICallObserver anObserver)
        {
            lock (m_observers)
            {
                // Duplicate registrations are ignored, so each observer is notified once per
                // message.
                if (!m_observers.Contains(anObserver))
                    m_observers.Add(anObserver);
            }
        }

        public void UnRegister(ICallObserver anObserver)
        {
            lock (m_observers)
            {
                m_observers.Remove(anObserver);
            }
        }

        public bool IsRegistered()
        {
            return APIInterface.Connected;
        }

        public bool MakeCall(string sNumber)
        {
            // Without a live connection nothing is sent and false is returned. True means only
            // that the request went to SendMessage, not that a session was created.
            if (!IsRegistered())
            {
                LogError("MakeCall " + sNumber + ": not registered with the softphone");
                return false;
            }

            CreateSessionRequest request = new CreateSessionRequest();
            request.mediaType = "audio";
            request.remoteAddress = sNumber;
            request.applyDialingRules = true;
            request.applyDialingRulesSpecified = true;
            APIInterface.SendMessage(request);
            return true;
        }

        /// <summary>
        /// The number as the softphone would dial it after its dialing rules, or the number itself when
        /// the softphone does not answer in time.
        /// </summary>
        public string ConvertNumber(string sNumber)
        {
            ApplyDialingRulesRequest request = new ApplyDialingRulesRequest();
            request.number = sNumber;
            APIInterface.SendMessage(request);

            lock (m_dialingRulesResponses)
            {
                ApplyDialingRulesResponse response;
                // The loop rechecks after every wake-up because PulseAll wakes all waiters. For
                // example, with two callers waiting on ids 5 and 6, the answer for 6 wakes both,
                // and the id-5 caller finds nothing and waits again. A Wait that passes
                // RESPONSE_TIMEOUT_MS with no pulse returns the number unconverted.
                while (!m_dialingRulesResponses.TryGetValue(request.requestId, out response))
                {
                    if (!Monitor.Wait(m_dialingRulesResponses, RESPONSE_TIMEOUT_MS))
                        return sNumber;
                }
                // Removing the answered entry keeps the dictionary from growing with each
                // conversion.
                m_dialingRulesResponses.Remove(request.requestId);
                return response.formattedNumber;
            }
        }

        public void RequestGetLoggerSettings()
        {
            APIInterface.RequestGetLoggerSettings();
        }

        /// <summary>
        /// Sends back the logger settings the last GetLoggerSettingsResponse held.
        /// </summary>
        public void RequestSetLoggerSettings()
        {
            // Nothing is sent until a GetLoggerSettingsResponse has been received, for example
            // after RequestGetLoggerSettings.
            if (m_loggerSettings != null)
                APIInterface.RequestSetLoggerSettings(m_loggerSettings);
        }

        /// <summary>
        /// May run on a different thread from a ConvertNumber caller, which is blocked on
        /// m_dialingRulesResponses until this handler pulses it.
        /// </summary>
        private void APIInterface_MessageReceived(object message)
        {
            if (message is ApplyDialingRulesResponse)
            {
                ApplyDialingRulesResponse response = (ApplyDialingRulesResponse)message;
                lock (m_dialingRulesResponses)
                {
                    m_dialingRulesResponses[response.requestId] = response;
                    Monitor.PulseAll(m_dialingRulesResponses);
                }
            }
            else if (message is GetLoggerSettingsResponse)
            {
                m_loggerSettings = ((GetLoggerSettingsResponse)message).loggerSettings;
            }

            // A copy is taken so observers run outside the lock and cannot deadlock it by calling
            // Register or UnRegister.
            ICallObserver[] observers;
            lock (m_observers)
            {
                observers = m_observers.ToArray();
            }

            foreach (ICallObserver anObserver in observers)
            {
                // A try per observer means an exception in one is logged and the remaining
                // observers still receive the message.
                try
                {
                    Notify(anObserver, message);
                }
                catch (System.Exception e)
                {
                    LogError(e.ToString());
                }
            }
        }

        /// <summary>
        /// Each observer first gets the raw message through Notify. At most one typed callback then
        /// follows, chosen by the first matching type in this chain; messages of any other type get
        /// only Notify.
        /// </summary>
        private void Notify(ICallObserver anObserver, object message)
        {
            anObserver.Notify(message);

            if (message is IncomingSessionEvent)
            {
                IncomingSessionEvent incoming = (IncomingSessionEvent)message;
                anObserver.CallIncoming(incoming.connectionId, new User(incoming.remoteAddress));
            }
            else if (message is SessionCreatedEvent)
            {
                SessionCreatedEvent created = (SessionCreatedEvent)message;
                anObserver.CallOutgoing(created.connectionId, new User(created.remoteAddress));
            }
            else if (message is SessionUpdatedEvent)
            {
                SessionUpdatedEvent updated = (SessionUpdatedEvent)message;
                anObserver.CallUpdated(updated.connectionId, new User(updated.remoteAddress));
            }
            else if (message is EstablishedEvent)
            {
                EstablishedEvent established = (EstablishedEvent)message;
                // Established events supply remoteUserName rather than remoteAddress for the User.
                anObserver.CallConnected(established.connectionId, new User(established.remoteUserName));
            }
            else if (message is HeldEvent)
            {
                anObserver.CallOnHold(((HeldEvent)message).connectionId);
            }
            else if (message is SessionEndedEvent)
            {
                anObserver.CallDisconnected(((SessionEndedEvent)message).connectionId);
            }
            else if (message is CallHistoryEntryEvent)
            {
                anObserver.CallHistoryEvent(((CallHistoryEntryEvent)message).callHistoryEntry);
            }
            else if (message is FailedEvent)
            {
                // FailedEvent carries no dedicated field here; its ToString text becomes the error
                // description.
                anObserver.Error(message.ToString());
            }
        }
    }
}

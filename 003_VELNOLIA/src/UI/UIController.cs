/*
 * Bridges UI client applications connected over IP with the video component. UIController wraps a
 * UIEventManager, hooks its message and connection callbacks in the constructor, and dispatches
 * each incoming XML message by its runtime type. Each handler either answers from the VideoControl
 * singleton or raises one of the public events for subscribers to act on, and usually replies
 * through the manager afterwards. A primary client id, read from the manager's ConnectedClients,
 * decides which client may initialize video, connect the signaling entity, pick the camera, move
 * video windows and, when several clients are connected, shut the server down. The
 * m_bVideoInitialized flag is set only by SystemStateChanged and decides whether camera, options
 * and control replies report video as active, while the outbound helpers build mute, call state,
 * statistics and system state events and broadcast them through the manager.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using onexcui.Log;

using VELNOLIA.XML;
using VELNOLIA.Core;
using AVC.Utils;
using VELNOLIA.Dratavia;
using VELNOLIA.Config;

namespace VELNOLIA.UI
{
    /// <summary>
    /// The Log* calls used throughout resolve through the AVCLogger base, which the constructor
    /// ties to the UI log category.
    /// </summary>
    public class UIController : AVCLogger
    {
        /// <summary>
        /// Listens for UI connections and manages incoming and outgoing messages
        /// </summary>
        private UIEventManager m_eventMgr;

        /// <summary>
        /// True only while the last SystemStateChanged call carried MC_SUCCESS, because every other
        /// state resets it to false. UIControlRequest replies, camera info, client options, control
        /// events and camera change events read it.
        /// </summary>
        private bool m_bVideoInitialized;

        /// <summary>
        /// Raised for GetAVCStatusRequest. No response is sent from this class for that request, so
        /// any reply is left to the subscriber.
        /// </summary>
        public event UIRequestEvent SendSystemStateRequest;
        /// <summary>
        /// Relayed unchanged from the manager once a client connection exists.
        /// </summary>
        public event ConnectionEvent OnUIClientConnectionsCreated;
        /// <summary>
        /// Raised after primary reselection has been handled for the closed client, and also when
        /// the client argument is null.
        /// </summary>
        public event ConnectionEvent OnUIClientConnectionsClosed;
        /// <summary>
        /// Raised only while the manager reference is still set.
        /// </summary>
        public event ListenerEvent OnUIListernerConnectionsClosed;
        /// <summary>
        /// Raised only while the manager reference is still set.
        /// </summary>
        public event ListenerEvent OnUIListernerConnectionCreated;

        /// <summary>
        /// Raised with the request's bitrate cast to uint. When no subscriber is attached, the
        /// response carries status 1.
        /// </summary>
        public event ModiifySessionEvent ModifyBitRate;
        /// <summary>
        /// Raised with the request's frame rate cast to uint. When no subscriber is attached, the
        /// response carries status 1.
        /// </summary>
        public event ModiifySessionEvent ModifyFrameRate;
        /// <summary>
        /// When a subscriber exists it receives every SessionMediaActionRequest and must send the
        /// response itself, because this class then sends none.
        /// </summary>
        public event MediaActionEvent UIMediaActionEvent;
        /// <summary>
        /// Invoked with a null argument rather than the request, and only while a current video
        /// session exists.
        /// </summary>
        public event MediaActionEvent UISendVideoFastUpdateEvent;
        /// <summary>
        /// Raised after the ShutdownResponse has gone out, so the reply reaches the client before
        /// anything the subscriber closes.
        /// </summary>
        public event UIShutdownEvent UIShutdownRequest;
        public event UIShutdownEvent ReleaseUIRequest;
        /// <summary>
        /// Receives the local and remote windows from a primary client's SetVideoWindowRequest,
        /// passed on without extra checks.
        /// </summary>
        public event UIVideoWindowEvent UIVideoWindowUpdate;
        /// <summary>
        /// Receives the Parameter array from a SetSettingsRequest. Without a subscriber the
        /// response carries status 1.
        /// </summary>
        public event UIConfigurationUpdated UIConfigUpdatedEvent;
        /// <summary>
        /// Raised after a SetVideoClientOptionsResponse has been sent, once the new interface and
        /// camera are stored in the options.
        /// </summary>
        public event UIClientOptionsEvent UIClientOptionsUpdate;
        /// <summary>
        /// Receives the requested library action. Without a subscriber the response carries status
        /// 1.
        /// </summary>
        public event PerformVideoLibraryActionEvent PerformLibraryAction;
        /// <summary>
        /// Receives CreateSessionRequest and EndSessionRequest messages as BaseRequest. No response
        /// is sent here for either.
        /// </summary>
        public event UISparkMessageRequestEvent UISparkRequest;
        /// <summary>
        /// Receives the client id from a registration request. The response is sent only when a
        /// subscriber exists.
        /// </summary>
        public event RegisterStatisticsEvent RegisterFinalStatsEvent;
        public event RegisterStatisticsEvent UnRegisterFinalStatsEvent;

        /// <summary>
        /// The T-prefixed events receive media session create, start, stop and terminate requests
        /// from the action handler. Stop and terminate reply with status 1 when no subscriber is
        /// attached.
        /// </summary>
        public event TCreateMediaSessionEvent TCreateSession;
        public event TStartSessionEvent TStartMediaSession;
        public event TStopSessionEvent TStopMediaSession;
        public event TTerminateSessionEvent TTerminateMediaSession;

        /// <summary>
        /// Only builds the manager and wires the callbacks. Clients cannot connect until
        /// StartListeningForConnections is called.
        /// </summary>
        public UIController(IPEndPoint listener)
            : base(etAVCLogCat.UI)
        {
            // The manager owns the listening socket for this endpoint and the list of connected
            // clients that the primary checks read.
            m_eventMgr = new UIEventManager(listener);

            // Each of the five XML message categories goes to its own handler, so a message type
            // is served only by the handler for the category the manager assigns it to.
            m_eventMgr.ActionMessage += new UIEventManager.XMLMessageManager(m_eventMgr_OnActionMessage);
            m_eventMgr.ConfigurationMessage += new UIEventManager.XMLMessageManager(m_eventMgr_OnConfigurationMessage);
            m_eventMgr.EventMessage += new UIEventManager.XMLMessageManager(m_eventMgr_OnEventMessage);
            m_eventMgr.StatusMessage += new UIEventManager.XMLMessageManager(m_eventMgr_OnStatusMessage);
            m_eventMgr.LoggerMessage += new UIEventManager.XMLMessageManager(m_eventMgr_OnLoggerMessage);
            // Connection callbacks are wired separately from the message callbacks, so client
            // close handling and primary reselection run even with no message in flight.
            m_eventMgr.OnClientConnectionClosed += new UIEventManager.ConnectionEvent(m_eventMgr_OnClientConnectionClosed);
            m_eventMgr.OnClientConnectionCreated += new UIEventManager.ConnectionEvent(m_eventMgr_OnClientConnectionCreated);
            m_eventMgr.OnListernerConnectionsClosed += 
                                new UIEventManager.ListenerEvent(m_eventMgr_OnListernerConnectionsClosed);
            m_eventMgr.OnListernerConnectionCreated +=
                                new UIEventManager.ListenerEvent(m_eventMgr_OnListernerConnectionCreated);
        }

        /// <summary>
        /// Runs on the finalizer thread whenever the garbage collector collects the object, so the
        /// timing is not deterministic. Call Shutdown explicitly to stop the listener at a known
        /// point.
        /// </summary>
        ~UIController()
        {
            // Removing a freshly created delegate works because delegate equality compares the
            // target object and the method, not the delegate instance.
            m_eventMgr.ActionMessage -= new UIEventManager.XMLMessageManager(m_eventMgr_OnActionMessage);
            m_eventMgr.ConfigurationMessage -= new UIEventManager.XMLMessageManager(m_eventMgr_OnConfigurationMessage);
            m_eventMgr.EventMessage -= new UIEventManager.XMLMessageManager(m_eventMgr_OnEventMessage);
            m_eventMgr.StatusMessage -= new UIEventManager.XMLMessageManager(m_eventMgr_OnStatusMessage);
            m_eventMgr.OnClientConnectionClosed -= new UIEventManager.ConnectionEvent(m_eventMgr_OnClientConnectionClosed);
            m_eventMgr.OnClientConnectionCreated -= new UIEventManager.ConnectionEvent(m_eventMgr_OnClientConnectionCreated);
            m_eventMgr.OnListernerConnectionsClosed -=
                                new UIEventManager.ListenerEvent(m_eventMgr_OnListernerConnectionsClosed);
            m_eventMgr.OnListernerConnectionCreated -=
                                new UIEventManager.ListenerEvent(m_eventMgr_OnListernerConnectionCreated);

            // Shuts down the manager while the reference is still set, because the Shutdown guard
            // would skip the call after the next line.
            Shutdown();

            // Once cleared, the guarded public methods become no-ops.
            m_eventMgr = null;
        }

        #region Public Interface

        /// <summary>
        /// Start Asynchronous accpet of UI connects over IP
        /// </summary>
        public void StartListeningForConnections()
        {
            // The null check makes the call do nothing once the finalizer has cleared the manager.
            if (m_eventMgr != null)
            {
                m_eventMgr.StartListening();
            }
        }

        /// <summary>
        /// Perform shutdown of AV Server.  Stops listending for connections and closes
        /// all communications with UI apps
        /// </summary>
        public void Shutdown()
        {
            // Stops listening and closes client communications through the manager. The finalizer
            // calls this method again on its own path.
            if (m_eventMgr != null)
            {
                m_eventMgr.Shutdown();
            }
        }

        /// <summary>
        /// Return list of active UI connections
        /// </summary>
        /// <returns></returns>
        public List<IPEndPoint> GetClientList()
        {
            // Passes the manager's list through as returned, without a null guard on the manager.
            return m_eventMgr.GetClientList();
        }

        /// <summary>
        /// Send a request from AV Comp to the UI
        /// </summary>
        /// <param name="request"></param>
        public void SendRequest(BaseRequest request)
        {
            // Requests originate at this side and go to the UI through the manager. Nothing is
            // sent once the manager is cleared.
            if (m_eventMgr != null)
            {
                m_eventMgr.SendRequest(request);
            }
        }

        /// <summary>
        /// Send a response (AC Comp to UI) for a previous request
        /// </summary>
        /// <param name="response"></param>
        /// <param name="request"></param>
        public void SendResponse(BaseResponse response, BaseRequest request)
        {
            // The original request is handed along so the manager can pair the response with it.
            if (m_eventMgr != null)
            {
                m_eventMgr.SendResponse(response, request);
            }
        }

        /// <summary>
        /// Send an event message (AV Comp to UI)
        /// </summary>
        /// <param name="message"></param>
        public void SendEvent(BaseMessage message)
        {
            // Events go through the manager rather than to one chosen client.
            if (m_eventMgr != null)
            {
                m_eventMgr.SendEvent(message);
            }
        }

        #endregion

        #region Event manager events

        /// <summary>
        /// Client connection has been established
        /// </summary>
        /// <param name="client">Client</param>
        private void m_eventMgr_OnClientConnectionCreated(ClientConnection client)
        {
            // Invoking an event with no subscribers would throw NullReferenceException, so every
            // event raise in this class is guarded or only reached when a subscriber has been
            // checked.
            if (OnUIClientConnectionsCreated != null)
            {
                OnUIClientConnectionsCreated(client);
            }
        }

        /// <summary>
        /// Client connection has closed.
        /// </summary>
        /// <param name="client"></param>
        private void m_eventMgr_OnClientConnectionClosed(ClientConnection client)
        {
            // Primary reselection must run before subscribers hear of the close, so that the
            // control event reaches the remaining clients first.
            LogDebug("UI Connection Closed");

            // Snapshot of the connected client set. It is taken before the null check and also
            // used to look up the new primary.
            ConnectedClients clients = m_eventMgr.GetClientConnections();
            if (client != null)
            {
                // Example: with primary 3, the close of client 3 triggers a new selection. With no
                // primary (-1), the close of client 5 also triggers one. With primary 3, the close
                // of client 5 keeps 3, and the control event below re-announces client 3 to
                // everyone.
                int nPrimary = clients.PrimaryClientId;
                if (client.ClientID == nPrimary)
                {
                    // Primary client has closed connection, select new
                    nPrimary = clients.SelectNewPrimaryClient();
                }
                else if (nPrimary == -1)
                {
                    LogWarn("Non primary client closed connection - but no primary UI available");
                    nPrimary = clients.SelectNewPrimaryClient();
                }

                // A result of -1 means no client could become primary, so no control event is
                // sent.
                if (nPrimary != -1)
                {
                    //  new primary client has been selected - notify all clients
                    SendUIControlEvent(clients.GetClient(nPrimary));
                }

            }
            // Raised whether or not the client argument was null.
            if (OnUIClientConnectionsClosed != null)
            {
                OnUIClientConnectionsClosed(client);
            }
        }

        /// <summary>
        /// Listener has closed conections
        /// </summary>
        /// <param name="socketAddr">endpoint</param>
        private void m_eventMgr_OnListernerConnectionsClosed(IPEndPoint socketAddr)
        {
            // The extra manager check keeps listener notifications from reaching subscribers after
            // the finalizer has cleared the manager.
            if (OnUIListernerConnectionsClosed != null && m_eventMgr != null)
            {
                OnUIListernerConnectionsClosed(socketAddr);
            }

        }

        /// <summary>
        /// Listener has created connection
        /// </summary>
        /// <param name="socketAddr">endpoint</param>
        private void m_eventMgr_OnListernerConnectionCreated(IPEndPoint socketAddr)
        {
            if (OnUIListernerConnectionCreated != null && m_eventMgr != null)
            {
                OnUIListernerConnectionCreated(socketAddr);
            }
        }

        /// <summary>
        /// Dispatch incoming action messages (from UI)
        /// </summary>
        /// <param name="xmlObject">client</param>
        /// <param name="e">xml event args</param>
        void m_eventMgr_OnActionMessage(ClientConnection sender, XMLEventArgs e)
        {
            // Any exception thrown by a branch is logged by the catch below and no response goes
            // back, so the requesting client gets no reply for that message.
            try
            {
                // The primary id is read once at entry. Branches compare the sender against this
                // snapshot, even if RegisterUIApplication or UIControl handling changes the
                // primary during the same call.
                int nPrimaryClientId = m_eventMgr.GetPrimaryClientId();

                // The chain tests types in order and the first match wins. Because `is` also
                // matches subclasses, a derived request type must be tested before the base type
                // it derives from.
                if (e.data is RegisterUIApplicationRequest)
                {
                    RegisterUIApplicationRequest request = (RegisterUIApplicationRequest)e.data;

                    LogDebug("Application Registered " + request.applicationName);

                    RegisterUIApplicationResponse response = new RegisterUIApplicationResponse();

                    response.clientId = request.clientId;
                    // The options object is shared with the rest of the program through the
                    // VideoControl singleton.
                    AVCVideoConfiguration options = VideoControl.Instance.Options ;

                    // A null on either side counts as a mismatch. A mismatch is only logged:
                    // registration continues and still answers with status 0 and "Successful".
                    if (options.AVCVersion == null ||
                        request.appVersion == null ||
                        !options.AVCVersion.Equals(request.appVersion))
                    {
                        LogError("AVC, AVCClientUI version missmatch (AVC=" + options.AVCVersion + ", AVCClientUI=" + request.appVersion +
                            ")");
                    }

                    // The lookup uses the connection's own ClientID from the sender, while the
                    // response echoes the clientId carried inside the request.
                    ConnectedClients clients = m_eventMgr.GetClientConnections();

                    // verify this is client that has connected and set the name
                    ClientConnection client = clients.GetClientRef(sender.ClientID);
                    // When the sender is not in the client set, no name is stored, but the
                    // registration response is still sent.
                    if (client != null)
                    {
                        client.Name = request.applicationName;
                    }

                    // some client data
                    response.videoSystemActive = 
                        (VideoControl.Instance.SystemState == Dratavia.DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS);

                    // Tells the registering client whether it is the current primary, judged at
                    // the moment of registration.
                    response.primaryUIApp = (clients.PrimaryClientId == sender.ClientID);
                    response.avcVersion = options.AVCVersion;
                    response.statusCode = 0;
                    response.reason = "Successful";

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is UIControlRequest)
                {
                    UIControlRequest request = (UIControlRequest)e.data;
                    UIControlResponse response = new UIControlResponse();

                    // Status codes: 0 means the client became primary, 1 means SetPrimaryClient
                    // refused, and 2 means control was not forced and renegotiation was started
                    // instead.
                    response.videoSystemActive = m_bVideoInitialized;
                    bool bControl = false;

                    // The candidate primary is the clientId named in the request, not the sender's
                    // connection id.
                    if ( request.forceControl )
                    {
                        LogDebug("UI Control request from " + request.clientId);
                        if (m_eventMgr.GetClientConnections().SetPrimaryClient(request.clientId))
                        {
                            // successfully set as master
                            response.statusCode = 0;
                            bControl = true;
                        }
                        else
                        {
                            // not primary
                            response.statusCode = 1;
                        }
                    }
                    else
                    {
                        response.statusCode = 2;

                        // Status 2 is set before the call, and the call's result does not change
                        // it.
                        StartClientRenegotiation(request.clientId);
                    }

                    // The control change is broadcast to all clients before the requester receives
                    // its own response.
                    if (bControl)
                    {
                        // notify all UI that control has changed
                        SendUIControlEvent(m_eventMgr.GetClientConnections().GetPrimaryClient());
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is InitializeVideoRequest)
                {
                    InitializeVideoRequest request = (InitializeVideoRequest)e.data;

                    InitializeVideoResponse response = new InitializeVideoResponse();

                    // Only the primary client may initialize video. Example: with primary 2, a
                    // request from client 4 gets status 1 and VideoControl is not touched.
                    if (sender.ClientID == nPrimaryClientId)
                    {
                        VideoControl.Instance.Initialize(request.localWindow, request.remoteWindow);
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                        response.reason = "Unable to Initialize Video as not primary client";
                    }

                    m_eventMgr.SendResponse(response, request);

                }
                else if (e.data is ConnectSignalingEntityRequest)
                {
                    ConnectSignalingEntityRequest request = (ConnectSignalingEntityRequest)e.data;

                    ConnectSignalingEntityResponse response = new ConnectSignalingEntityResponse();

                    if (sender.ClientID == nPrimaryClientId)
                    {
                        // IPAddress.Parse throws FormatException on a malformed address, and the
                        // IPEndPoint constructor throws when the port lies outside 0–65535. Either
                        // exception lands in the outer catch, so no response is sent.
                        IPAddress IP = System.Net.IPAddress.Parse(request.address);
                        IPEndPoint endpoint = new IPEndPoint(IP, request.port);

                        LogDebug("Connect Signaling Entity " + endpoint.ToString());
                        // The connection runs through the SigController owned by VideoControl,
                        // using the address and port from the request.
                        VideoControl.Instance.SigController.Connect(endpoint);

                        response.statusCode = 0;
                    }
                    else
                    {
                        LogDebug("Not Primary UI unable to connect to signaling entity ");
                        response.statusCode = 1;
                        response.reason = "Unable to Connect Signaling Entity as not primary client";
                    }

                    m_eventMgr.SendResponse(response, request);
                }
    
                else if (e.data is PerformVideoFastUpdateRequest)
                {
                    PerformVideoFastUpdateRequest request = e.data as PerformVideoFastUpdateRequest;
                    PerformVideoFastUpdateResponse response = new PerformVideoFastUpdateResponse();
                    // The failure status and reason are set first and replaced only when a current
                    // session exists.
                    response.statusCode = 1;
                    response.reason = "No Current Video Session";
                    VideoSession ses = VideoControl.Instance.CurrentSession;

                    if (ses != null)
                    {
                        ses.PerformVideoFastUpdate();
                        response.statusCode = 0;
                        response.reason = "";
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is SendVideoFastUpdateRequest)
                {
                    SendVideoFastUpdateRequest request = e.data as SendVideoFastUpdateRequest;
                    SendVideoFastUpdateResponse response = new SendVideoFastUpdateResponse();
                    VideoSession ses = VideoControl.Instance.CurrentSession;

                    // Status stays 1 unless a session exists and a subscriber handles the event.
                    // The reason names which of the two was missing.
                    response.statusCode = 1;
                    if (ses != null)
                    {
                        if (UISendVideoFastUpdateEvent != null)
                        {
                            UISendVideoFastUpdateEvent(null);
                            response.statusCode = 0;
                        }
                        else
                        {
                            response.reason = "No Event Handler for SendVideoFastUpdateRequest";
                        }
                    }
                    else
                    {
                        response.reason = "Unable to send video fast update request, as there is no active call session" ;
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is ShutdownRequest)
                {
                    ShutdownRequest request = (ShutdownRequest)e.data;
                    // Client count and primary decide the outcome. Example: two clients with
                    // sender 5 and primary 2 give status 1 and no shutdown. With one client, any
                    // sender triggers shutdown.
                    ConnectedClients clients = m_eventMgr.GetClientConnections();

                    // answer before the exit closes the connections
                    ShutdownResponse response = new ShutdownResponse();
                    // In the allowed cases no status is assigned here, so the response keeps the
                    // status its type starts with.
                    if (clients.ClientList().Count > 1 && sender.ClientID != nPrimaryClientId)
                    {
                        response.statusCode = 1;
                        response.reason = "Unable to Shutdown as not primary client";
                    }
                    // The response is sent before UIShutdownRequest is raised, because the
                    // shutdown can close the connection this reply travels on.
                    m_eventMgr.SendResponse(response, request);

                    if (clients.ClientList().Count > 1)
                    {
                        // only primary can force server to exit.
                        if (sender.ClientID == nPrimaryClientId)
                        {
                            if (UIShutdownRequest != null)
                            {
                                UIShutdownRequest();
                            }
                        }
                    }
                    else
                    {
                        if (UIShutdownRequest != null)
                        {
                            UIShutdownRequest();
                        }
                    }
                }
                else if (e.data is CreateMediaSessionRequest)
                {
                    CreateMediaSessionRequest request = (CreateMediaSessionRequest)e.data;
                    // No response is built here, so replying to CreateMediaSessionRequest is up to
                    // the subscriber.
                    TCreateSession(request);
                }
                else if (e.data is SetMediaCapabilitiesResponse)
                {
                    SetMediaCapabilitiesResponse response = (SetMediaCapabilitiesResponse)e.data;
                }
                else if (e.data is StartMediaSessionRequest)
                {
                    StartMediaSessionRequest request = (StartMediaSessionRequest)e.data;
                    StartMediaSessionResponse response = new StartMediaSessionResponse();
                    // The response names only VIDEO as its media type, and status 1 stays unless
                    // both stream lists are present.
                    response.mediaType = new MediaType.TYPE[] { MediaType.TYPE.VIDEO };
                    response.statusCode = 1;
                    if (request.mediaInfoRx != null && request.mediaInfoTx != null)
                    {
                        VideoSessionInfo newInfo = new VideoSessionInfo() ;
                        newInfo.ConnectionID = request.connectionId;
                        newInfo.SessionID = request.sessionId;

                        // Only the first entry of each list is used. An empty array throws
                        // IndexOutOfRangeException, which reaches the outer catch, so no response
                        // is sent.
                        MediaInformation mediaInfo = request.mediaInfoRx[0] ;
                        // The false and true flags distinguish the receive stream from the
                        // transmit stream.
                        newInfo.RxStreamInfo = new VideoStreamInfo(mediaInfo, false) ;

                        MediaInformation mediaInfoTx = request.mediaInfoTx[0] ;
                        newInfo.TxStreamInfo = new VideoStreamInfo(mediaInfoTx, true) ;

                        // The session info passes to the subscriber before status 0 is set. An
                        // exception from the subscriber therefore also ends in the catch without a
                        // reply.
                        TStartMediaSession(newInfo);
                        response.statusCode = 0;
                    }
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is StopMediaSessionRequest)
                {
                    StopMediaSessionRequest request = (StopMediaSessionRequest)e.data;
                    StopMediaSessionResponse response = new StopMediaSessionResponse();
                    response.statusCode = 1;
                    if (TStopMediaSession != null)
                    {
                        // Only the requested media direction is forwarded, not the whole request.
                        TStopMediaSession(request.mediaDirection);
                        response.statusCode = 0;
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is TerminateMediaSessionRequest)
                {
                    TerminateMediaSessionRequest request = (TerminateMediaSessionRequest)e.data;
                    TerminateMediaSessionResponse response = new TerminateMediaSessionResponse();
                    response.statusCode = 1;
                    if (TTerminateMediaSession != null)
                    {
                        TTerminateMediaSession();
                        response.statusCode = 0;
                    }

                    m_eventMgr.SendResponse(response, request);

                }
                else if (e.data is SessionMediaActionRequest)
                {
                    // Our base class for all media action requests 
                    SessionMediaActionRequest request = e.data as SessionMediaActionRequest;
                    if (UIMediaActionEvent != null)
                    {
                        // Control passes entirely to the subscriber, which owns the reply.
                        UIMediaActionEvent(request);
                        // handler is responsible for sending response
                    }
                    else
                    {
                        // The fallback reply keeps the client from waiting forever when nothing is
                        // subscribed.
                        SessionMediaActionResponse response = new SessionMediaActionResponse();
                        response.reason = "Failed to Handle Request - No Registered Handler";
                        response.statusCode = 1;
                        m_eventMgr.SendResponse(response, request);
                    }
                }
                else if (e.data is RunUnitTestRequest)
                {
                    // Replies at once, echoing testNum with result false and an empty reason.
                    RunUnitTestRequest request = (RunUnitTestRequest)e.data;
                    RunUnitTestResponse response = new RunUnitTestResponse();
                    response.testNum = request.testNum;
                    response.result = false;
                    response.reason = "";

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetDrataviaProfileMaskRequest)
                {
                    GetDrataviaProfileMaskRequest request = (GetDrataviaProfileMaskRequest)e.data;
                    GetDrataviaProfileMaskResponse response = new GetDrataviaProfileMaskResponse();
                    // Current and default masks for both directions come straight from
                    // VideoControl.
                    response.txProfile = VideoControl.Instance.TxProfileMask();
                    response.rxProfile = VideoControl.Instance.RxProfileMask();
                    response.txDefaultProfile = VideoControl.Instance.TxDefaultProfileMask();
                    response.rxDefaultProfile = VideoControl.Instance.RxDefaultProfileMask();

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is SetDrataviaProfileMaskRequest)
                {
                    SetDrataviaProfileMaskRequest request = (SetDrataviaProfileMaskRequest)e.data;
                    SetDrataviaProfileMaskResponse response = new SetDrataviaProfileMaskResponse();

                    // The new masks are written into VideoControl before UpdateMediaCapabilities
                    // is called. When the update fails with status 1, the masks stay changed.
                    VideoControl.Instance.m_nTxProfileMask = request.txProfile;
                    VideoControl.Instance.m_nRxProfileMask = request.rxProfile;

                    if (VideoControl.Instance.UpdateMediaCapabilities())
                    {
                        response.statusCode = 0;
                        response.reason = "Success";
                    }
                    else
                    {
                        response.statusCode = 1;
                        response.reason = "Unable to Update Signaling Entity with new capabilities";
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is PerformVideoLibraryActionRequest)
                {
                    PerformVideoLibraryActionRequest request = (PerformVideoLibraryActionRequest)e.data;
                    PerformVideoLibraryActionResponse response = new PerformVideoLibraryActionResponse();

                    // The subscriber receives only the systemAction value from the request.
                    if (PerformLibraryAction != null)
                    {
                        PerformLibraryAction(request.systemAction);
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is ModifyBitrateRequest)
                {
                    ModifyBitrateRequest request = (ModifyBitrateRequest)e.data;
                    ModifyBitrateResponse response = new ModifyBitrateResponse();
                    response.statusCode = 1;
                    if (ModifyBitRate != null)
                    {
                        // The uint cast is applied to whatever value the request carries before
                        // the subscriber sees it.
                        ModifyBitRate((uint)request.bitrate);
                        response.statusCode = 0;
                    }
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is ModifyFrameRateRequest)
                {
                    ModifyFrameRateRequest request = (ModifyFrameRateRequest)e.data;
                    ModifyFrameRateResponse response = new ModifyFrameRateResponse();
                    response.statusCode = 1;
                    if (ModifyFrameRate != null)
                    {
                        ModifyFrameRate((uint)request.frameRate);
                        response.statusCode = 0;
                    }
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is CreateSessionRequest ||
                         e.data is EndSessionRequest)
                {
                    // Both request types share one event. When no subscriber exists, the request
                    // is dropped with no reply.
                    if (UISparkRequest != null)
                    {
                        UISparkRequest((BaseRequest)e.data);
                    }
                }

            }
            catch (Exception excpt)
            {
                // The exception is logged through the AVCLogger base and the message is abandoned.
                LogException(excpt);
            }
        }
 
        /// <summary>
        /// Handle configuration messages - ie messages related to configuration
        /// settings - Video window coordinates etc
        /// </summary>
        /// <param name="sender">client</param>
        /// <param name="e">event args </param>
        void m_eventMgr_OnConfigurationMessage(ClientConnection sender, XMLEventArgs e)
        {
            try
            {
                // The primary id is read once and used by the window and camera branches below.
                int nPrimaryClientId = m_eventMgr.GetPrimaryClientId();

                if (e.data is SetVideoWindowRequest)
                {
                    SetVideoWindowRequest request = (SetVideoWindowRequest)e.data;

                    LogDebug("SetVideoWindowRequest");
                    SetVideoWindowResponse response = new SetVideoWindowResponse();

                    // Both a subscriber and a primary sender are required. Otherwise the response
                    // carries status 1 with no reason text.
                    if (UIVideoWindowUpdate != null && sender.ClientID == nPrimaryClientId)
                    {
                        // just pass on notification - assume error free due to schema validation
                        response.statusCode = 0;
                        UIVideoWindowUpdate(request.localWindow, request.remoteWindow);
                    }
                    else
                    {
                        response.statusCode = 1;
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetVideoClientOptionsRequest)
                {
                    GetVideoClientOptionsRequest request = (GetVideoClientOptionsRequest)e.data;

                    LogDebug("GetVideoClientOptionsRequest");
                    // The response is built and sent by the helper, and it fails while video is
                    // not initialized.
                    SendVideoOptionsResponse(request);
                }
                else if (e.data is SetVideoClientOptionsRequest)
                {
                    SetVideoClientOptionsRequest request = (SetVideoClientOptionsRequest)e.data;
                    LogDebug("SetVideoClientOptionsRequest");
                    // The helper stores the options, replies, and then notifies subscribers.
                    SetVideoClientOptions(request);
                }
                else if (e.data is SetSelectedCameraRequest)
                {
                    SetSelectedCameraRequest request = (SetSelectedCameraRequest)e.data;
                    SetSelectedCameraResponse response = new SetSelectedCameraResponse();
                    LogDebug("SetSelectedCameraRequest");

                    // Only the primary may change the camera, and others get status 1 with "Not
                    // Primary UI".
                    if (sender.ClientID == nPrimaryClientId)
                    {
                        VideoControl.Instance.SetSelectedCamera(request.camera);
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                        response.reason = "Not Primary UI";
                    }
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetVideoCameraInfoRequest)
                {
                    GetVideoCameraInfoRequest request = (GetVideoCameraInfoRequest)e.data;
                    GetVideoCameraInfoResponse response = new GetVideoCameraInfoResponse();
                    // The camera list is copied even before video starts, so a client can see the
                    // available cameras along with a failure status.
                    List<string> cameraList = VideoControl.Instance.GetCameraList();
                    response.cameraList = new string[cameraList.Count];
                    for (int i = 0; i < cameraList.Count; ++i)
                    {
                        response.cameraList[i] = (string)cameraList[i];
                    }

                    // The active camera is queried only after video has started. Otherwise it
                    // reports an empty name with status 1.
                    if (m_bVideoInitialized)
                    {
                        response.selectedCamera = VideoControl.Instance.GetActiveCamera();
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.selectedCamera = "";
                        response.statusCode = 1;
                        response.reason = "Video Component not started";
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetMediaCapabilitiesRequest)
                {
                    GetMediaCapabilitiesRequest request = (GetMediaCapabilitiesRequest)e.data;
                    GetMediaCapabilitiesResponse response = new GetMediaCapabilitiesResponse();

                    // The bitrate goes into the debug log line only, not into the response.
                    int bitrate = VideoControl.Instance.Options.UserSessionMaxBitRate;
                    // Each current receive profile adds its Format in list order. An empty list
                    // yields an empty array.
                    List<MediaProfile> rxPseudo = VideoControl.Instance.CapsManager.GetCurrentRxMediaFormats();
                    response.mediaFormats = new MediaFormat[rxPseudo.Count];
                    for (int i = 0; i < rxPseudo.Count; ++i)
                    {
                        response.mediaFormats[i] = rxPseudo[i].Format;
                    }

                    response.reason = "Full Video Caps";

                    LogDebug("Sending GetMediaCapabilitiesResponse:  Max Bit Rate=" + bitrate + "  Media Length=" + rxPseudo.Count);
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is SetMediaCapabilitiesRequest)
                {
                    SetMediaCapabilitiesRequest request = (SetMediaCapabilitiesRequest)e.data;
                    // A fresh request carries only the media formats to the signaling entity, so
                    // the UI request's own ids are not forwarded.
                    SetMediaCapabilitiesRequest sigReq = new SetMediaCapabilitiesRequest();

                    sigReq.mediaFormats = request.mediaFormats;
                    VideoControl.Instance.SigController.SendRequest(sigReq);

                    SetMediaCapabilitiesResponse response = new SetMediaCapabilitiesResponse();
                    response.mediaType = new MediaType.TYPE[1];
                    response.mediaType[0] = MediaType.TYPE.VIDEO;

                    // Goes through this class's null-guarded SendResponse instead of the manager
                    // directly.
                    SendResponse(response, request);
                }
                else if (e.data is SetSettingsRequest)
                {
                    SetSettingsRequest request = (SetSettingsRequest)e.data;

                    SetSettingsResponse response = new SetSettingsResponse();
                    if (UIConfigUpdatedEvent != null)
                    {
                        UIConfigUpdatedEvent(request.data);
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                    }

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetSettingsRequest)
                {
                    GetSettingsRequest request = (GetSettingsRequest)e.data;
                    GetSettingsResponse response = new GetSettingsResponse();
                    // Returns the full configuration parameter set from the shared options with
                    // status 0.
                    response.data = VideoControl.Instance.Options.GetConfigParameters();
                    response.statusCode = 0;

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetNativeWindowSizeRequest)
                {
                    GetNativeWindowSizeRequest request = (GetNativeWindowSizeRequest)e.data;
                    GetNativeWindowSizeResponse response = new GetNativeWindowSizeResponse();
                    int nHeight = 0, nWidth = 0;

                    // The query can create a video session as a side effect when none exists.
                    if (GetNativeWindowSize(out nWidth, out nHeight) == true)
                    {
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                        response.reason = "Session not active";
                    }

                    // The size is filled in on both paths, so a failed read sends 0 by 0 with
                    // status 1.
                    response.windowSize = new VideoWindow();
                    response.windowSize.height = nHeight;
                    response.windowSize.width = nWidth;
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is GetAspectRatioRequest)
                {
                    GetAspectRatioRequest request = (GetAspectRatioRequest)e.data;
                    GetAspectRatioResponse response = new GetAspectRatioResponse();
                    int nHeight = 0, nWidth = 0;

                    if (GetNativeWindowSize(out nWidth, out nHeight) == true)
                    {
                        response.statusCode = 0;
                    }
                    else
                    {
                        response.statusCode = 1;
                        response.reason = "Session not active";
                    }

                    // Reduces the size to its simplest ratio. Example: 1280 by 720 has common
                    // factor 80, giving 16:9. When the helper returns 0 the division is skipped,
                    // which avoids DivideByZeroException, and the raw sizes are sent.
                    int nHCF = VELNOLIA.Utils.Utils.HighestCommonFactor(nWidth, nHeight) ;
                    // don't get confused between the return value of the HCF being 0 and there is remainder =)
                    if (nHCF != 0)
                    {
                        nHeight = nHeight / nHCF;
                        nWidth = nWidth / nHCF;
                    }

                    response.ratio = new AspectRatio();
                    response.ratio.height = nHeight;
                    response.ratio.width = nWidth;
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is ResetVideoLogFileRequest)
                {
                    // reset the information contained in the log file.
                    Logger<etAVCLogCat>.LogFileInstance.ClearLogFile();
                    // The request is cast only when the response is sent, because no field from it
                    // is needed.
                    m_eventMgr.SendResponse(new ResetVideoLogFileResponse(), (BaseRequest)e.data);
                }
                else if (e.data is GetLoggingDetailsRequest)
                {
                    GetLoggingDetailsRequest request = (GetLoggingDetailsRequest)e.data;
                    GetLoggingDetailsResponse response = new GetLoggingDetailsResponse();

                    AVCVideoConfiguration options = VideoControl.Instance.Options;
                    response.logFile = options.LogFileName;

                    LEVEL eLevel = options.LogLevel;
                    // The internal LEVEL value is translated into its XML form for the client.
                    response.logLevel = VELNOLIA.Utils.Utils.ConvertLogLeveltoXML(eLevel);

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is SetLoggingDetailsRequest)
                {
                    SetLoggingDetailsRequest request = (SetLoggingDetailsRequest)e.data;
                    SetLoggingDetailsResponse response = new SetLoggingDetailsResponse();

                    AVCVideoConfiguration options = VideoControl.Instance.Options;
                    LEVEL eLevel = VELNOLIA.Utils.Utils.ConvertXMLToLogLevel(request.logLevel);
                    // Only changed values are applied, and each one goes both to the live log file
                    // instance and to the stored options so that they stay in step.
                    if (eLevel != options.LogLevel)
                    {
                        Logger<etAVCLogCat>.LogFileInstance.LogLevel = eLevel;
                        options.LogLevel = eLevel ;
                    }

                    // Switching the log file name redirects the running logger, not just the saved
                    // setting.
                    if (options.LogFileName != request.logFile)
                    {
                        Logger<etAVCLogCat>.LogFileInstance.CurrentFileName = request.logFile ;
                        options.LogFileName = request.logFile ;
                    }

                    response.statusCode = 0 ;
                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is RegisterVideoFinalStatisticsRequest)
                {
                    // The cast and the response happen only when a subscriber exists. Otherwise
                    // the request goes unanswered.
                    if (RegisterFinalStatsEvent != null)
                    {
                        RegisterVideoFinalStatisticsRequest request = (RegisterVideoFinalStatisticsRequest)e.data;
                        RegisterFinalStatsEvent(request.clientId);
                        m_eventMgr.SendResponse(new RegisterVideoFinalStatisticsResponse(), request);
                    }
                }
                else if (e.data is UnRegisterVideoFinalStatisticsRequest)
                {
                    // Same pattern as registration: no subscriber means no reply.
                    if (UnRegisterFinalStatsEvent != null)
                    {
                        UnRegisterVideoFinalStatisticsRequest request = (UnRegisterVideoFinalStatisticsRequest)e.data;
                        UnRegisterFinalStatsEvent(request.clientId);
                        m_eventMgr.SendResponse(new UnRegisterVideoFinalStatisticsResponse(), request);
                    }
                }
            }
            catch (Exception excpt)
            {
                // Any exception from a configuration branch is logged and no response is sent.
                LogException(excpt);
            }
        }

        /// <summary>
        /// Dispatch incoming event messages from UI
        /// </summary>
        /// <param name="xmlObject">client</param>
        /// <param name="e">xml event args</param>
        void m_eventMgr_OnEventMessage(ClientConnection sender, XMLEventArgs e)
        {
        }

        /// <summary>
        /// Dispatch incoming status mesasges from the UI
        /// </summary>
        /// <param name="xmlObject">xmlObject</param>
        /// <param name="e">xml event args </param>
        void m_eventMgr_OnStatusMessage(ClientConnection sender, XMLEventArgs e)
        {
            // only handle the get status messages here
            if (e.data is GetVideoStatisticsRequest)
            {
                // This handler has no try/catch, so an exception here propagates to the
                // UIEventManager code that raised it.
                GetVideoStatisticsRequest Videostatistics = (GetVideoStatisticsRequest)e.data;
                LogDebug("GetVideoStatisticsRequest");
                // A false return means no current session. The error reply copies the client and
                // request ids and uses RC_SESSION_NOT_FOUND as the status.
                if (!SendStatisticsResponse(Videostatistics))
                {
                    GenericErrorResponse response = new GenericErrorResponse();
                    response.clientId = Videostatistics.clientId;
                    response.requestId = Videostatistics.requestId;
                    response.reason = "Session is not valid";
                    response.statusCode = (int)eReturnCode.RC_SESSION_NOT_FOUND;
                    m_eventMgr.SendResponse(response, Videostatistics);
                }
            }
            else if (e.data is GetAVCStatusRequest)
            {
                GetAVCStatusRequest request = (GetAVCStatusRequest)e.data;
                LogDebug("GetAVCStatusRequest");
                // The request is handed on, and the subscriber is responsible for answering it.
                if (SendSystemStateRequest != null) SendSystemStateRequest(request);
            }
        }

        /// <summary>
        /// Handles logger registration and settings results. Exceptions are logged and the message
        /// is dropped.
        /// </summary>
        void m_eventMgr_OnLoggerMessage(ClientConnection sender, XMLEventArgs e)
        {
            try
            {
                if (e.data is RegisterLoggerRequest)
                {
                    RegisterLoggerRequest request = (RegisterLoggerRequest)e.data;
                    RegisterLoggerResponse response = new RegisterLoggerResponse();

                    // only send request to logger - don't have to wait for response
                    RegisterLoggerRequest sigRequest = (RegisterLoggerRequest)request.DeepClone();
                    sigRequest.clientId = -1;
                    sigRequest.requestId = -1;
                    // The request is sent without waiting for an answer, and the UI gets status 0
                    // regardless.
                    VideoControl.Instance.SigController.SendRequest(sigRequest);

                    response.statusCode = 0;

                    m_eventMgr.SendResponse(response, request);
                }
                else if (e.data is SetLoggerComponentSettingsResponse)
                {
                    SetLoggerComponentSettingsResponse response = (SetLoggerComponentSettingsResponse)e.data;
                    // Any non-zero status from the UI component is logged as an error. There is
                    // nothing further to reply.
                    if (response.statusCode != 0)
                    {
                        LogError("Failed to Set Logger Component Settings on UI component");
                    }
                    else
                    {
                        LogDebugH("Successfully Set Logger Component Settings on UI component");
                    }
                }
            }
            catch (Exception excpt)
            {
                LogException(excpt);
            }
        }
        
        #endregion

        #region XML Helper Functions

        /// <summary>
        /// Public entry point taking a message string. Its body is empty, so calls have no effect.
        /// </summary>
        public void SendUpdatedSigEntityConnectionStatus(string aMessage)
        {
        }

        private void SendActionResponse(int nRequestId, string sMessage)
        {
        }

        /// <summary>
        /// Build and Send statistics (if valid session is present)
        /// </summary>
        /// <param name="request">request generating response</param>
        private bool SendStatisticsResponse(GetVideoStatisticsRequest request)
        {
            // No session means false is returned, and the caller turns that into an error
            // response.
            VideoSession session = VideoControl.Instance.CurrentSession;

            if (session != null)
            {
                GetVideoStatisticsResponse response = new GetVideoStatisticsResponse();
                response.activeCamera = session.GetActiveCamera();

                VideoStatistics stats = new VideoStatistics();

                // Each direction is filled only when the request asks for it.
                if (request.rxStats)
                {
                    session.GetReceiveCurrentStatistics(ref stats);

                    // The remote endpoint is added only when the session has receive stream info.
                    VideoStreamInfo streamInfo = session.RxSessionInfo;

                    if (streamInfo != null)
                    {
                        response.rxStats = GetVideoStats(streamInfo, stats);
                    }
                }

                if (request.txStats)
                {
                    // A new statistics object keeps the receive values from carrying over into the
                    // transmit figures.
                    stats = new VideoStatistics();
                    session.GetTransmitCurrentStatistics(ref stats);

                    VideoStreamInfo streamInfo = session.TxSessionInfo;
                    if (streamInfo != null)
                    {
                        response.txStats = GetVideoStats(streamInfo, stats);
                    }
                    else
                    {
                        // An empty stats object is still needed here because the DSCP and 802.1p
                        // fields below are written into it.
                        response.txStats = new VideoStatisticsType();
                    }

                    // With XmlSerializer, the *Specified flags must be true for these optional
                    // values to be written out.
                    response.txStats.dscpValueSpecified = true;
                    response.txStats.dscpValue = VideoControl.Instance.Options.DSCPForVideo;
                    response.txStats.tag8021pSpecified = true;
                    response.txStats.tag8021p = VideoControl.Instance.Options.Layer2PriorityForVideo;
                }

                // send a very basic XML response if the transmit and/or receive statistics are gone.
                // Otherwise Response.ToXml() will crash in the Serializer.cs
                if (response.txStats == null)
                {
                    response.txStats = new VideoStatisticsType();
                }

                if (response.rxStats == null)
                {
                    response.rxStats = new VideoStatisticsType();
                }

                // When neither direction is requested, nothing is sent but true is still returned,
                // so the caller sends no error either.
                if (request.rxStats || request.txStats)
                {
                    m_eventMgr.SendResponse(response, request);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Build and send final statistics event
        /// </summary>
        /// <param name="rxStats"></param>
        /// <param name="txStats"></param>
        public void SendFinalStatisticsEvent(ref VideoStatistics rxStats, ref VideoStatistics txStats)
        {
            // Works without a session: GetVideoStats accepts null stream info and then leaves the
            // address and port empty.
            VideoSession session = VideoControl.Instance.CurrentSession;

            VideoStreamInfo rxInfo = null ;
            VideoStreamInfo txInfo = null ;
            if (session != null)
            {
                rxInfo = session.RxSessionInfo;
                txInfo = session.TxSessionInfo;
            }

            VideoFinalStatisticsEvent evnt = new VideoFinalStatisticsEvent();
            if (session != null)
            {
                evnt.activeCamera = session.GetActiveCamera();
            }
            // verify rxInfo and txInfo = 0 we can still get the statistics since
            // the session is shutdown but SipInstance is still valid.
            evnt.rxStats = GetVideoStats(rxInfo, rxStats);
            // The ref parameters are only read here, so the caller's statistics are not changed.
            evnt.txStats = GetVideoStats(txInfo,txStats);

            // The DSCP and 802.1p values come from configuration, not from the measured
            // statistics.
            evnt.txStats.dscpValueSpecified = true;
            evnt.txStats.dscpValue = VideoControl.Instance.Options.DSCPForVideo;

            evnt.txStats.tag8021pSpecified = true;
            evnt.txStats.tag8021p = VideoControl.Instance.Options.Layer2PriorityForVideo;

            // The final statistics go out as a broadcast event, not as a reply to any request.
            m_eventMgr.SendEvent(evnt);
        }

        /// <summary>
        /// Reports the local video mute state for the given connection and session ids.
        /// </summary>
        public void IndicateVideoMuted(int nConnectionId, int nSessionId, bool bMuted)
        {
            MuteStateEvent evt = new MuteStateEvent();

            evt.connectionId = nConnectionId;
            evt.sessionId = nSessionId;
            evt.videoMuted = bMuted;
            // The flag must be true for the serializer to include videoMuted.
            evt.videoMutedSpecified = true;

            SendEvent(evt);
        }

        /// <summary>
        /// Same shape as IndicateVideoMuted, but with SessionRemoteMuteEvent for the remote side's
        /// mute state.
        /// </summary>
        public void IndicateRemoteVideoMuted(int nConnectionId, int nSessionId, bool bMuted)
        {
            SessionRemoteMuteEvent evt = new SessionRemoteMuteEvent();

            evt.connectionId = nConnectionId;
            evt.sessionId = nSessionId;
            evt.videoMuted = bMuted;
            evt.videoMutedSpecified = true;

            SendEvent(evt);
        }

        /// <summary>
        /// Set the AVC Client options as indicated by request
        /// </summary>
        /// <param name="request">request to set options</param>
        private void SetVideoClientOptions(SetVideoClientOptionsRequest request)
        {
            VideoClientOptions options = request.clientOptions;
            AVCVideoConfiguration clientOptions = VideoControl.Instance.Options;
            
            // Parse throws on a null or malformed address, and the bare catch then stores
            // IPAddress.None instead of failing the request.
            try
            {
                clientOptions.OverrideVideoInterface = System.Net.IPAddress.Parse(options.videoInterfaceIP);
            }
            catch
            {
                clientOptions.OverrideVideoInterface = System.Net.IPAddress.None;
            }

            // The preferred camera is stored as given, without checking it against the camera
            // list.
            clientOptions.PreferredCamera = options.preferredCamera;

            // send a null response that the request was completed successfully 
            SetVideoClientOptionsResponse response = new SetVideoClientOptionsResponse();
            // The ids are copied explicitly from the request into the response.
            response.clientId = request.clientId;
            response.requestId = request.requestId;
            response.statusCode = 0;
            response.reason = "Success";
            // The reply is sent before subscribers are notified, so the client gets success even
            // if a subscriber later fails.
            m_eventMgr.SendResponse(response, request);

            // notify any that options have changed
            if (UIClientOptionsUpdate != null)
            {
                UIClientOptionsUpdate();
            }

        }

        /// <summary>
        /// Called for UIControlRequest when control is not forced. Its body is empty.
        /// </summary>
        public void StartClientRenegotiation(int nClientId)
        {
        }

        /// <summary>
        /// Send Event that indicates the client has control of AVC Client
        /// </summary>
        /// <param name="client">client who has information.  If null indicates no clients have control.</param>
        public void SendUIControlEvent(ClientConnection client)
        {
            // A null client sends nothing, so "no client has control" is never broadcast from
            // here.
            if (client != null)
            {
                LogDebug("New UI Client Control id: " + client.ClientID);

                UIControlEvent evnt = new UIControlEvent();
                evnt.clientId = client.ClientID;
                evnt.clientName = client.Name;
                // The event reports video as active from the local flag, not from VideoControl's
                // SystemState.
                evnt.videoSystemActive = m_bVideoInitialized;
                m_eventMgr.SendEvent(evnt);
            }
        }

        /// <summary>
        /// Send Event that indicates the configuration has been updated
        /// </summary>
        public void SendConfigurationUpdatedEvent()
        {
            // Only the "All" type is sent, which tells clients the whole configuration changed.
            ConfigurationUpdatedEvent evnt = new ConfigurationUpdatedEvent();
            evnt.type = "All";
            m_eventMgr.SendEvent(evnt);
        }

        /// <summary>
        /// Build and send response with AVC options
        /// </summary>
        /// <param name="request">request generating response</param>
        private void SendVideoOptionsResponse(GetVideoClientOptionsRequest request)
        {
            GetVideoClientOptionsResponse response = new GetVideoClientOptionsResponse();

            // The response's own field is passed by ref, so the builder writes directly into it.
            // On failure it keeps its initial value.
            if (BuildVideoClientOptions(ref response.clientOptions))
            {
                response.statusCode = 0 ;
            }
            else
            {
                response.statusCode = 1 ;
                response.reason = "Video Component not started";
            }

            m_eventMgr.SendResponse(response, request);
        }

        /// <summary>
        /// Build video client options data structure
        /// </summary>
        /// <param name="clientOptions">data</param>
        /// <returns>true operation successful</returns>
        private bool BuildVideoClientOptions(ref VideoClientOptions clientOptions)
        {
            // Stays false unless video has started. In that case the ref argument is left
            // untouched and only a debug line is logged.
            bool bValidUi = false;

            if (m_bVideoInitialized)
            {
                AVCVideoConfiguration options = VideoControl.Instance.Options;
                // The builder replaces whatever the caller passed in with a fresh object.
                clientOptions = new VideoClientOptions();

                // build the VideoClientOptions structure
                clientOptions.preferredCamera = options.PreferredCamera;

                // peculiarity in serializer versioning means this cannot be null
                clientOptions.videoInterfaceIP = options.VideoInterface.ToString();

                // AV Comp generated options used at startup only
                clientOptions.avcOptions = new AVCOptions();
                // The listen address and port are reported as configured in the shared options.
                clientOptions.avcOptions.avcIPAddress = options.AVCListenIP.ToString();
                clientOptions.avcOptions.avcListenPort = options.AVCListenPort;

                List<string> cameraList = VideoControl.Instance.GetCameraList();
                // With no cameras the field stays null instead of becoming an empty array.
                clientOptions.cameraList = null;

                // set camera list after, not adding an empty string
                if (cameraList.Count > 0)
                {
                    clientOptions.cameraList = new string[cameraList.Count];
                    for (int i = 0; i < cameraList.Count; ++i)
                    {
                        // we do not want out of ranger errors if someone added to the list without
                        // increasing the underlying clientOptions array
                        if (i >= clientOptions.cameraList.Length)
                            break;

                        clientOptions.cameraList[i] = cameraList[i].ToString();
                    }
                }

                bValidUi = true ;
            }
            else
            {
                LogDebug("Unable to get Client Settings Video not started");
            }

            return bValidUi;
        }

        /// <summary>
        /// Notify all clients that video connection has been
        /// disconnected.  This may happen due to a remote client 
        /// terminating the session, local client terminationg the
        /// session or a network error has occurred.
        /// </summary>
        public void SendDisconnectedVideoStatus(int nConnectionId, bool bCallTerminated)
        {
            // Both directions are reported as DISCONNECTED, with empty media information.
            LogDebug("SendDisconnectedVideoStatus (ConnId=" + nConnectionId + ", CallTerm=" + bCallTerminated);
            VideoCallStateEvent evnt = new VideoCallStateEvent();

            evnt.eventType = "Video";
            evnt.reason = "Video Stopped";
            // The caller's flag distinguishes a terminated call from a video-only stop.
            evnt.callTerminated = bCallTerminated;
            evnt.connectionId = nConnectionId;
            evnt.txState = VideoCallState.TYPE.DISCONNECTED;
            evnt.txMedia = new MediaInformation();
            evnt.rxState = VideoCallState.TYPE.DISCONNECTED;
            evnt.rxMedia = new MediaInformation();

            SendEvent(evnt);
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Copies counters from stats and the remote endpoint from info, skipping whichever
        /// argument is null. On an exception it returns the partly filled object, so callers always
        /// get a non-null result.
        /// </summary>
        private VideoStatisticsType GetVideoStats(VideoStreamInfo info, VideoStatistics stats)
        {
            VideoStatisticsType type = new VideoStatisticsType();

            try
            {
                // Example: on the final statistics path with no session, info is null, so only the
                // counters are filled and the address and port keep their defaults.
                if (stats != null)
                {
                    type.actualBitRate = stats.ActualBitRate;
                    type.actualFrameRate = stats.ActualFrameRate;
                    type.jitter = stats.Jitter;
                    type.latency = stats.Latency;
                    type.lostOCtets = stats.LostOctects;
                    type.lostPackets = stats.LostPackets;
                    type.octetsReceived = stats.OctectsRT;
                    type.packetsReceived = stats.PacketsRT;
                    type.targetBitRate = stats.TargetBitRate;
                    type.targetFrameRate = stats.TargetFramerate;
                    type.version = stats.Version;
                    type.videoCodec = stats.VideoCodecDescription;
                    type.videoResolution = stats.Resolution;
                    type.resolutionX = stats.ResolutionX;
                    type.resolutionY = stats.ResolutionY;
                    type.fastUpdates = stats.FastUpdates;
                }

                if (info != null)
                {
                    // The endpoint comes from the stream info's remote IP and RTP port fields.
                    type.ipAddress = info.m_RemoteIP.ToString();
                    type.port = info.m_nRTPPort;
                }

                return type;
            }
            catch (Exception excpt)
            {
                LogException(excpt);
                return type;
            }
        }

        /// <summary>
        /// Generate an error response
        /// </summary>
        /// <param name="request">request that generated error response</param>
        /// <param name="sDesc">desciption for error</param>
        /// <param name="eReturn">error type</param>
        public void ErrorResponse(BaseRequest request, string sDesc, eReturnCode eReturn)
        {
            // Only reason and status are set on the generic error before it is handed with the
            // request to the manager.
            GenericErrorResponse response = new GenericErrorResponse();
            response.reason = sDesc;
            response.statusCode = (int)eReturn;
            m_eventMgr.SendResponse(response, request);
        }

        /// <summary>
        /// Notify all clients that the state of the video system has changed
        /// </summary>
        /// <param name="nState">new state of the video system</param>
        public void SystemStateChanged(DrataviaVideo.MC_INIT_RETURN_CODES nState)
        {
            VideoSystemStateEvent evnt = new VideoSystemStateEvent();
            // Reset first, so only MC_SUCCESS leaves video marked initialized. Every other state,
            // including one not listed below, marks it not initialized.
            m_bVideoInitialized = false;

            switch (nState)
            {
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS:
                    evnt.systemState = VideoSystemState.TYPE.STARTED;
                    AVCVideoConfiguration options = VideoControl.Instance.Options;
                    // On success the reason field carries the video library version from the
                    // options instead of a text message.
                    evnt.reason = options.VideoLibraryVersion;
                    m_bVideoInitialized = true;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_STARTING:
                    evnt.systemState = VideoSystemState.TYPE.STARTING;
                    evnt.reason = "MC Starting";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN:
                    evnt.systemState = VideoSystemState.TYPE.IDLE;
                    evnt.reason = "MC Shutdown";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAILURE:
                // Both failure codes map to FAILED with the same reason text.
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAIL_NO_RETRY:
                    evnt.systemState = VideoSystemState.TYPE.FAILED;
                    evnt.reason = "Unable to initialize MC";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN_FAILURE:
                    evnt.systemState = VideoSystemState.TYPE.FAILED;
                    evnt.reason = "Unable to shutdown MC";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_UNKNOWN:
                    evnt.systemState = VideoSystemState.TYPE.UNDEFINED;
                    evnt.reason = "Unknown event";
                    break;
            }

            // The event is sent for every state. A value not handled by the switch goes out with
            // the event's default state and reason.
            SendEvent(evnt);
        }

        /// <summary>
        /// Notify all clients that the camera list or selected camera has changed
        /// </summary>
        internal void SendVideoCameraInfoChanged()
        {
            VideoCameraInfoChangedEvent evnt = new VideoCameraInfoChangedEvent();

            // Nothing is sent before video has started, so clients hear of camera changes only
            // after STARTED.
            if (m_bVideoInitialized)
            {
                List<string> cameraList = VideoControl.Instance.GetCameraList();
                evnt.cameraList = new string[cameraList.Count];
                for (int i = 0; i < cameraList.Count; ++i)
                {
                    evnt.cameraList[i] = cameraList[i];
                }

                evnt.selectedCamera = VideoControl.Instance.GetActiveCamera();
                m_eventMgr.SendEvent(evnt);
            }
        }

        /// <summary>
        /// Get the native transmit window size, creating a session if none is active
        /// </summary>
        /// <param name="nWidth">width</param>
        /// <param name="nHeight">height</param>
        /// <returns>true if the size could be read</returns>
        private bool GetNativeWindowSize(out int nWidth, out int nHeight)
        {
            // The outputs start at zero, so a missing session or a failed read leaves 0 by 0.
            VideoSession session = VideoControl.Instance.CurrentSession;
            nWidth = 0;
            nHeight = 0;
            bool bResult = false;

            if (session != null)
            {
                bResult = session.GetTxNativeWindowSize(out nWidth, out nHeight);
            }
            else
            {
                // With no active session one is created through VideoControl just to read the
                // size. Callers of a size query therefore also cause session creation.
                session = VideoControl.Instance.CreateSession();
                if (session != null)
                {
                    bResult = session.GetTxNativeWindowSize(out nWidth, out nHeight);
                }
            }

            return bResult;
        }

        #endregion

        #region Delegate Definitions

        /// <summary>
        /// Signatures of the public events raised by this class.
        /// </summary>
        public delegate void ConnectionEvent(ClientConnection client);
        public delegate void ListenerEvent(IPEndPoint socketAddr);

        /// <summary>
        /// Modify session event, can either be framerate or bitrate
        /// </summary>
        public delegate void ModiifySessionEvent(uint nRate);
        public delegate void MediaActionEvent(SessionMediaActionRequest requestMsg);
        public delegate void UIVideoWindowEvent(VideoWindow nearEnd, VideoWindow farEnd);
        public delegate void MessageNotifier(string sMessage);

        /// <summary>
        /// Used for SendSystemStateRequest, which receives the GetAVCStatusRequest.
        /// </summary>
        public delegate void UIRequestEvent(BaseRequest request);

        /// <summary>
        /// Takes no arguments: the shutdown decision is made before the event is raised.
        /// </summary>
        public delegate void UIShutdownEvent();
        public delegate void UIConfigurationUpdated(Parameter[] newSettings);
        public delegate void UIClientOptionsEvent();

        public delegate void PerformVideoLibraryActionEvent(VideoLibraryAction.TYPE action);
        public delegate void UISparkMessageRequestEvent(BaseRequest request);
        /// <summary>
        /// Carries the client id taken from the registration or unregistration request.
        /// </summary>
        public delegate void RegisterStatisticsEvent(int nClientId);

        /// <summary>
        /// The T-prefixed delegates carry the media session requests handed on by the action
        /// handler.
        /// </summary>
        public delegate void TCreateMediaSessionEvent(CreateMediaSessionRequest sessionRequest);
        public delegate void TStartSessionEvent(VideoSessionInfo newInfo);
        public delegate void TStopSessionEvent(MediaDirection.TYPE eDir);
        public delegate void TTerminateSessionEvent();

        #endregion

    }
}

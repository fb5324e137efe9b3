/*
 * Bridges the application and a SigEventManager, turning incoming signaling XML messages into .NET
 * events and turning outgoing calls into request objects. The constructor attaches a private
 * handler to each manager event. Each handler tests the runtime type of XMLEventArgs.data,
 * re-raises the matching public event, and for many requests sends a response whose status depends
 * on whether anyone subscribed. Connect starts the link. When the manager reports the connections
 * are created, RegisterApplication is sent, and a successful RegisterApplicationResponse triggers
 * a GetSettingsRequest and then SignalingChannelEstablished. All traffic goes through the single
 * m_eventMgr, and m_ServerAddress remembers the current endpoint so a repeated Connect can be
 * short-circuited.
 */
using System;
using System.Collections.Generic;

using System.Net;
using System.Runtime.CompilerServices;

using onexcui.Log;

using VELNOLIA.Core;
using VELNOLIA.XML;

namespace VELNOLIA.Spark
{
    /// <summary>
    /// Log calls such as LogDebug, LogWarn and LogError are unqualified and not defined in this
    /// class, so they come from the AVCLogger base, which is constructed with the SIGNALING log
    /// category.
    /// </summary>
    public class SignalingController : AVCLogger
    {
        public SignalingController () : base(etAVCLogCat.SIGNALING)
        {
            // m_eventMgr is created only here, so every handler below is attached before any
            // Connect call can reach the manager.
            m_eventMgr = new SigEventManager();

            // Each manager event is wired to exactly one private handler. Several of those
            // handlers (session, profile, feature, settings, reflected request, session active)
            // only write a debug line.
            m_eventMgr.SessionEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnSessionEvent);
            m_eventMgr.ProfileEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnProfileEvent);
            m_eventMgr.FeatureChangedEvent += new SigEventManager.FeatureChangedEventManager(m_eventMgr_OnFeatureChangedEvent);
            m_eventMgr.FeatureEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnFeatureEvent);
            m_eventMgr.LoginEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnLoginEvent);
            m_eventMgr.ReflectedRequestEvent += new SigEventManager.ReflectedRequestEventManager(m_eventMgr_OnReflectedRequestEvent);
            m_eventMgr.SessionActiveEvent += new SigEventManager.SessionActiveEventManager(m_eventMgr_OnSessionActiveEvent);
            m_eventMgr.SettingsEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnSettingsEvent);
            m_eventMgr.MediaEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnMediaEvent);
            m_eventMgr.ConfigurationEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnConfigurationEvent);
            m_eventMgr.LoggerEvent += new SigEventManager.XMLEventManager(m_eventMgr_OnLoggerEvent);
            // The two connection events use a parameterless delegate; they drive registration and
            // the public OnConnectionClosed/OnConnectionCreated events.
            m_eventMgr.OnSigConnectionsClosed += new SigEventManager.ConnectionEvent(m_eventMgr_OnSigConnectionsClosed);
            m_eventMgr.OnSigConnectionsCreated += new SigEventManager.ConnectionEvent(m_eventMgr_OnSigConnectionsCreated);


        }
        #region Event Interface

#region Signalling Callbacks
        /// <summary>
        /// These events are raised only from the manager callbacks below, each after a null check,
        /// so raising one with no subscriber is a no-op. For several requests, a missing subscriber
        /// is what turns the response status into a failure.
        /// </summary>
        public event MediaSessionEvent SignalingChannelEstablished;
        public event MediaSessionEvent PerformVideoFastUpdateRequested;
        public event MediaSessionEvent MediaRegisteredEvent;
        public event MediaSessionEvent TerminateMediaSession;
        public event MediaMetricsRequestEvent MediaMetricsRequested;
        public event StopMediaSessionEvent StopMediaSession;
        public event LocalMuteEvent LocalMediaMutedEvent;
        public event ChangedMuteStateEvent RemoteChangedMuteStateEvent;
        public event ChangedMuteStateEvent LocalChangedMuteStateEvent;
        public event CreateSessionEvent CreateSession;
        public event StartSessionEvent StartMediaSession;
        public event StartSessionEvent UpdateMediaSession;
        public event ModifySessionEvent ModifyBitRateRequest;
        public event ModifySessionEvent ModifyFrameRateRequest;

        /// <summary>
        /// Forwarded from the manager's connection events; OnConnectionCreated fires only after the
        /// registration request has been sent.
        /// </summary>
        public event ConnectionEvent OnConnectionClosed;
        public event ConnectionEvent OnConnectionCreated;

        /// <summary>
        /// Raised for SetLoggerComponentSettingsRequest; the response status is 0 only if this
        /// handler exists and returns without throwing.
        /// </summary>
        public event ExternalLoggerEvent OnSetLoggerComponentSettingsRequest;

        /// <summary>
        /// Receives the configuration type string, limited to the four values tested in
        /// m_eventMgr_OnConfigurationEvent.
        /// </summary>
        public event SigConfigurationUpdateEvent SigConfigUpdated;

        /// <summary>
        /// Receives the Parameter array from a GetSettingsResponse whose statusCode is 0.
        /// </summary>
        public event SigSettingsReceivedEvent SigSettingsReceived;
#endregion
        #endregion

        #region Event delegates

        public enum LOGIN_RESPONSE : int
        {
            SUCCESS = 23,
            REG_FAILURE = 26
        }

        /// <summary>
        /// Delegate signatures for the public events; the connection and session ones carry IDs as
        /// plain ints taken straight from the incoming messages.
        /// </summary>
        public delegate void MediaSessionEvent();
        public delegate void MediaMetricsRequestEvent(GetRemoteAdaptorMetricsRequest request);
        public delegate void LocalMuteEvent(BaseRequest req, bool bMuted);
        /// <summary>
        /// Only the media direction is passed to stop subscribers; the connection and session IDs
        /// of the request are logged but not forwarded.
        /// </summary>
        public delegate void StopMediaSessionEvent(MediaDirection.TYPE eDir);
        public delegate void ChangedMuteStateEvent(int nConnectionId, int nSessionId, bool bMuted);

        public delegate void CreateSessionEvent(CreateMediaSessionRequest sessionRequest);
        public delegate void StartSessionEvent(VideoSessionInfo info);
        public delegate void ModifySessionEvent(uint nRate);
        public delegate void ConnectionEvent();

        public delegate void ExternalLoggerEvent(BaseMessage msg);

        public delegate void SigConfigurationUpdateEvent(string sType);

        public delegate void SigSettingsReceivedEvent(Parameter[] newSettings);

        #endregion

        #region Callbacks of SigEventManager

        /// <summary>
        /// Sends the RegisterApplication request before notifying subscribers, so anything an
        /// OnConnectionCreated handler sends goes out after the registration request.
        /// </summary>
        void m_eventMgr_OnSigConnectionsCreated()
        {
            RegisterApplication();

            //Connection Created Event Handler
            if (OnConnectionCreated != null)
                OnConnectionCreated();
        }

        /// <summary>
        /// Only forwards the event; m_ServerAddress is left as is, and the manager state decides
        /// what a later Connect does.
        /// </summary>
        void m_eventMgr_OnSigConnectionsClosed()
        {
            // Connection Closed Event Handler
            if (OnConnectionClosed != null)
                OnConnectionClosed();
        }

        /// <summary>
        /// Dispatches media messages by runtime type through an if/else chain, so only the first
        /// matching branch runs and message types not listed are dropped without logging.
        /// </summary>
        private void m_eventMgr_OnMediaEvent(object sender, XMLEventArgs e)
        {
            // Raises MediaRegisteredEvent if any entry of mediaType is VIDEO. A null or empty
            // array raises nothing, and the break keeps it to one raise even if VIDEO appears
            // twice.
            if (e.data is RegisterMediaCapabilitiesResponse)
            {
                RegisterMediaCapabilitiesResponse resp = (RegisterMediaCapabilitiesResponse)e.data;
                
                if( resp.mediaType != null &&
                    resp.mediaType.Length > 0)
                {
                    for (int i = 0; i < resp.mediaType.Length; ++i )
                    {
                        if (resp.mediaType[i] == MediaType.TYPE.VIDEO)
                        {
                            if (MediaRegisteredEvent != null)
                                MediaRegisteredEvent();

                            break;
                        }
                    }
                }
            }
            else if (e.data is CreateMediaSessionRequest)
            {
                LogDebug("m_eventMgr_OnMediaEvent: CreateMediaSessionRequest Received");

                CreateMediaSessionRequest req = (CreateMediaSessionRequest)e.data;

                // A subscriber receives the request and no response is sent here, so that
                // subscriber is responsible for answering. With no subscriber, a response with
                // RC_FAILED is sent at once.
                if (this.CreateSession != null)
                    this.CreateSession(req);
                else
                {
                    CreateMediaSessionResponse resp = new CreateMediaSessionResponse();
                    resp.statusCode = (int)eReturnCode.RC_FAILED;
                    SendResponse(resp, req);
                }

                LogDebug("m_eventMgr_OnMediaEvent: Processing CreateMediaSessionRequest Completed");
            }
            else if (e.data is SetMediaCapabilitiesResponse)
            {
                SetMediaCapabilitiesResponse resp = (SetMediaCapabilitiesResponse)e.data;
            }
            else if (e.data is StartMediaSessionRequest)
            {
                LogDebug("m_eventMgr_OnMediaEvent: StartMediaSessionRequest Received");

                StartMediaSessionRequest smsr = (StartMediaSessionRequest)e.data;

                // A negative connectionId only produces a warning; the session is still started
                // with that ID copied into sessionInfo.
                if (smsr.connectionId < 0)
                    LogWarn("m_eventMgr_OnMediaEvent:StartMediaSessionRequest received from Signaling Component without a Valid Connection Id");

                VELNOLIA.Core.VideoSessionInfo sessionInfo = new VELNOLIA.Core.VideoSessionInfo();
                sessionInfo.ConnectionID = smsr.connectionId;
                sessionInfo.SessionID = smsr.sessionId;

                // Stays RC_FAILED unless StartMediaSession has a subscriber, and the returned
                // status is the only signal of that.
                eReturnCode eRetCode = eReturnCode.RC_FAILED;
                if (this.StartMediaSession != null)
                {
                    // Stream info is filled only when both arrays are present, and only element 0
                    // of each is read, so each array is expected to hold at least one entry. If
                    // either is null, subscribers get a VideoSessionInfo with only the two IDs
                    // set.
                    if (smsr.mediaInfoRx != null && smsr.mediaInfoTx != null)
                    {
                        MediaInformation mediaInfoRx = smsr.mediaInfoRx[0];
                        // The second argument is false for the receive stream and true for the
                        // transmit stream, matching the Rx/Tx properties they are stored in.
                        sessionInfo.RxStreamInfo = new VideoStreamInfo(mediaInfoRx, false);
                      
                        MediaInformation mediaInfoTx = smsr.mediaInfoTx[0];
                        sessionInfo.TxStreamInfo = new VideoStreamInfo(mediaInfoTx, true);
                    }

                    LogDebug("m_eventMgr_OnMediaEvent: StartMediaSessionRequest: Starting Media Session");

                    this.StartMediaSession(sessionInfo);
                    
                    LogDebug("m_eventMgr_OnMediaEvent: StartMediaSessionRequest: Completed Starting Media Session");

                    eRetCode = eReturnCode.RC_SUCCESS;
                }

                if (eRetCode != eReturnCode.RC_SUCCESS)
                    LogError("m_eventMgr_OnMediaEvent:StartMediaSessionRequest Error Starting Video Session");

                // A response is always sent, success or not, and it always names a single VIDEO
                // media type with the status from eRetCode.
                StartMediaSessionResponse smsp = new StartMediaSessionResponse();

                smsp.mediaType = new MediaType.TYPE[1];
                smsp.mediaType[0] = MediaType.TYPE.VIDEO;

                smsp.statusCode =  (int)eRetCode;

                LogDebug("m_eventMgr_OnMediaEvent: StartMediaSessionRequest: Sending Response");

                SendResponse(smsp, smsr);
                
                LogDebug("m_eventMgr_OnMediaEvent: Processing StartMediaSessionRequest Completed");

            }
            else if (e.data is UpdateMediaSessionRequest)
            {
                LogDebug("m_eventMgr_OnMediaEvent: UpdateMediaSessionRequest Received");
                
                // An update can cause a bit rate change, a full session update, or both.
                // bRecognized decides whether UpdateMediaSession is raised, and eRetCode becomes
                // RC_SUCCESS if either path reaches a subscriber.
                UpdateMediaSessionRequest umsr = (UpdateMediaSessionRequest)e.data;
                eReturnCode eRetCode = eReturnCode.RC_FAILED;

                MediaInformation rxMediaInfo = null;
                MediaInformation txMediaInfo = null;

                VELNOLIA.Core.VideoSessionInfo videoSessionInfo = new VELNOLIA.Core.VideoSessionInfo();
                videoSessionInfo.ConnectionID = umsr.connectionId;
                videoSessionInfo.SessionID = umsr.sessionId;

                bool bRecognized = false;

                // Any receive media info marks the update as recognized; only element 0 is used.
                if ((null != umsr.rxMediaInfo))
                {
                    rxMediaInfo = umsr.rxMediaInfo[0];
                    
                    videoSessionInfo.RxStreamInfo = new VideoStreamInfo(rxMediaInfo, false);
                    
                    bRecognized = true;
                }

                if (null != umsr.txMediaInfo)
                {
                    txMediaInfo = umsr.txMediaInfo[0];
                    
                    videoSessionInfo.TxStreamInfo = new VideoStreamInfo(txMediaInfo, true);

                    //if we have format packets, the session gets updated with the new formats
                    if ((null != txMediaInfo.mediaFormats) && (0 < txMediaInfo.mediaFormats.Length))
                    {
                        bRecognized = true;
                    }
                    //else, we have the bit rate contained in the tx info, and we need to adjust the bit rate on the fly
                    else
                    {
                        // With no formats, the transmit entry is treated as a bit rate change. For
                        // example, mediaMaxBitRate 512000 raises ModifyBitRateRequest(512000), and
                        // RC_SUCCESS is set only if that event has a subscriber.
                        uint rate = (uint)txMediaInfo.mediaMaxBitRate;

                        if (this.ModifyBitRateRequest != null)
                        {
                            this.ModifyBitRateRequest(rate);
                            eRetCode = eReturnCode.RC_SUCCESS;
                        }
                    }
                }
                
                // A non-negative connectionId forces bRecognized to true. For example,
                // connectionId 3 with only a bit rate entry raises both ModifyBitRateRequest and
                // UpdateMediaSession, whereas connectionId -1 with the same entry raises only
                // ModifyBitRateRequest.
                if (umsr.connectionId < 0)
                {
                    LogWarn("m_eventMgr_OnMediaEvent:UpdateMediaSessionRequest received from Signaling Component without a Valid Connection Id");
                }
                else
                {
                    if (!bRecognized)
                        LogDebug("m_eventMgr_OnMediaEvent:UpdateMediaSessionRequest Updating to Valid Connection Id");

                    bRecognized = true;
                }

                // The full update is raised with whatever stream info was gathered above; a stream
                // whose array was null is left unset in videoSessionInfo.
                if (bRecognized && (this.UpdateMediaSession != null))
                {
                    this.UpdateMediaSession(videoSessionInfo);
                    eRetCode = eReturnCode.RC_SUCCESS;
                }

                if (eRetCode != eReturnCode.RC_SUCCESS)
                    LogError("m_eventMgr_OnMediaEvent:StartMediaSessionRequest Error Updating Video Session");

                // As with the start request, a single-VIDEO response is always sent, with status 0
                // only if at least one subscriber path ran.
                UpdateMediaSessionResponse ausp = new UpdateMediaSessionResponse();

                ausp.mediaType = new MediaType.TYPE[1];
                ausp.mediaType[0] = MediaType.TYPE.VIDEO;

                ausp.statusCode = (int)eRetCode;

                LogDebug("m_eventMgr_OnMediaEvent: UpdateMediaSessionResponse: Sending Response");

                SendResponse(ausp, umsr);
            }
            else if (e.data is StopMediaSessionRequest)
            {
                // The status is RC_SUCCESS only if StopMediaSession has a subscriber; a negative
                // connectionId only warns and does not block the stop.
                StopMediaSessionRequest sms = (StopMediaSessionRequest)e.data;
                VELNOLIA.Core.eReturnCode eRetCode = VELNOLIA.Core.eReturnCode.RC_FAILED;

                LogDebug("Stopping Media Session (ConnectionId: " + sms.connectionId + " SessionId:"+ sms.sessionId+ ") "+sms.mediaDirection);
                if (sms.connectionId < 0)
                {
                    LogWarn("m_eventMgr_OnMediaEvent:StopMediaSessionRequest received from Signaling Component without a Valid Connection Id");
                }

                if (this.StopMediaSession != null)
                {
                    this.StopMediaSession(sms.mediaDirection);
                    eRetCode = VELNOLIA.Core.eReturnCode.RC_SUCCESS;
                }
                                
                StopMediaSessionResponse sms_resp = new StopMediaSessionResponse();
                sms_resp.statusCode = (int)eRetCode;
                SendResponse(sms_resp, sms);

            }
            else if (e.data is TerminateMediaSessionRequest)
            {
                // The terminate event carries no arguments, so subscribers are not told which
                // session or connection is being terminated; the response reports success only if
                // a subscriber exists.
                TerminateMediaSessionRequest terminateReq = (TerminateMediaSessionRequest)e.data;

                LogDebug("Terminsting Media Session " + terminateReq.sessionId);
                VELNOLIA.Core.eReturnCode eRetCode = VELNOLIA.Core.eReturnCode.RC_FAILED;

                if (terminateReq.connectionId < 0)
                {
                    LogWarn("m_eventMgr_OnMediaEvent:TerminateMediaSessionRequest received from Signaling Component without a Valid Connection Id");
                }

                if (this.TerminateMediaSession != null)
                {
                    
                    this.TerminateMediaSession();
                    eRetCode = VELNOLIA.Core.eReturnCode.RC_SUCCESS;
                }

                if (eRetCode != VELNOLIA.Core.eReturnCode.RC_SUCCESS)
                    LogError("m_eventMgr_OnMediaEvent:TerminateMediaSessionRequest failed to terminate session");
                
                TerminateMediaSessionResponse terminateResp = new TerminateMediaSessionResponse();
                terminateResp.statusCode = (int)eRetCode;

                SendResponse(terminateResp, terminateReq);
            }
            else if (e.data is MediaControlResponse)
            {
                //Mute/Unmute

                MediaControlResponse mcr = (MediaControlResponse)e.data;

            }
            else if (e.data is MuteMediaRequest)
            {
                // Acts only when the video flag is both specified and true; any other mute request
                // gets neither an event nor a response.
                MuteMediaRequest req = (MuteMediaRequest)e.data;
                
                if (req.videoSpecified && req.video)
                {
                    // With a subscriber, the request is passed along with true and no response is
                    // sent here. Without one, a response with statusCode 1, reasonVideo 1 and a
                    // text reason is sent.
                    if (this.LocalMediaMutedEvent != null)
                        this.LocalMediaMutedEvent(req, true);
                    else
                    {
                        MuteMediaResponse resp = new MuteMediaResponse();
                        resp.reasonVideo = 1;
                        resp.reasonVideoSpecified = true;
                        resp.reason = "No Handlers Signalling Specified Local Mute";
                        resp.statusCode = 1;

                        SendResponse(resp, req);
                    }
                }
            }
            else if (e.data is UnMuteMediaRequest)
            {
                // Only videoSpecified is tested here; the value of the video flag is not read.
                // Subscribers receive the request with false, otherwise the same failure response
                // shape as for mute is sent.
                UnMuteMediaRequest req = (UnMuteMediaRequest)e.data;

                if (req.videoSpecified)
                {
                    if (this.LocalMediaMutedEvent != null)
                        this.LocalMediaMutedEvent(req, false);
                    else
                    {
                        UnMuteMediaResponse resp = new UnMuteMediaResponse();
                        resp.reasonVideo = 1;
                        resp.reasonVideoSpecified = true;
                        resp.reason = "No Handlers Signalling Specified Local Mute";
                        resp.statusCode = 1;

                        SendResponse(resp, req);
                    }
                }
            }
            else if(e.data is MuteStateEvent)
            {
                // Notifications with no response: MuteStateEvent feeds LocalChangedMuteStateEvent,
                // and SessionRemoteMuteEvent below feeds RemoteChangedMuteStateEvent. Each is
                // raised only when videoMutedSpecified is set.
                MuteStateEvent evt = (MuteStateEvent)e.data;
                if (evt.connectionId < 0)
                    LogWarn("m_eventMgr_OnMediaEvent:MuteStateEvent received from Signaling Component without a Valid Connection Id");

                if (evt.videoMutedSpecified && this.LocalChangedMuteStateEvent != null)
                {
                    LocalChangedMuteStateEvent(evt.connectionId, evt.sessionId, evt.videoMuted);
                }
            }
            else if (e.data is SessionRemoteMuteEvent)
            {
                SessionRemoteMuteEvent evt = (SessionRemoteMuteEvent)e.data;
                if (evt.connectionId < 0)
                    LogWarn("m_eventMgr_OnMediaEvent:SessionRemoteMuteEvent received from Signaling Component without a Valid Connection Id");

                if (evt.videoMutedSpecified && this.RemoteChangedMuteStateEvent != null)
                {
                    RemoteChangedMuteStateEvent(evt.connectionId, evt.sessionId, evt.videoMuted);
                }
            }
            else if (e.data is PerformVideoFastUpdateRequest)
            {
                // Status is 0 when a subscriber exists and 1 with a reason otherwise. The response
                // goes through m_eventMgr directly, the same call the SendResponse wrapper makes.
                PerformVideoFastUpdateRequest fastUpdateRequest = (PerformVideoFastUpdateRequest)e.data;
                PerformVideoFastUpdateResponse fastUpdateResponse = new PerformVideoFastUpdateResponse();

                if (fastUpdateRequest.connectionId < 0)
                {
                    LogWarn("m_eventMgr_OnMediaEvent:PerformVideoFastUpdateRequest received from Signaling Component without a Valid Connection Id");
                }

                if (this.PerformVideoFastUpdateRequested != null)
                {
                    this.PerformVideoFastUpdateRequested();
                    fastUpdateResponse.statusCode = 0;
                }
                else
                {
                    fastUpdateResponse.reason = "Failed to issue fast update, as no one was registered for this event.";
                    fastUpdateResponse.statusCode = 1;
                }
                    

                m_eventMgr.SendResponse(fastUpdateResponse, fastUpdateRequest);
            }
            else if (e.data is SendVideoFastUpdateResponse)
            { 
                SendVideoFastUpdateResponse sendVideoFastUpdateResponse = (SendVideoFastUpdateResponse)e.data;
            }
            else if (e.data is GetRemoteAdaptorMetricsRequest)
            {
                // With a subscriber, the request object is handed over so it can reply with real
                // metrics later; only the no-subscriber path sends a response here, with
                // statusCode 1.
                GetRemoteAdaptorMetricsRequest metricsReq = (GetRemoteAdaptorMetricsRequest)e.data;
                GetRemoteAdaptorMetricsResponse metricsResp = new GetRemoteAdaptorMetricsResponse();

                if (metricsReq.connectionId < 0)
                {
                    LogWarn("m_eventMgr_OnMediaEvent:GetRemoteAdaptorMetricsRequest received from Signaling Component without a Valid Connection Id");
                }

                if (this.MediaMetricsRequested != null)
                    this.MediaMetricsRequested(metricsReq);
                else
                {
                    metricsResp.reason = "Failed to request statistics, as no one was registered for this event.";
                    metricsResp.statusCode = 1;

                    m_eventMgr.SendResponse(metricsResp, metricsReq);
                }
            }
        }

        /// <summary>
        /// Handles configuration traffic: update notifications, and the responses to the set and
        /// get settings requests sent by the wrapper methods below.
        /// </summary>
        private void m_eventMgr_OnConfigurationEvent(object sender, XMLEventArgs e)
        {
            if (e.data is ConfigurationUpdatedEvent)
            {
                //Determine which type of configuration data has been updated and
                //notify those having an interest in it
                ConfigurationUpdatedEvent configEvent = e.data as ConfigurationUpdatedEvent;
                // Only the exact, case-sensitive type strings "NetworkInfo", "Media", "All" and
                // "Video" raise SigConfigUpdated. For example, "Video" is forwarded while "video"
                // or any other type is ignored.
                if ((configEvent.type == "NetworkInfo" || configEvent.type == "Media" || configEvent.type == "All" || configEvent.type == "Video") &&
                    null != SigConfigUpdated)
                {
                    SigConfigUpdated(configEvent.type);
                }
            }
            else if (e.data is SetSettingsResponse)
            {
                LogDebug("m_eventMgr_OnConfigurationEvent: Received SetSettingsResponse");
                if (e.data is SetSettingsResponse)
                {
                    SetSettingsResponse resp = e.data as SetSettingsResponse;
                    // Per-setting failures are logged only when the overall statusCode is 0 and
                    // failureInfo is present, one error line per entry with its error code and
                    // name.
                    if (0 == resp.statusCode && null != resp.failureInfo)
                    {
                        for ( int i = 0; i < resp.failureInfo.Length; ++i )
                        {
                            LogError("Unable to set: ["+resp.failureInfo[i].error.ToString()+"] "+resp.failureInfo[i].name );
                        }
                    }
                }
            }
            else if ( e.data is GetSettingsResponse )
            {
                LogDebug("m_eventMgr_OnConfigurationEvent: Received GetSettingsResponse");
                GetSettingsResponse resp = e.data as GetSettingsResponse;
                // SigSettingsReceived fires only on statusCode 0, passing resp.data unchanged.
                if ( resp.statusCode == 0 )
                {
                    LogDebug("m_eventMgr_OnConfigurationEvent: Successful Response to GetSettingsResponse");
                    if (SigSettingsReceived != null)
                        SigSettingsReceived(resp.data);
                }
                // Failure entries are checked separately from the status, so a successful response
                // can still log the names of settings that could not be retrieved.
                if ( resp.failureInfo != null && resp.failureInfo.Length > 0 )
                {
                    LogError("m_eventMgr_OnConfigurationEvent: GetSettingsResponse failed retrieve:");
                    for (int i = 0; i < resp.failureInfo.Length; ++i)
                    {
                        LogError("\t "+resp.failureInfo[i].name);
                    }

                    LogError("m_eventMgr_OnConfigurationEvent: GetSettingsResponse failed retrieve settings");
                }
            }
        }

        /// <summary>
        /// Handles the answer to RegisterLogger and the core's requests to change logger settings.
        /// </summary>
        private void m_eventMgr_OnLoggerEvent(object sender, XMLEventArgs e)
        {
            if (e.data is RegisterLoggerResponse)
            {
                RegisterLoggerResponse resp = (RegisterLoggerResponse)e.data;
                if ( resp.statusCode == 0 )
                {
                    LogDebug("Successfully Registered AVC Logger with Spark Core");
                }
                else
                {
                    LogError("Failed to Register AVC Logger with Spark Core Reasone:{0}", resp.reason);
                }
            }
            else if (e.data is SetLoggerComponentSettingsRequest)
            {
                LogDebug("m_eventMgr_OnConfigurationEvent: Received SetLoggerComponentSettingsRequest");
                SetLoggerComponentSettingsRequest req = (SetLoggerComponentSettingsRequest)e.data;
                SetLoggerComponentSettingsResponse resp = new SetLoggerComponentSettingsResponse();

                // Starts at 1 so the response reports failure unless a subscriber runs to
                // completion. An exception from the subscriber is logged and the failure response
                // is still sent.
                resp.statusCode = 1;

                try
                {
                    if (OnSetLoggerComponentSettingsRequest != null)
                    {
                        OnSetLoggerComponentSettingsRequest(req);
                        resp.statusCode = 0;
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }

                this.SendResponse(resp, req);
            }
        }

        private void m_eventMgr_OnSettingsEvent(object sender, XMLEventArgs args)
        {
            LogDebug("m_eventMgr_OnSettingsEvent is not implemented.");
        }

        private void m_eventMgr_OnSessionActiveEvent(object sender, SessionActiveEventArgs args)
        {
            LogDebug("m_eventMgr_OnSessionActiveEvent is not implemented.");
        }

        private void m_eventMgr_OnReflectedRequestEvent(object sender, ReflectedRequestEventArgs args)
        {
            LogDebug("m_eventMgr_OnReflectedRequestEvent is not implemented.");
        }

        /// <summary>
        /// Handles registration and shutdown replies; a null payload is ignored before any type
        /// test.
        /// </summary>
        private void m_eventMgr_OnLoginEvent(object sender, XMLEventArgs e)
        {
            if (e.data == null)
            {
                return;
            }

            if (e.data is RegisterApplicationResponse)
            {
                RegisterApplicationResponse registerApplicationResponse = (RegisterApplicationResponse)e.data;

                // Any non-zero status ends the handler without fetching settings or raising
                // SignalingChannelEstablished; 5006 returns explicitly and other codes fall
                // through to the end.
                if (registerApplicationResponse.statusCode != 0)
                {
                    if (registerApplicationResponse.statusCode == 5006)
                    {
                        return;
                    }
                }
                else
                {
                    // Asks the shared VideoControl options for the names grouped under "All". The
                    // GetSettingsRequest goes out before SignalingChannelEstablished, and its
                    // reply arrives later through m_eventMgr_OnConfigurationEvent.
                    string[] paramNames = VELNOLIA.Core.VideoControl.Instance.Options.GetSparkConfigurationNames("All");

                    if (paramNames != null)
                        SendGetSettingsRequest(paramNames);

                    if (this.SignalingChannelEstablished != null)
                        SignalingChannelEstablished();
                }
            }
            else if (e.data is ShutdownResponse)
            {
                ShutdownResponse shutdownResponse = (ShutdownResponse)e.data;

                // Only a successful shutdown disconnects, which also clears m_ServerAddress.
                if (shutdownResponse.statusCode == 0)
                {
                    // disconnect from signaling so listen thread can terminate
                    Disconnect();
                    LogNotice("Application exited");
                }
            }
        }

        private void m_eventMgr_OnFeatureEvent(object sender, XMLEventArgs e)
        {
            LogDebug("m_eventMgr_OnFeatureEvent is not implemented.");
        }

        private void m_eventMgr_OnFeatureChangedEvent(object sender, FeatureChangedEventArgs args)
        {
            LogDebug("m_eventMgr_OnFeatureChangedEvent is not implemented.");

        }

        private void m_eventMgr_OnProfileEvent(object sender, XMLEventArgs args)
        {
            LogDebug("m_eventMgr_OnProfileEvent is not implemented.");
        }

        private void m_eventMgr_OnSessionEvent(object sender, XMLEventArgs e)
        {
            LogDebug("m_eventMgr_OnSessionEvent is not implemented.");

        }

        #endregion

        #region SigEventManager Wrapper Methods

        /// <summary>
        /// Reports the manager's state, which Connect also reads to choose between reusing,
        /// replacing or opening a connection.
        /// </summary>
        public SignalingEntityState.TYPE GetSignalingState()
        {
            return( m_eventMgr.SignalingState );
        }

        /// <summary>
        /// A null server only logs a warning. Connecting to the same endpoint while REGISTERED does
        /// not reconnect; it just raises SignalingChannelEstablished again. Any other case first
        /// disconnects if the state is not IDLE, then stores the new address and connects. For
        /// example, if the state is REGISTERED to A, Connect(B) disconnects, stores B and connects,
        /// while Connect(A) only raises the event.
        /// </summary>
        public void Connect(IPEndPoint server)
        {
            if (server!=null)
            {
    			// IPEndPoint.Equals compares both address and port, so the same host on another
    			// port takes the reconnect path.
    			if (server.Equals(m_ServerAddress) &&
                    m_eventMgr.SignalingState == SignalingEntityState.TYPE.REGISTERED)
				{
                    LogDebug("Already connected and registerd to " + m_ServerAddress.Address.ToString());
                    
                    //Inform our application that we are ready!
                    if( null != SignalingChannelEstablished )
                        SignalingChannelEstablished();
                    
				}
				else
				{
                    //Close and create new connection if no connection or if the connection address has changed
                    if (m_eventMgr.SignalingState != SignalingEntityState.TYPE.IDLE)
                    {
						LogDebug("Connection already established - closing down ");
						// Disconnect also sets m_ServerAddress to null, and the next line then
						// stores the new server.
						Disconnect();
                    }

                    m_ServerAddress = server;
					LogDebug("Connecting to " + m_ServerAddress.Address.ToString());
					m_eventMgr.Connect(server);
				}
            }
            else
            {
                LogWarn("Connect() Unable to connect - no server address");
            }

        }

        /// <summary>
        /// Called automatically when the manager reports its connections are created. The reply is
        /// handled in m_eventMgr_OnLoginEvent, and a status of 0 there is what completes channel
        /// setup.
        /// </summary>
        public void RegisterApplication()
        {
            RegisterApplicationRequest registerApplicationRequest = new RegisterApplicationRequest();

            registerApplicationRequest.clientId = 0;
            // The request ID comes from the manager so the reply can be matched to this request;
            // clientId is fixed at 0.
            registerApplicationRequest.requestId = m_eventMgr.GetNextRequestId();

            // Each option is set together with its matching Specified flag; all four flags and
            // values are true.
            registerApplicationRequest.isPrimaryApplicationSpecified = true;
            registerApplicationRequest.isPrimaryApplication = true;

            registerApplicationRequest.supportsMediaReflectionSpecified = true;
            registerApplicationRequest.supportsMediaReflection = true;

            registerApplicationRequest.supportsConfigurationReflectionSpecified = true;
            registerApplicationRequest.supportsConfigurationReflection = true;

            registerApplicationRequest.supportsLoggingReflectionSpecified = true;
            registerApplicationRequest.supportsLoggingReflection = true;

            m_eventMgr.SendRequest(registerApplicationRequest);
        }

        /// <summary>
        /// Clears the address before telling the manager, so a following Connect to the same
        /// endpoint never takes the already-connected shortcut.
        /// </summary>
        public void Disconnect()
        {
            m_ServerAddress = null;
            m_eventMgr.Disconnect();
        }

        public IPEndPoint GetSignalingAddress()
        {
            return m_eventMgr.GetSignalingAddress();
        }

        /// <summary>
        /// Unlike RegisterApplication, these wrappers do not set request IDs themselves and pass
        /// objects to the manager as given.
        /// </summary>
        public void SendRequest(BaseRequest request)
        {
            m_eventMgr.SendRequest(request);
        }

        public void SendResponse(BaseResponse response, BaseRequest request)
        {
            m_eventMgr.SendResponse(response, request);
        }

        /// <summary>
        /// Announces this component's logger to the core under the name "AVC::Core", listing every
        /// available and selected category by its ToString name. The reply is handled in
        /// m_eventMgr_OnLoggerEvent.
        /// </summary>
        public void RegisterLogger()
        {
            RegisterLoggerRequest registerLoggerRequest = new RegisterLoggerRequest();

            registerLoggerRequest.loggerSettings = new LoggerSettings();

            registerLoggerRequest.loggerSettings.componentName = "AVC::Core";

            registerLoggerRequest.loggerSettings.availableLogCategories = new string[Logger<VELNOLIA.Core.etAVCLogCat>.AvailableLogCategories.Count];
            for (int i = 0; i < Logger<VELNOLIA.Core.etAVCLogCat>.AvailableLogCategories.Count; i++)
            {
                registerLoggerRequest.loggerSettings.availableLogCategories[i] = Logger<VELNOLIA.Core.etAVCLogCat>.AvailableLogCategories[i].ToString();
            }

            registerLoggerRequest.loggerSettings.selectedLogCategories = new string[Logger<VELNOLIA.Core.etAVCLogCat>.SelectedLogCategories.Count];
            for (int i = 0; i < Logger<VELNOLIA.Core.etAVCLogCat>.SelectedLogCategories.Count; i++)
            {
                registerLoggerRequest.loggerSettings.selectedLogCategories[i] = Logger<VELNOLIA.Core.etAVCLogCat>.SelectedLogCategories[i].ToString();
            }

            // The log level is mapped by name: the current level's ToString is parsed into
            // LogLevel.TYPE, and Enum.Parse throws ArgumentException if that name does not exist
            // in the target enum.
            registerLoggerRequest.loggerSettings.selectedLogLevel =
                (VELNOLIA.XML.LogLevel.TYPE)
                System.Enum.Parse(typeof(VELNOLIA.XML.LogLevel.TYPE), Logger<VELNOLIA.Core.etAVCLogCat>.LogFileInstance.LogLevel.ToString());
            
            SendRequest(registerLoggerRequest);
        }

        /// <summary>
        /// Builds one MediaFormat per profile in list order and always returns true, since the send
        /// result is not checked. The reply reaches m_eventMgr_OnMediaEvent, which raises
        /// MediaRegisteredEvent if VIDEO is listed.
        /// </summary>
        public bool RegisterMediaCapabilities(List<MediaProfile> mediaProfiles)
        {
            RegisterMediaCapabilitiesRequest registrationRequest = new RegisterMediaCapabilitiesRequest();

            registrationRequest.multiStreamPayload = false;
            registrationRequest.prompting = false;
            registrationRequest.forceAll = false;

            registrationRequest.mediaFormats = new MediaFormat[mediaProfiles.Count];

            for (int i = 0; i < mediaProfiles.Count; i++)
            {
                registrationRequest.mediaFormats[i] = mediaProfiles[i].Format;
            }

            m_eventMgr.SendRequest(registrationRequest);

            return true;
        }
        
        /// <summary>
        /// Sends the same per-profile formats as a SetMediaCapabilitiesRequest with prompting off,
        /// and always returns true.
        /// </summary>
        public bool SetMediaCapabilities(List<MediaProfile> mediaProfiles)
        {

            MediaFormat[] mediaFormats = new MediaFormat[mediaProfiles.Count];

            for (int i = 0; i < mediaProfiles.Count; i++)
                mediaFormats[i] = mediaProfiles[i].Format;


            SetMediaCapabilitiesRequest setReq = new SetMediaCapabilitiesRequest();

            setReq.prompting = false;
            setReq.mediaFormats = mediaFormats;

            m_eventMgr.SendRequest(setReq);

            return true;
        }

        /// <summary>UI driven request.  No connection Ids are specified by the UI.  The pass through fields
        /// client and requestId are set to -1 before the request is sent.</summary>
        public void UIMediaActionRequest(SessionMediaActionRequest uiRequest)
        {
            SessionMediaActionRequest request = uiRequest;

            // A missing connection ID only warns; the request is still sent with the IDs the UI
            // supplied.
            if(request.connectionId < 0 )
            {
                LogWarn("UIMediaActionRequest: ConnectionId not specified by UI ");
            }

            request.clientId = -1;
            request.requestId = -1;

            this.SendRequest(request);
        }

        public void SendMuteMediaRequest()
        {
            // Both mute helpers set videoSpecified and video to true, which is the combination the
            // incoming mute branch above requires.
            MuteMediaRequest muteReq = new MuteMediaRequest();

            muteReq.videoSpecified = true;
            muteReq.video = true;

            SendRequest(muteReq);
        }

        public void SendUnMuteMediaRequest()
        {
            UnMuteMediaRequest unMuteReq = new UnMuteMediaRequest();

            unMuteReq.videoSpecified = true;
            unMuteReq.video = true;

            SendRequest(unMuteReq);
        }

        public void SendRequestVideoFastUpdate(int nConnectionId, int nSessionId)
        {
            SendVideoFastUpdateRequest fastUpdateRequest = new SendVideoFastUpdateRequest();

            // Negative IDs mean no active session and only trigger a warning; the request is still
            // sent with those values. The reply arrives as SendVideoFastUpdateResponse in
            // m_eventMgr_OnMediaEvent.
            if (nConnectionId < 0 || nSessionId < 0)
            {
                LogWarn("SendRequestVideoFastUpdate: Request when no session is active!!");
            }

            fastUpdateRequest.connectionId = nConnectionId;
            fastUpdateRequest.sessionId = nSessionId;

            m_eventMgr.SendRequest(fastUpdateRequest);
        }

        /// <summary>
        /// The reply is a GetSettingsResponse, which raises SigSettingsReceived on statusCode 0.
        /// </summary>
        public void SendGetSettingsRequest(string[] settingNames)
        {
            GetSettingsRequest getSettingsRequest = new GetSettingsRequest();
            getSettingsRequest.data = settingNames;
            m_eventMgr.SendRequest(getSettingsRequest);
        }

        /// <summary>
        /// The reply is a SetSettingsResponse; per-setting failures are only logged.
        /// </summary>
        public void SendSetSettingsRequest(Parameter[] newSettings)
        {
            SetSettingsRequest setSettingsRequest = new SetSettingsRequest();

            setSettingsRequest.data = newSettings;

            m_eventMgr.SendRequest(setSettingsRequest);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Created once in the constructor and never replaced, so every handler subscription and
        /// every send uses the same instance.
        /// </summary>
        private SigEventManager m_eventMgr;

        /// <summary>
        /// Set only in Connect and cleared only in Disconnect. While set and the state is
        /// REGISTERED, a Connect to an equal endpoint is not repeated.
        /// </summary>
        private IPEndPoint m_ServerAddress;

        #endregion
    }
}

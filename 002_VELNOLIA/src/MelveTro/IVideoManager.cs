/*
 * Specifies how a client drives the AVC video component. The client hands it the near and far
 * windows and connects over an IPEndPoint. It then sends requests for calls, options,
 * capabilities, statistics, the camera and profile masks. Most request methods return void, and
 * the events declared near the end use the delegates from MelveTro.AVCInterface. A few members
 * answer synchronously instead, such as Connect, AcquireCamera, StartAVC, IsAVCRunning and the
 * state properties.
 */
using VELNOLIA.Core;
using VELNOLIA.Dratavia;
using VELNOLIA.XML;
using System.Collections.Generic;
using System.Net;
using MelveTro.AVCInterface;

namespace MelveTro
{
    public interface IVideoManager
    {
        /// <summary>
        /// Takes the local and remote windows as a pair, in the same near-then-far order that
        /// UpdateVideoWindowPosition uses.
        /// </summary>
        void Initialize( VideoWindow localWindow, VideoWindow remoteWindow );
        bool Connect( IPEndPoint server );

        void Disconnect( );
        void RequestUIControl( bool bForce );

        // Calls
        void ShutdownAVCRequest( bool bRestart, bool bForceShutdown );

        /// <summary>
        /// Each call request is keyed by both a connection id and a conference id, while
        /// MuteStateChangedEvent reports a connection id with a session id.
        /// </summary>
        void StartVideoRequest( int nConnectionId, int nConferenceId );
        void MuteVideoRequest( int nConnectionId, int nConferenceId );
        void UnMuteVideoRequest( int nConnectionId, int nConferenceId );
        void StopVideoRequest( int nConnectionId, int nConferenceId );

        // Session
        void ModifyBitRate( uint nBitRate );
        void ModifyFrameRate( uint nFrameRate );

        // Window Data
        void UpdateVideoWindowPosition(VideoWindow near, VideoWindow far);
        void GetNativeWindowSize();
        List<MediaFormat> FullRxCapabilities { get; }

        // AVC Status
        void RequestAVCStatus( );
        void GetCurrentStats( bool bRx, bool bTx );

        VideoSessionInfo CurSessionInfo { get; }

        // Request codecs
        void RequestMediaCapabilities( );

        // Options
        void RetrieveOptions( );
        void SaveOptions( );
        void SetAVCLoggingOptions( );
        AVCClientVideoConfiguration Options { get; }
        DrataviaProfileManager VideoProfileMgr { get; }

        void ReleaseCamera( );
        bool AcquireCamera( );

        void ResetLogFile( LOG_TYPES type );

        bool IsAVCRunning( );

        bool StartAVC( );
        void RegisterApplication( );

        // VideoManager events
        event OptionsChangedEvent OptionsChanged;
        event StatisticsChangedEvent NewStatisticsEvent;
        event StatisticsChangedEvent FinalStatisticsEvent;
        event AVCStatusUpdate AVCStatusEvent;
        event VideoSessionChangedEvent VideoSessionInfoChanged;
        event DrataviaProfileMaskUpdate DrataviaProfileMaskEvent;
        event SystemStateChangedEvent SystemStateChanged;
        event AVCConnectionChangedEvent AVCConnectionStateChanged;
        event MuteStateChangedEvent MuteStateChanged;     // outgoing
        event MuteStateChangedEvent RemoteMuteStateChanged; // remote side
        event StatusNotificationEvent AVCStatusNotification;
        event WindowSizeEvent NativeWindowSizeChanged;
        event WindowSizeEvent AspectRatioChanged;
        event CameraChangedEvent CameraStateChanged;

        bool IsVideoInitialized { get; }

        void ReleaseResources();

        /// <summary>
        /// Transmit mask first, then receive; DrataviaProfileMaskUpdate carries the same order
        /// followed by the two default masks.
        /// </summary>
        void SetDrataviaProfileMask( uint nTxProfile, uint nRxProfile );
        void GetDrataviaProfileMask( );

        /// <summary>
        /// Takes the formats as an array, while FullRxCapabilities exposes formats as a List.
        /// </summary>
        void MakeSetMediaCapsRequest( MediaFormat[] formats );
        bool IsLocalVideoMuted();

        // Only used for video manager testing
        void RunUnitTest( int nTestNum );

        void PerformVideoLibraryAction( VideoLibraryAction.TYPE action );

        void SendFastVideoUpdate( );
        void PerformFastVideoUpdate();

        void RegisterFinalStatistics();
        void UnRegisterFinalStatistics();

        void DialString( string sNumber );

        void Hangup( );
    }
}

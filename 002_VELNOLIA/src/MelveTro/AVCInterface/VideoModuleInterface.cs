/*
 * Defines selector enums and the event delegate signatures used to report status, options,
 * statistics, session, profile-mask, mute, connection, system-state, camera and window-size
 * changes. Every delegate returns void, so subscribers receive data but send nothing back to the
 * raiser.
 */
using VELNOLIA.Core;
using VELNOLIA.XML;

namespace MelveTro.AVCInterface
{
    public enum LOG_TYPES
    {
        NONE = 0,
        CLIENT = 1,
        AVC = 2,
        SPARK = 3,
        ALL = 4
    }

    public enum OPTION_TYPES
    {
        CLIENT_VIDEO_OPTIONS = 0,
        SPARK_VIDEO_OPTIONS = 1,
        ALL_VIDEO_OPTIONS = 2,
        RX_CAPABILITIES = 3
    }

    public delegate void AVCStatusUpdate( GetAVCStatusResponse status );

    public delegate void OptionsChangedEvent( OPTION_TYPES nOptionType );
    
    public delegate void StatisticsChangedEvent( string sCamera, VideoStatisticsType rxStats, VideoStatisticsType txStats );
    public delegate void VideoSessionChangedEvent( VideoSessionInfo info );
    /// <summary>
    /// The masks come in a fixed order: transmit, receive, then the transmit default and the
    /// receive default.
    /// </summary>
    public delegate void DrataviaProfileMaskUpdate( uint nTxMask, uint nRxMask, uint nTxDefaultMask, uint nRxDefaultMask );

    public delegate void MuteStateChangedEvent(int nConnectionId, int nSessionId, bool bIsMuted);

    public delegate void AVCConnectionChangedEvent(bool isConnected, bool isPrimaryUI);

    public delegate void SystemStateChangedEvent(VideoSystemState.TYPE bSystemState, string sMessage);

    public delegate void StatusNotificationEvent(string sStatus );

    public delegate void CameraChangedEvent(bool isActive, string sCameraName);

    public delegate void WindowSizeEvent(int nWidth, int nHeight);
}

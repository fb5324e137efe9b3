/*
 * Declares the callback signatures for video state. They cover mute changes per connection and
 * session, local or remote resolution, window size, camera selection, session video activity and
 * signaling idle reasons.
 */
using SparkManager;

namespace AVCInterface
{
    public delegate void MuteStateChangedEvent(int nConnectionId, int nSessionId, bool bIsAudioMuted, bool bIsVideoMuted);

    public delegate void VideoResolutionChangedEvent(int width, int height);

    public delegate void WindowSizeEvent(double width, double height);

    public delegate void CameraSelectionChangedEvent(bool isAcquireCameraMode, string selectedCamera);

    public delegate void SessionMediaVideoActivityChangedEvent(int nConnectionId, int nSessionId, bool bIsVideoActive, bool bIsVideoLocalMuted, bool bIsVideoRemoteMuted);

    public delegate void VideoSignalingIdleChangedEvent(int connectionId, VideoIdleReason.TYPE videoIdleReason);
}

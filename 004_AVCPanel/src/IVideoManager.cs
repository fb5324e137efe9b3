/*
 * Declares what the video view model needs from the video manager. It subscribes to seven events:
 * local and remote mute, local and remote video size, camera selection, session video activity and
 * signaling idle. It calls back only UpdateWindowSize, to pass the window's dimensions.
 */
namespace AVCPanel
{
    /// <summary>
    /// The video manager as the video view model uses it.
    /// </summary>
    public interface IVideoManager
    {
        event AVCInterface.MuteStateChangedEvent LocalMuteStateChanged;
        event AVCInterface.MuteStateChangedEvent RemoteMuteStateChanged;
        event AVCInterface.VideoResolutionChangedEvent LocalVideoSizeChanged;
        event AVCInterface.VideoResolutionChangedEvent RemoteVideoSizeChanged;
        event AVCInterface.CameraSelectionChangedEvent CameraSelectionStateChanged;
        event AVCInterface.SessionMediaVideoActivityChangedEvent SessionMediaVideoActivityChanged;
        event AVCInterface.VideoSignalingIdleChangedEvent VideoSignalingIdleChanged;

        void UpdateWindowSize(double width, double height);
    }
}

/*
 * View model for a video call panel that turns events from an IVideoManager into bindable
 * visibility, text and size properties. It also places the local picture-in-picture (PIP) window
 * over the remote video. The VideoManager setter attaches the event handlers, and
 * OnSessionMediaVideoActivityChanged switches between two layouts: a local-only layout that fills
 * the panel, or remote video with the local window as a PIP. Size, visibility, location and
 * mobility settings for the PIP are read from Configuration.Instance, and the placement and
 * visibility the panel picks are written back inside Begin/CommitTransaction pairs. Mouse commands
 * drag the PIP and are enabled only while video is active. Handlers that push sizes call
 * videoMgr.UpdateWindowSize, so VideoManager must be assigned before any event can arrive.
 */
namespace AVCPanel
{
    using System;
    using System.Windows;
    using AVCInterface;
    using AVCPanel.Info;
    using AVCPanel.ViewModel;
    using SparkManager;
    using System.Windows.Threading;
    using System.Windows.Input;

    /// <summary>
    /// Uses OnPropertyChanged from ViewModelBase to notify bindings. Most setters raise only when
    /// the value changes, and several also raise for computed properties that read the same field.
    /// </summary>
    public class VideoViewModel : ViewModelBase
    {
        #region Member Variables.

        /// <summary>
        /// Default user-facing strings. The constructor copies them into the public text
        /// properties, which can be overwritten after construction.
        /// </summary>
        private const string sNO_VIDEO_SIGNAL = "No video signal";
        private const string sNO_VIDEO_DETECTED = "No video detected";
        private const string sNO_PRIMARY_UI = "Please activate UI to display video";
        private const string sVIDEO_RESOURCES_WAIT = "Please wait for the video resources to start";
        /// <summary>
        /// Holds the same wording as sVIDEO_RESOURCES_WAIT and initialises
        /// VideoConnectionWaitingText.
        /// </summary>
        private const string sVIDEO_CONNECTION_WAIT = "Please wait for the video resources to start";
        private const string sVIDEO_CAMERA_ACQUIRE_WAIT = "Please wait for the video camera to be acquired";
        private const string sMUTED_TIP_TEXT = "Video Muted";
        private const string sCAM_DISCONNECTED_TIP_TEXT = "Camera Disconnected";

        private const int nUI_FONT_SIZE_LARGE = 21;
        private const int nUI_FONT_SIZE_SMALL = 10;

        // The constants we use in this file.
        private readonly string CAMERA_NONE = "NONE";
        private enum DEFAULT_WINDOW_VALUES
        {
            WINDOW_HEIGHT = 200,
            WINDOW_WIDTH = 200,
            WINDOW_OFFSET_TOP = 100,
            WINDOW_OFFSET_LEFT = 200,
            WINDOW_PIP_OFFSET = 15
        }

        /// <summary>
        /// Fallback returned by AspectRatio (4:3) when neither the source height nor the window
        /// height is greater than zero.
        /// </summary>
        private const double DEFAULT_ASPECT_RATIO = 1.33333333;
        /// <summary>
        /// Divisors that turn the container height into the PIP height in UpdatePIPSizing. For a
        /// 600-high container, large gives about 181.8, medium 150 and small 120.
        /// </summary>
        private const double PIP_LARGE_RATIO = 3.3;
        private const double PIP_MEDIUM_RATIO = 4.0;
        private const double PIP_SMALL_RATIO = 5.0;
        /// <summary>
        /// Gap in pixels kept between the PIP and the container edges by SetPIPLocation, the
        /// clamping in UpdatePIPLocationAfterMove and the NearSnapTo* methods.
        /// </summary>
        private const int nPIP_OFFSET = 10;

        /// <summary>
        /// Last remote frame size reported by OnRemoteVideoSizeChanged. While video is active it
        /// feeds AspectRatio and NativeVideoWindowSize.
        /// </summary>
        private double remoteSrcWidth = 176;
        private double remoteSrcHeight = 144;

        /// <summary>
        /// Last local frame size reported by OnLocalVideoSizeChanged. It sets the PIP
        /// width-to-height ratio and is the native size while video is inactive.
        /// </summary>
        private double localSrcWidth = 176;
        private double localSrcHeight = 144;

        /// <summary>
        /// Event source for every handler below; null until VideoManager is assigned.
        /// </summary>
        private IVideoManager videoMgr = null;

        /// <summary>
        /// Backing field for FarEndMuted, which also drives the remote text and video visibility
        /// pair.
        /// </summary>
        bool farEndMuted = false;
        /// <summary>
        /// Backing field for IsPIPVisible; it starts true, so the local window is visible before
        /// any call starts.
        /// </summary>
        private bool isLocalPIPVisible = true;

        /// <summary>
        /// Backing fields for ShowTextOnNearEnd and IsCameraConnected, both set together by
        /// OnCameraSelectionChanged.
        /// </summary>
        private bool showTextOnNearEnd = false;
        private bool isCameraConnected = false;

        /// <summary>
        /// Backing field for FullScreen, which is only stored and announced here.
        /// </summary>
        private bool fullScreen = false;
        /// <summary>
        /// Only the AspectRatio setter writes this; the getter computes its result from source or
        /// window sizes and never reads it.
        /// </summary>
        private double aspectRatio = 0;

        /// <summary>
        /// Rendered size of the whole container. SetPIPLocation and NearPanelLocation use it as the
        /// bounds for corners and halves.
        /// </summary>
        private double windowActualHeight;
        private double windowActualWidth;

        private Visibility remoteWindowVisibility = Visibility.Visible;
        /// <summary>
        /// Requested remote size; NaN lets WPF size the element automatically.
        /// </summary>
        private double remoteWindowHeight;
        private double remoteWindowWidth;
        /// <summary>
        /// Rendered remote size, used as the clamping area when a movable PIP is dropped.
        /// </summary>
        private double remoteWindowActualHeight;
        private double remoteWindowActualWidth;
        /// <summary>
        /// Requested local size. NaN fills the panel; numbers come from UpdatePIPSizing while the
        /// window is a PIP.
        /// </summary>
        private double localWindowHeight;
        private double localWindowWidth;
        /// <summary>
        /// Rendered local size, read only by the NearSnapTo* helpers.
        /// </summary>
        private double localWindowActualHeight;
        private double localWindowActualWidth;
        /// <summary>
        /// With Left/Top alignment, Left and Top of this margin are the PIP position inside the
        /// container.
        /// </summary>
        private Thickness localWindowMargin = new Thickness();
        private HorizontalAlignment localWindowHorizontalAlign;
        private VerticalAlignment localWindowVerticalAlign;

        /// <summary>
        /// Each video/text visibility pair is kept mutually exclusive by the FarEndMuted and
        /// ShowTextOnNearEnd setters.
        /// </summary>
        private Visibility localVideoVisibility = Visibility.Visible;
        private Visibility remoteVideoVisibility = Visibility.Visible;
        private Visibility localVideoTextVisibility = Visibility.Collapsed;
        private Visibility remoteVideoTextVisibility = Visibility.Collapsed;

        /// <summary>
        /// Starting at "" instead of null lets the setters call Equals on the field without a null
        /// check.
        /// </summary>
        private string localVideoText = "";
        private string remoteVideoText = "";
        private string callAppearanceMuteTipText = "";

        /// <summary>
        /// Backing fields for IsVideoActive and IsLocalVideoMuted, which several computed
        /// Visibility properties read directly.
        /// </summary>
        private bool isVideoActive = false;
        private bool isLocalVideoMuted = false;

        /// <summary>
        /// Drag state: true from a valid mouse down until the next mouse up.
        /// </summary>
        private bool localPanel_dragStarted = false;
        /// <summary>
        /// Pointer position at mouse down, in the coordinates of the WinForms mouse arguments.
        /// </summary>
        private System.Drawing.Point localPanel_ClickPoint = new System.Drawing.Point();
        /// <summary>
        /// PIP margin at mouse down; PIPMouseUp compares against it to decide whether the drop
        /// needs re-placing.
        /// </summary>
        private System.Drawing.Point localPanel_ClickCoords = new System.Drawing.Point();

        #endregion

        #region ICommands
        /// <summary>
        /// Bound by the view. AcquireCamera is enabled by IsAcquireCameraButtonVisible, and every
        /// other command by IsPIPMovable.
        /// </summary>
        public ICommand AcquireCameraCommand { get; set; }
        public ICommand RemoteWindowDblClickCommand { get; set; }
        public ICommand PIPMouseDownCommand { get; set; }
        public ICommand PIPMouseMoveCommand { get; set; }
        public ICommand PIPMouseUpCommand { get; set; }
        public ICommand PIPMouseDblClickCommand { get; set; }
        #endregion

        /// <summary>
        /// Fills the default texts, builds the commands and starts in the local-only layout: remote
        /// collapsed, local stretched with automatic size and zero margin.
        /// </summary>
        public VideoViewModel()
        {
            CameraNotSelectedText = VideoViewModel.sNO_VIDEO_DETECTED;
            FarEndMuteText = VideoViewModel.sNO_VIDEO_SIGNAL;
            VideoResourceWaitingText = VideoViewModel.sVIDEO_RESOURCES_WAIT;
            VideoConnectionWaitingText = VideoViewModel.sVIDEO_CONNECTION_WAIT;
            VideoCameraAcquiringText = VideoViewModel.sVIDEO_CAMERA_ACQUIRE_WAIT;
            VideoPrimaryUIText = VideoViewModel.sNO_PRIMARY_UI;
            MutedTipText = VideoViewModel.sMUTED_TIP_TEXT;
            CameraDisconnectedTipText = VideoViewModel.sCAM_DISCONNECTED_TIP_TEXT;
            CameraNotSelectedTextTipText = VideoViewModel.sCAM_DISCONNECTED_TIP_TEXT;

            // Each RelayCommand takes a predicate that decides whether it can run, then the action
            // to run.
            AcquireCameraCommand = new RelayCommand(IsAcquireCameraButtonVisible, AcquireCamera);
            PIPMouseDownCommand = new RelayCommand(IsPIPMovable, PIPMouseDown);
            PIPMouseMoveCommand = new RelayCommand(IsPIPMovable, PIPMouseMove);
            PIPMouseUpCommand = new RelayCommand(IsPIPMovable, PIPMouseUp);
            PIPMouseDblClickCommand = new RelayCommand(IsPIPMovable, PIPMouseDblClick);
            RemoteWindowDblClickCommand = new RelayCommand(IsPIPMovable, RemoteWindowDblClick);

            // Set up the remote video window role properties.
            this.RemoteWindowVisibility = Visibility.Collapsed;
            // Setting NaN as a WPF Width or Height means automatic size.
            this.RemoteWindowWidth = Double.NaN;
            this.RemoteWindowHeight = Double.NaN;

            // Set up the local video window role properties.
            this.IsPIPVisible = true;
            this.LocalWindowWidth = Double.NaN; // show it - because it's the only window (i.e. remote not active yet)
            this.LocalWindowHeight = Double.NaN;
            this.LocalWindowMargin = new Thickness(0, 0, 0, 0);
            this.LocalWindowHorizontalAlign = HorizontalAlignment.Stretch;
            this.LocalWindowVerticalAlign = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// Detaches the same seven handlers the VideoManager setter attaches, and only when a
        /// manager was ever assigned.
        /// </summary>
        ~VideoViewModel()
        {
            if (null != this.videoMgr)
            {
                this.videoMgr.LocalMuteStateChanged -= this.OnLocalMuteStateChanged;
                this.videoMgr.RemoteMuteStateChanged -= this.OnRemoteMuteStateChanged;
                this.videoMgr.SessionMediaVideoActivityChanged -= this.OnSessionMediaVideoActivityChanged;
                this.videoMgr.VideoSignalingIdleChanged -= this.OnVideoSignalingIdleChanged;
                this.videoMgr.CameraSelectionStateChanged -= this.OnCameraSelectionChanged;
                this.videoMgr.RemoteVideoSizeChanged -= this.OnRemoteVideoSizeChanged;
                this.videoMgr.LocalVideoSizeChanged -= this.OnLocalVideoSizeChanged;
            }
        }


        /// <summary>
        /// Sizes the PIP from the container height and the configured PIP size, and only while
        /// video is active, since otherwise the local window fills the panel. Example: height 600
        /// with medium size gives 150, and a 176x144 local source gives a width of about 183.3.
        /// </summary>
        public void UpdatePIPSizing(double width, double height)
        {
            if (IsVideoActive)
            {
                // Any value other than large or medium, including unknown ones, uses the small
                // ratio.
                PIPWindowSize size = Configuration.Instance.VideoPIPWindowSize;

                // The starting value is replaced by every branch of the switch.
                double localHeight = this.localSrcHeight;
                switch (size)
                {
                    case PIPWindowSize.PIP_SIZE_LARGE:
                        localHeight = height / PIP_LARGE_RATIO;
                        break;
                    case PIPWindowSize.PIP_SIZE_MEDIUM:
                        localHeight = height / PIP_MEDIUM_RATIO;
                        break;
                    case PIPWindowSize.PIP_SIZE_SMALL:
                    default:
                        localHeight = height / PIP_SMALL_RATIO;
                        break;
                }

                this.LocalWindowHeight = localHeight;
                // The width follows the local source ratio, so the PIP keeps the camera's shape.
                this.LocalWindowWidth = this.LocalWindowHeight * (this.localSrcWidth/this.localSrcHeight);
            }
        }
        /// <summary>
        /// Gets or sets the video manager.
        /// </summary>
        /// <value>
        /// The video manager.
        /// </value>
        public IVideoManager VideoManager
        {
            get
            {
                return this.videoMgr;
            }

            // Detaches from the previous manager before attaching to the new one. This stops the
            // old manager's events reaching this view model and stops a reassignment of the same
            // manager from subscribing twice. The new value must not be null, because handlers are
            // attached to it without a check.
            set
            {
                if (null != this.videoMgr)
                {
                    this.videoMgr.LocalMuteStateChanged -= this.OnLocalMuteStateChanged;
                    this.videoMgr.RemoteMuteStateChanged -= this.OnRemoteMuteStateChanged;
                    this.videoMgr.SessionMediaVideoActivityChanged -= this.OnSessionMediaVideoActivityChanged;
                    this.videoMgr.VideoSignalingIdleChanged -= this.OnVideoSignalingIdleChanged;
                    this.videoMgr.CameraSelectionStateChanged -= this.OnCameraSelectionChanged;
                    this.videoMgr.RemoteVideoSizeChanged -= this.OnRemoteVideoSizeChanged;
                    this.videoMgr.LocalVideoSizeChanged -= this.OnLocalVideoSizeChanged;
                }

                this.videoMgr = value;

                this.videoMgr.LocalMuteStateChanged += this.OnLocalMuteStateChanged;
                this.videoMgr.RemoteMuteStateChanged += this.OnRemoteMuteStateChanged;
                this.videoMgr.SessionMediaVideoActivityChanged += this.OnSessionMediaVideoActivityChanged;
                this.videoMgr.VideoSignalingIdleChanged += this.OnVideoSignalingIdleChanged;
                this.videoMgr.CameraSelectionStateChanged += this.OnCameraSelectionChanged;
                this.videoMgr.RemoteVideoSizeChanged += this.OnRemoteVideoSizeChanged;
                this.videoMgr.LocalVideoSizeChanged += this.OnLocalVideoSizeChanged;
            }
        }

        /// <summary>
        /// Always stores the remote size. It pushes the size to the native window only while video
        /// is active, when the remote stream is the main picture.
        /// </summary>
        private void OnRemoteVideoSizeChanged(int width, int height)
        {
            this.remoteSrcWidth = width;
            this.remoteSrcHeight = height;

            if (IsVideoActive)
            {
                this.videoMgr.UpdateWindowSize(width, height);
            }
        }

        /// <summary>
        /// Mirror of the remote handler: the local size is pushed only while video is inactive,
        /// when the local picture fills the panel.
        /// </summary>
        private void OnLocalVideoSizeChanged(int width, int height)
        {
            this.localSrcWidth = width;
            this.localSrcHeight = height;

            if (!IsVideoActive)
            {
                this.videoMgr.UpdateWindowSize(width, height);
            }
        }

        /// <summary>
        /// Called when [local video mute state].
        /// </summary>
        /// <param name="nConnectionId">The n connection id.</param>
        /// <param name="nSessionId">The n session id.</param>
        /// <param name="bIsAudioMuted">if set to <c>true</c> [b is audio muted].</param>
        /// <param name="bIsVideoMuted">if set to <c>true</c> [b is video muted].</param>
        private void OnLocalMuteStateChanged(int nConnectionId, int nSessionId, bool bIsAudioMuted, bool bIsVideoMuted)
        {
            // Only the video flag is used; the audio mute and the ids are ignored.
            this.IsLocalVideoMuted = bIsVideoMuted;
        }

        /// <summary>
        /// Called when [remote video mute state].
        /// </summary>
        /// <param name="nConnectionId">The n connection id.</param>
        /// <param name="nSessionId">The n session id.</param>
        /// <param name="bIsAudioMuted">if set to <c>true</c> [b is audio muted].</param>
        /// <param name="bIsVideoMuted">if set to <c>true</c> [b is video muted].</param>
        private void OnRemoteMuteStateChanged(int nConnectionId, int nSessionId, bool bIsAudioMuted, bool bIsVideoMuted)
        {
            // Assigning FarEndMuted updates the remote text and video visibility through its
            // setter.
            this.FarEndMuted = bIsVideoMuted;
        }

        /// <summary>
        /// Called when [session media video activity changed].
        /// </summary>
        /// <param name="nConnectionId">The n connection id.</param>
        /// <param name="nSessionId">The n session id.</param>
        /// <param name="bIsVideoActive">if set to <c>true</c> [b is video active].</param>
        /// <param name="bIsVideoLocalMuted">if set to <c>true</c> [b is video local muted].</param>
        /// <param name="bIsVideoRemoteMuted">if set to <c>true</c> [b is video remote muted].</param>
        private void OnSessionMediaVideoActivityChanged(int nConnectionId, int nSessionId, bool bIsVideoActive, bool bIsVideoLocalMuted, bool bIsVideoRemoteMuted)
        {
            // Get the application dispatcher
            Dispatcher dispatcher = Application.Current.Dispatcher;

            // Events can arrive on another thread. The call is repeated synchronously on the UI
            // dispatcher with the same arguments, then returns, so the body below runs only on the
            // UI thread.
            if (!dispatcher.CheckAccess())
            {
                dispatcher.Invoke(DispatcherPriority.Normal, new SessionMediaVideoActivityChangedEvent(OnSessionMediaVideoActivityChanged), nConnectionId, nSessionId, bIsVideoActive, bIsVideoLocalMuted, bIsVideoRemoteMuted);
                return;
            }

            // Activity is set first, because the layout branch below and LocalWindowVisibility
            // read IsVideoActive.
            this.IsVideoActive = bIsVideoActive;
            this.IsLocalVideoMuted = bIsVideoLocalMuted;
            this.FarEndMuted = bIsVideoRemoteMuted;

            if (IsVideoActive)
            {
                // Active layout: the remote window is shown at automatic size, and the local
                // window becomes a PIP or is hidden, depending on configuration.
                this.RemoteWindowVisibility = Visibility.Visible;

                double width = this.remoteSrcWidth;
                double height = this.remoteSrcHeight;

                RemoteWindowWidth = double.NaN;
                RemoteWindowHeight = double.NaN;

                // Configured PIP visibility, written by the double-click commands.
                PIPWindowVisibility visibility = Configuration.Instance.VideoPIPVisibility;

                if (visibility == PIPWindowVisibility.PIP_VISIBILITY_VISIBLE)
                {
                    this.IsPIPVisible = true;
                    // The native window takes the remote source size, because the remote stream is
                    // now the main picture.
                    this.videoMgr.UpdateWindowSize(width, height);
                    // Left/Top alignment turns the margin into an absolute offset. The 10-pixel
                    // margin is only a start, because SetPIPLocation replaces it with the
                    // configured corner and stores that location again.
                    this.LocalWindowMargin = new Thickness(nPIP_OFFSET);
                    this.LocalWindowHorizontalAlign = HorizontalAlignment.Left;
                    this.LocalWindowVerticalAlign = VerticalAlignment.Top;

                    this.SetPIPLocation(Configuration.Instance.VideoPIPLocation);
                }
                else if(visibility == PIPWindowVisibility.PIP_VISIBILITY_HIDDEN || visibility == PIPWindowVisibility.PIP_VISIBILITY_NONE)
                {
                    // Hidden and None both hide the PIP; any other configured value leaves
                    // IsPIPVisible as it was.
                    this.IsPIPVisible = false;
                }
            }
            else
            {
                // Inactive layout matches the constructor: the remote window is collapsed, the
                // local window fills the panel, and the native window takes the local source size.
                this.RemoteWindowVisibility = Visibility.Collapsed;
                this.LocalWindowMargin = new Thickness(0, 0, 0, 0);
                this.IsPIPVisible = true;
                this.LocalWindowWidth = Double.NaN; // show it - because it's the only window (i.e. remote not active yet)
                this.LocalWindowHeight = Double.NaN;
                this.LocalWindowHorizontalAlign = HorizontalAlignment.Stretch;
                this.LocalWindowVerticalAlign = VerticalAlignment.Stretch;
                this.videoMgr.UpdateWindowSize(localSrcWidth, localSrcHeight);
            }
        }

        /// <summary>
        /// Called when [video signaling idle changed].
        /// </summary>
        /// <param name="connectionId">The n connection id.</param>
        /// <param name="videoIdleReason">The video idle reason.</param>
        private void OnVideoSignalingIdleChanged(int connectionId, VideoIdleReason.TYPE videoIdleReason)
        { }

        /// <summary>
        /// Called when [camera selection changed].
        /// </summary>
        /// <param name="isAcquireCameraMode">if set to <c>true</c> [is acquire camera mode].</param>
        /// <param name="selectedCamera">The selected camera.</param>
        private void OnCameraSelectionChanged(bool isAcquireCameraMode, String selectedCamera)
        {
            // No selected camera while in acquire mode means no camera is in use. If the preferred
            // camera is anything but "NONE", the reconnection text is shown, which also enables
            // the acquire button; "NONE" shows the not-selected text. Any other case clears the
            // text and marks the camera connected.
            String preferredCamera = Configuration.Instance.VideoPreferredCamera;

            if (isAcquireCameraMode && string.IsNullOrEmpty(selectedCamera))
            {
                // A null preferred camera also takes this branch, since null differs from "NONE".
                if (preferredCamera != CAMERA_NONE)
                {
                    this.LocalVideoText = CameraReconnectionAttemptText;
                    this.CallAppearanceMuteTipText = CameraDisconnectedTipText;
                }
                else if (preferredCamera == CAMERA_NONE)
                {
                    this.LocalVideoText = CameraNotSelectedText;
                    this.CallAppearanceMuteTipText = CameraNotSelectedTextTipText;
                }

                this.ShowTextOnNearEnd = true;
                this.IsCameraConnected = false;
            }
            else
            {
                // Setting LocalVideoText to "" also hides the acquire button, because both acquire
                // checks compare that text.
                this.CallAppearanceMuteTipText = MutedTipText;
                this.LocalVideoText = "";
                this.ShowTextOnNearEnd = false;
                this.IsCameraConnected = true;
            }
        }

        /// <summary>
        /// Size of whichever stream is the main picture: remote while video is active, local
        /// otherwise.
        /// </summary>
        public Size NativeVideoWindowSize
        {
            get { return IsVideoActive ? new Size(remoteSrcWidth, remoteSrcHeight) : new Size(localSrcWidth, localSrcHeight); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [far end muted].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [far end muted]; otherwise, <c>false</c>.
        /// </value>
        public bool FarEndMuted
        {
            get
            {
                return this.farEndMuted;
            }

            // Returns early when nothing changes, so the text and visibility are left alone. On
            // mute, the remote video collapses and FarEndMuteText is shown; on unmute, the text is
            // kept but collapsed.
            private set
            {
                if (value == this.farEndMuted)
                {
                    return;
                }

                this.farEndMuted = value;
                this.RemoteVideoTextVisibility = this.farEndMuted ? Visibility.Visible : Visibility.Collapsed;
                this.RemoteVideoVisibility = this.farEndMuted ? Visibility.Collapsed : Visibility.Visible;

                if (this.farEndMuted)
                {
                    this.RemoteVideoText = FarEndMuteText;
                }

                this.OnPropertyChanged("FarEndMuted");
            }
        }

        /// <summary>
        /// Gets or sets the aspect ratio.
        /// </summary>
        /// <value>
        /// The aspect ratio.
        /// </value>
        public double AspectRatio
        {
            // Prefers the source size, then the window size, then 4:3. Example: active with remote
            // 176x144 gives about 1.222. After activation the remote window height is NaN, and NaN
            // > 0 is false, so a zero source height falls through to the default.
            get
            {
                if (IsVideoActive)
                {
                    if (remoteSrcHeight > 0)
                    {
                        return remoteSrcWidth / remoteSrcHeight;
                    }
                    else if (remoteWindowHeight > 0)
                    {
                        return remoteWindowWidth / remoteWindowHeight;
                    }
                    else
                    {
                        return VideoViewModel.DEFAULT_ASPECT_RATIO;
                    }
                }
                else
                {
                    if (localSrcHeight > 0)
                    {
                        return localSrcWidth / localSrcHeight;
                    }
                    else if (localWindowHeight > 0)
                    {
                        return localWindowWidth / localWindowHeight;
                    }
                    else
                    {
                        return VideoViewModel.DEFAULT_ASPECT_RATIO;
                    }
                }
            }

            // Stores and announces the value, which the getter does not return.
            set
            {
                if (!aspectRatio.Equals(value))
                {
                    aspectRatio = value;
                    OnPropertyChanged("AspectRatio");
                }
            }
        }

        /// <summary>
        /// IsCameraConnected
        /// </summary>
        public bool IsCameraConnected
        {
            get
            {
                return this.isCameraConnected;
            }

            // LocalWindowVisibility and AcquireCameraButtonVisibility both read this flag, so they
            // are announced too.
            set
            {
                if (!this.isCameraConnected.Equals(value))
                {
                    this.isCameraConnected = value;
                    this.OnPropertyChanged("IsCameraConnected");
                    this.OnPropertyChanged("LocalWindowVisibility");
                    this.OnPropertyChanged("AcquireCameraButtonVisibility");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in full-screen mode.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is full-screen; otherwise, <c>false</c>.
        /// </value>
        public bool FullScreen
        {
            get
            {
                return fullScreen;
            }

            // Raises a change only when the value differs.
            set
            {
                if (!fullScreen.Equals(value))
                {
                    fullScreen = value;
                    OnPropertyChanged("FullScreen");
                }
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show text on near end].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show text on near end]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTextOnNearEnd
        {
            get
            {
                return showTextOnNearEnd;
            }

            // Has no equality check, so every assignment re-applies the pair and raises a change.
            // Text and video visibility are always set to opposite states.
            set
            {
                showTextOnNearEnd = value;
                if (showTextOnNearEnd)
                {
                    this.LocalVideoTextVisibility = Visibility.Visible;
                    this.LocalVideoVisibility = Visibility.Collapsed;
                }
                else
                {
                    this.LocalVideoTextVisibility = Visibility.Collapsed;
                    this.LocalVideoVisibility = Visibility.Visible;
                }

                this.OnPropertyChanged("ShowTextOnNearEnd");
            }
        }

        /// <summary>
        /// Can-execute check for AcquireCameraCommand. It is true only while LocalVideoText equals
        /// the reconnection text; unlike AcquireCameraButtonVisibility, it does not also check
        /// isCameraConnected.
        /// </summary>
        public bool IsAcquireCameraButtonVisible(object param)
        {
            if (LocalVideoText == CameraReconnectionAttemptText)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Turns camera-acquire mode off and then on through APIInterface; the second call leaves
        /// it on.
        /// </summary>
        public void AcquireCamera(object param)
        {
            APIInterface.RequestSetCameraAcquireMode(false);
            APIInterface.RequestSetCameraAcquireMode(true);
        }

        /// <summary>
        /// Every drag and double-click command is enabled only while video is active, which is when
        /// the local window is a PIP.
        /// </summary>
        public bool IsPIPMovable(object param)
        {
            return this.IsVideoActive;
        }

        /// <summary>
        /// Accepts only WinForms MouseEventArgs and ignores other parameters. Records the pointer
        /// position and the starting margin, truncated to whole pixels.
        /// </summary>
        public void PIPMouseDown(object param)
        {
            System.Windows.Forms.MouseEventArgs args = param as System.Windows.Forms.MouseEventArgs;
            if (args != null)
            {
                this.localPanel_dragStarted = true;
                this.localPanel_ClickPoint = args.Location;
                this.localPanel_ClickCoords.X = (int)this.LocalWindowMargin.Left;
                this.localPanel_ClickCoords.Y = (int)this.LocalWindowMargin.Top;
            }
        }

        /// <summary>
        /// Shows a hand cursor on every move. While dragging, the margin shifts by the distance
        /// from the mouse-down point. Example: left 10, click at X 40, pointer at X 55 gives left
        /// 25.
        /// </summary>
        public void PIPMouseMove(object param)
        {
            System.Windows.Forms.MouseEventArgs args = param as System.Windows.Forms.MouseEventArgs;
            if (args != null)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;

                if (this.localPanel_dragStarted)
                {
                    //Calculate new position
                    int newX = (int)this.LocalWindowMargin.Left + args.X - this.localPanel_ClickPoint.X;
                    int newY = (int)this.LocalWindowMargin.Top + args.Y - this.localPanel_ClickPoint.Y;

                    this.LocalWindowMargin = new Thickness(newX, newY, 0, 0);
                }
            }
        }

        /// <summary>
        /// Re-places the PIP only if the drop position differs from the start, so a plain click
        /// does not snap or clamp it.
        /// </summary>
        public void PIPMouseUp(object param)
        {
            if (this.localPanel_dragStarted)
            {
                // Check if the new PIP position needs updating
                if ((this.LocalWindowMargin.Left != this.localPanel_ClickCoords.X)
                    || (this.LocalWindowMargin.Top != this.localPanel_ClickCoords.Y))
                {
                    UpdatePIPLocationAfterMove();
                }
            }

            // Cancel dragging
            this.localPanel_dragStarted = false;
        }

        /// <summary>
        /// Stores Hidden as the PIP visibility before hiding it, so later activity changes keep it
        /// hidden.
        /// </summary>
        public void PIPMouseDblClick(object param)
        {
            Configuration.Instance.BeginTransaction();
            Configuration.Instance.VideoPIPVisibility = PIPWindowVisibility.PIP_VISIBILITY_HIDDEN;
            Configuration.Instance.CommitTransaction();
            this.IsPIPVisible = false;
        }

        /// <summary>
        /// Counterpart of PIPMouseDblClick: stores Visible and shows the PIP again.
        /// </summary>
        public void RemoteWindowDblClick(object param)
        {
            Configuration.Instance.BeginTransaction();
            Configuration.Instance.VideoPIPVisibility = PIPWindowVisibility.PIP_VISIBILITY_VISIBLE;
            Configuration.Instance.CommitTransaction();
            this.IsPIPVisible = true;
        }

        /// <summary>
        /// Rendered container size, assigned from outside. It is the bounds used for corner
        /// placement and the nearest-corner test.
        /// </summary>
        public double WindowActualHeight
        {
            get
            {
                return windowActualHeight;
            }

            set
            {
                if (!windowActualHeight.Equals(value))
                {
                    windowActualHeight = value;
                    OnPropertyChanged("WindowActualHeight");
                }
            }
        }

        public double WindowActualWidth
        {
            get
            {
                return windowActualWidth;
            }

            set
            {
                if (!windowActualWidth.Equals(value))
                {
                    windowActualWidth = value;
                    OnPropertyChanged("WindowActualWidth");
                }
            }
        }

        public Visibility RemoteWindowVisibility
        {
            get
            {
                return this.remoteWindowVisibility;
            }

            set
            {
                if (!this.remoteWindowVisibility.Equals(value))
                {
                    this.remoteWindowVisibility = value;
                    this.OnPropertyChanged("RemoteWindowVisibility");
                }
            }
        }

        /// <summary>
        /// Double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN again raises no
        /// change.
        /// </summary>
        public double RemoteWindowHeight
        {
            get
            {
                return remoteWindowHeight;
            }

            set
            {
                if (!this.remoteWindowHeight.Equals(value))
                {
                    this.remoteWindowHeight = value;
                    this.OnPropertyChanged("RemoteWindowHeight");
                }
            }
        }

        public double RemoteWindowWidth
        {
            get
            {
                return remoteWindowWidth;
            }

            set
            {
                if (!this.remoteWindowWidth.Equals(value))
                {
                    this.remoteWindowWidth = value;
                    this.OnPropertyChanged("RemoteWindowWidth");
                }
            }
        }

        public double RemoteWindowActualHeight
        {
            get
            {
                return remoteWindowActualHeight;
            }

            set
            {
                if (!this.remoteWindowActualHeight.Equals(value))
                {
                    this.remoteWindowActualHeight = value;
                    this.OnPropertyChanged("RemoteWindowActualHeight");
                }
            }
        }

        public double RemoteWindowActualWidth
        {
            get
            {
                return remoteWindowActualWidth;
            }

            set
            {
                if (!this.remoteWindowActualWidth.Equals(value))
                {
                    this.remoteWindowActualWidth = value;
                    this.OnPropertyChanged("RemoteWindowActualWidth");
                }
            }
        }

        /// <summary>
        /// Also announces LocalWindowVisibility, which reads this flag.
        /// </summary>
        public bool IsPIPVisible
        {
            get
            {
                return this.isLocalPIPVisible;
            }

            set
            {
                if (!this.isLocalPIPVisible.Equals(value))
                {
                    this.isLocalPIPVisible = value;
                    this.OnPropertyChanged("IsPIPVisible");
                    this.OnPropertyChanged("LocalWindowVisibility");
                }
            }
        }

        public double LocalWindowHeight
        {
            get
            {
                return localWindowHeight;
            }

            set
            {
                if (!this.localWindowHeight.Equals(value))
                {
                    this.localWindowHeight = value;
                    this.OnPropertyChanged("LocalWindowHeight");
                }
            }
        }

        public double LocalWindowWidth
        {
            get
            {
                return localWindowWidth;
            }

            set
            {
                if (!this.localWindowWidth.Equals(value))
                {
                    this.localWindowWidth = value;
                    this.OnPropertyChanged("LocalWindowWidth");
                }
            }
        }

        public double LocalWindowActualHeight
        {
            get
            {
                return localWindowActualHeight;
            }

            set
            {
                if (!this.localWindowActualHeight.Equals(value))
                {
                    this.localWindowActualHeight = value;
                    this.OnPropertyChanged("LocalWindowActualHeight");
                }
            }
        }

        public double LocalWindowActualWidth
        {
            get
            {
                return localWindowActualWidth;
            }

            set
            {
                if (!this.localWindowActualWidth.Equals(value))
                {
                    this.localWindowActualWidth = value;
                    this.OnPropertyChanged("LocalWindowActualWidth");
                }
            }
        }

        /// <summary>
        /// Thickness equality compares all four sides, so any moved edge raises a change.
        /// </summary>
        public Thickness LocalWindowMargin
        {
            get
            {
                return localWindowMargin;
            }

            set
            {
                if (!this.localWindowMargin.Equals(value))
                {
                    this.localWindowMargin = value;
                    this.OnPropertyChanged("LocalWindowMargin");
                }
            }
        }

        public HorizontalAlignment LocalWindowHorizontalAlign
        {
            get
            {
                return localWindowHorizontalAlign;
            }

            set
            {
                if (!this.localWindowHorizontalAlign.Equals(value))
                {
                    this.localWindowHorizontalAlign = value;
                    this.OnPropertyChanged("LocalWindowHorizontalAlign");
                }
            }
        }

        public VerticalAlignment LocalWindowVerticalAlign
        {
            get
            {
                return localWindowVerticalAlign;
            }

            set
            {
                if (!this.localWindowVerticalAlign.Equals(value))
                {
                    this.localWindowVerticalAlign = value;
                    this.OnPropertyChanged("LocalWindowVerticalAlign");
                }
            }
        }

        public Visibility LocalVideoVisibility
        {
            get
            {
                return this.localVideoVisibility;
            }

            set
            {
                if (!this.localVideoVisibility.Equals(value))
                {
                    this.localVideoVisibility = value;
                    this.OnPropertyChanged("LocalVideoVisibility");
                }
            }
        }

        public Visibility RemoteVideoVisibility
        {
            get
            {
                return this.remoteVideoVisibility;
            }

            set
            {
                if (!this.remoteVideoVisibility.Equals(value))
                {
                    this.remoteVideoVisibility = value;
                    this.OnPropertyChanged("RemoteVideoVisibility");
                }
            }
        }

        public Visibility LocalVideoTextVisibility
        {
            get
            {
                return this.localVideoTextVisibility;
            }

            set
            {
                if (!this.localVideoTextVisibility.Equals(value))
                {
                    this.localVideoTextVisibility = value;
                    this.OnPropertyChanged("LocalVideoTextVisibility");
                }
            }
        }

        public Visibility RemoteVideoTextVisibility
        {
            get
            {
                return this.remoteVideoTextVisibility;
            }

            set
            {
                if (!this.remoteVideoTextVisibility.Equals(value))
                {
                    this.remoteVideoTextVisibility = value;
                    this.OnPropertyChanged("RemoteVideoTextVisibility");
                }
            }
        }

        /// <summary>
        /// Also announces AcquireCameraButtonVisibility, which compares this text with
        /// CameraReconnectionAttemptText.
        /// </summary>
        public string LocalVideoText
        {
            get
            {
                return this.localVideoText;
            }

            set
            {
                if (!this.localVideoText.Equals(value))
                {
                    this.localVideoText = value;
                    this.OnPropertyChanged("LocalVideoText"); this.OnPropertyChanged("AcquireCameraButtonVisibility");
                }
            }
        }

        public string RemoteVideoText
        {
            get
            {
                return this.remoteVideoText;
            }

            set
            {
                if (!this.remoteVideoText.Equals(value))
                {
                    this.remoteVideoText = value;
                    this.OnPropertyChanged("RemoteVideoText");
                }
            }
        }

        public string CallAppearanceMuteTipText
        {
            get
            {
                return this.callAppearanceMuteTipText;
            }

            set
            {
                if (!this.callAppearanceMuteTipText.Equals(value))
                {
                    this.callAppearanceMuteTipText = value;
                    this.OnPropertyChanged("CallAppearanceMuteTipText");
                }
            }
        }

        /// <summary>
        /// Has no equality check. It always raises the computed visibility properties that read
        /// isVideoActive, plus the stored local and remote video visibilities.
        /// </summary>
        public bool IsVideoActive
        {
            get
            {
                return isVideoActive;
            }

            set
            {
                this.isVideoActive = value;
                OnPropertyChanged("IsVideoActive");
                OnPropertyChanged("EndButtonVisibility");
                OnPropertyChanged("MutedTextVisibility");
                OnPropertyChanged("RemoteVideoVisibility");
                OnPropertyChanged("LocalVideoVisibility");
                OnPropertyChanged("LocalWindowVisibility");
            }
        }

        /// <summary>
        /// Has no equality check. It always raises the mute-related computed visibilities.
        /// </summary>
        public bool IsLocalVideoMuted
        {
            get
            {
                return isLocalVideoMuted;
            }

            set
            {
                this.isLocalVideoMuted = value;
                OnPropertyChanged("IsLocalVideoMuted");
                OnPropertyChanged("MutedTextVisibility");
                OnPropertyChanged("MuteButtonVisibility");
                OnPropertyChanged("UnmuteButtonVisibility");
            }
        }

        /// <summary>
        /// Always visible while video is inactive, because the local window is then the whole
        /// panel. While active, it is collapsed if the camera is disconnected or the PIP is hidden.
        /// </summary>
        public Visibility LocalWindowVisibility
        {
            get
            {
                if (this.IsVideoActive)
                {
                    if (!this.IsCameraConnected || !this.IsPIPVisible)
                    {
                        return Visibility.Collapsed;
                    }
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Mute and unmute are exclusive. Hidden keeps the button's layout space, unlike Collapsed.
        /// </summary>
        public Visibility MuteButtonVisibility
        {
            get
            {
                return isLocalVideoMuted ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public Visibility UnmuteButtonVisibility
        {
            get
            {
                return isLocalVideoMuted ? Visibility.Hidden : Visibility.Visible;
            }
        }

        /// <summary>
        /// Shown only while video is active.
        /// </summary>
        public Visibility EndButtonVisibility
        {
            get
            {
                return isVideoActive ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shown only when video is active and the local video is muted at the same time.
        /// </summary>
        public Visibility MutedTextVisibility
        {
            get
            {
                return isVideoActive && isLocalVideoMuted ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Needs the camera to be disconnected and the reconnection text to be showing.
        /// </summary>
        public Visibility AcquireCameraButtonVisibility
        {
            get
            {
                if (!isCameraConnected && LocalVideoText == CameraReconnectionAttemptText)
                {
                    return Visibility.Visible;
                }
                else return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Not set by the constructor. Both acquire-button checks compare LocalVideoText with it.
        /// </summary>
        public string CameraReconnectionAttemptText { get; set; }

        /// <summary>
        /// Gets or sets the camera not detected text.
        /// </summary>
        /// <value>
        /// The camera not detected.
        /// </value>
        public string CameraNotSelectedText { get; set; }

        /// <summary>
        /// Gets or sets the camera not detected text.
        /// </summary>
        /// <value>
        /// The camera not detected.
        /// </value>
        public string CameraNotSelectedTextTipText { get; set; }

        /// <summary>
        /// Gets or sets the far end mute text.
        /// </summary>
        /// <value>
        /// The far end mute text.
        /// </value>
        public string FarEndMuteText { get; set; }

        /// <summary>
        /// Gets or sets the video resource waiting text.
        /// </summary>
        /// <value>
        /// The video resource waiting text.
        /// </value>
        public string VideoResourceWaitingText { get; set; }

        /// <summary>
        /// Gets or sets the video connection waiting text.
        /// </summary>
        /// <value>
        /// The video connection waiting text.
        /// </value>
        public string VideoConnectionWaitingText { get; set; }

        /// <summary>
        /// Gets or sets the Video Camera Acquiring text.
        /// </summary>
        /// <value>
        /// Text while acquiring local video camera.
        /// </value>
        public string VideoCameraAcquiringText { get; set; }

        /// <summary>
        /// Gets or sets the Primary UI Not Active text.
        /// </summary>
        /// <value>
        /// Text when primary UI is not active.
        /// </value>
        public string VideoPrimaryUIText { get; set; }

        /// <summary>
        /// Gets or sets the Video Muted Text.
        /// </summary>
        /// <value>
        /// Text when video is muted.
        /// </value>
        public string MutedTipText { get; set; }

        /// <summary>
        /// Gets or sets the Camera Disconnected Text.
        /// </summary>
        /// <value>
        /// Text when camera is not connected yet.
        /// </value>
        public string CameraDisconnectedTipText { get; set; }

        /// <summary>
        /// Immobile PIPs go to the configured corner; movable ones are clamped where they are now.
        /// </summary>
        public void ApplyPIPLocation()
        {
            if (Configuration.Instance.VideoPIPMobility == PIPWindowMobility.PIP_MOBILITY_IMMOBILITY)
            {
                SetPIPLocation(Configuration.Instance.VideoPIPLocation);
            }
            else
            {
                UpdatePIPLocationAfterMove();
            }
        }

        /// <summary>
        /// Runs only while video is active. Immobile mode snaps to the nearest corner. Movable mode
        /// clamps the margin so the PIP stays 10 pixels inside the remote window's rendered bounds.
        /// </summary>
        public void UpdatePIPLocationAfterMove()
        {
            if (IsVideoActive)
            {
                if (Configuration.Instance.VideoPIPMobility == PIPWindowMobility.PIP_MOBILITY_IMMOBILITY)
                {
                    this.NearPanelSnapToClosestCorner();
                }
                else
                {
                    double yPos = this.LocalWindowMargin.Top;
                    double xPos = this.LocalWindowMargin.Left;

                    // Bottom and right are checked before top and left, so when the PIP is bigger
                    // than the area, the top/left result wins. Example: remote height 480, PIP
                    // height 120, top 400 gives 520 ≥ 470, so yPos becomes 350.
                    if ((this.LocalWindowMargin.Top + this.LocalWindowHeight) >= (this.RemoteWindowActualHeight - VideoViewModel.nPIP_OFFSET))
                    {
                        yPos = this.RemoteWindowActualHeight - VideoViewModel.nPIP_OFFSET - this.LocalWindowHeight;
                    }

                    // Tests the original margin, not the adjusted yPos. A top of 5 gives 5 - 10 <
                    // 0, so yPos becomes 10.
                    if ((this.LocalWindowMargin.Top - VideoViewModel.nPIP_OFFSET) < 0)
                    {
                        yPos = VideoViewModel.nPIP_OFFSET;
                    }

                    if ((this.LocalWindowMargin.Left + this.LocalWindowWidth) >= (this.RemoteWindowActualWidth - VideoViewModel.nPIP_OFFSET))
                    {
                        xPos = this.RemoteWindowActualWidth - this.LocalWindowWidth - VideoViewModel.nPIP_OFFSET;
                    }

                    if ((this.LocalWindowMargin.Left - VideoViewModel.nPIP_OFFSET) < 0)
                    {
                        xPos = VideoViewModel.nPIP_OFFSET;
                    }

                    this.LocalWindowMargin = new Thickness(xPos, yPos, 0, 0);
                }
            }
        }

        /// <summary>
        /// Compares the PIP centre with the container centre. Example: a container of 800x600 has
        /// its centre at 400,300; a PIP at 500,50 sized 160x120 has its centre at 580,110, which
        /// gives upper right. A centre exactly on the middle counts as left or lower.
        /// </summary>
        PIPWindowLocation NearPanelLocation()
        {
            double localMargin_top = this.LocalWindowMargin.Top + (this.LocalWindowHeight / 2);
            double localMargin_left = this.LocalWindowMargin.Left + (this.LocalWindowWidth / 2);
            double windowActual_height = this.WindowActualHeight / 2;
            double windowActual_width = this.WindowActualWidth / 2;

            // is it in the right side?
            if (localMargin_left > windowActual_width)
            {
                if (localMargin_top < windowActual_height)
                {
                    return PIPWindowLocation.PIP_LOCATION_UPPER_RIGHT;
                }
                else
                {
                    return PIPWindowLocation.PIP_LOCATION_LOWER_RIGHT;
                }
            }
            else
            {
                if (localMargin_top < windowActual_height)
                {
                    return PIPWindowLocation.PIP_LOCATION_UPPER_LEFT;
                }
                else
                {
                    return PIPWindowLocation.PIP_LOCATION_LOWER_LEFT;
                }
            }
        }

        /// <summary>
        /// Computes the margin for the corner, using the requested PIP size and the container size
        /// with the offset, then stores the location. Example: upper right with container width 800
        /// and PIP width 183 gives left 607. An unknown location logs an error and keeps the
        /// current margin, but is still stored.
        /// </summary>
        private void SetPIPLocation(PIPWindowLocation location)
        {
            AVCLogger.LoggerInstance.LogDebug("SetPIPLocation() - PIP Location " + location.ToString());
            double newLeftPosition = this.LocalWindowMargin.Left;
            double newTopPosition = this.LocalWindowMargin.Top;

            switch (location)
            {
                case PIPWindowLocation.PIP_LOCATION_UPPER_RIGHT:
                    newLeftPosition = this.WindowActualWidth - this.LocalWindowWidth - VideoViewModel.nPIP_OFFSET;
                    newTopPosition = VideoViewModel.nPIP_OFFSET;
                    break;
                case PIPWindowLocation.PIP_LOCATION_LOWER_RIGHT:
                    newLeftPosition = this.WindowActualWidth - this.LocalWindowWidth - VideoViewModel.nPIP_OFFSET;
                    newTopPosition = this.WindowActualHeight - this.LocalWindowHeight - VideoViewModel.nPIP_OFFSET;
                    break;
                case PIPWindowLocation.PIP_LOCATION_UPPER_LEFT:
                    newLeftPosition = VideoViewModel.nPIP_OFFSET;
                    newTopPosition = VideoViewModel.nPIP_OFFSET;
                    break;
                case PIPWindowLocation.PIP_LOCATION_LOWER_LEFT:
                    newLeftPosition = VideoViewModel.nPIP_OFFSET;
                    newTopPosition = this.WindowActualHeight - this.LocalWindowHeight - VideoViewModel.nPIP_OFFSET;
                    break;
                default:
                    AVCLogger.LoggerInstance.LogError("SetPIPLocation() - ERROR: can not perform snap to closest corner");
                    break;
            }

            this.LocalWindowMargin = new Thickness(newLeftPosition, newTopPosition, 0, 0);
            Configuration.Instance.BeginTransaction();
            Configuration.Instance.VideoPIPLocation = location;
            Configuration.Instance.CommitTransaction();
        }

        /// <summary>
        /// Repeats the mobility check, so a movable PIP is never snapped even if this is called
        /// directly.
        /// </summary>
        private void NearPanelSnapToClosestCorner()
        {
            if (Configuration.Instance.VideoPIPMobility != PIPWindowMobility.PIP_MOBILITY_IMMOBILITY)
            {
                return;
            }

            PIPWindowLocation location = NearPanelLocation();
            SetPIPLocation(location);
        }

        /// <summary>
        /// The NearSnapTo* helpers use the rendered PIP size rather than the requested size, and
        /// write Configuration without a transaction.
        /// </summary>
        private void NearSnapToUpperRight()
        {
            double newLeftPosition = this.WindowActualWidth - this.LocalWindowActualWidth - VideoViewModel.nPIP_OFFSET;
            double newTopPosition = VideoViewModel.nPIP_OFFSET;
            this.LocalWindowMargin = new Thickness(newLeftPosition, newTopPosition, 0, 0);
            Configuration.Instance.VideoPIPLocation = PIPWindowLocation.PIP_LOCATION_UPPER_RIGHT;
        }

        /// <summary>
        /// Places the PIP at the lower-right corner, with the offset from both the right and bottom
        /// edges.
        /// </summary>
        private void NearSnapToLowerRight()
        {
            double newLeftPosition = this.WindowActualWidth - this.LocalWindowActualWidth - VideoViewModel.nPIP_OFFSET;
            double newTopPosition = this.WindowActualHeight - this.LocalWindowActualHeight - VideoViewModel.nPIP_OFFSET;
            this.LocalWindowMargin = new Thickness(newLeftPosition, newTopPosition, 0, 0);
            Configuration.Instance.VideoPIPLocation = PIPWindowLocation.PIP_LOCATION_UPPER_RIGHT;
        }

        /// <summary>
        /// Places the PIP at the upper-left corner, the offset in from both edges, and stores that
        /// corner.
        /// </summary>
        private void NearSnapToUpperLeft()
        {
            double newLeftPosition = VideoViewModel.nPIP_OFFSET;
            double newTopPosition = VideoViewModel.nPIP_OFFSET;
            this.LocalWindowMargin = new Thickness(newLeftPosition, newTopPosition, 0, 0);
            Configuration.Instance.VideoPIPLocation = PIPWindowLocation.PIP_LOCATION_UPPER_LEFT;
        }

        /// <summary>
        /// Places the PIP at the lower-left corner, measuring up from the container bottom using
        /// the rendered PIP height.
        /// </summary>
        private void NearSnapToLowerLeft()
        {
            double newLeftPosition = VideoViewModel.nPIP_OFFSET;
            double newTopPosition = this.WindowActualHeight - this.LocalWindowActualHeight - VideoViewModel.nPIP_OFFSET;
            this.LocalWindowMargin = new Thickness(newLeftPosition, newTopPosition, 0, 0);
            Configuration.Instance.VideoPIPLocation = PIPWindowLocation.PIP_LOCATION_LOWER_LEFT;
        }
    }
}

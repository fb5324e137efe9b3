/*
 * Creates, starts, restarts and releases the media engine, and hands its streams to the transmit
 * and receive video streams. InitializeMC builds the engine manager, takes its peripheral manager
 * and streams, subscribes to their events and initializes the engine; any failure releases
 * everything through ReleaseMC. InitializeStreams then gives the engine streams to the Tx and Rx
 * stream objects and, if local video comes up, subscribes to both video channels. Shutdown stops
 * both streams before the engine, releases the engine, and then either arms the retry timer or
 * reports the shutdown.
 */
using System;

using MCSYSLib;

namespace VELNOLIA.Dratavia
{
    public partial class DrataviaVideo
    {
        /// <summary>
        /// Creates the media engine's objects, subscribes to their events and starts the engine.
        /// The engine reports that it runs through SystemStateChanged (OnMcManager_SystemStateChanged).
        /// </summary>
        private MC_INIT_RETURN_CODES InitializeMC()
        {
            // Any exception, including one from Initialize, is logged and followed by ReleaseMC,
            // so the fields are null again when a later attempt starts.
            try
            {
                m_McManager = new McManagerClass();
                m_PerManager = m_McManager.PeripheralManager;
                m_Streams = m_McManager.Streams;

                m_McManager.SystemStateChanged += new SystemStateChangedHandler(OnMcManager_SystemStateChanged);
                m_McManager.PropertyChanged += new PropertyChangedHandler(OnMcManager_PropertyChanged);
                m_McManager.CameraShutterPositionChanged += new CameraShutterPositionChangedHandler(OnMcManager_CameraShutterPositionChanged);
                m_McManager.CameraCalibrationStateChanged += new CameraCalibrationStateChangedHandler(OnMcManager_CameraCalibrationStateChanged);
                m_PerManager.ActiveDeviceChanged += new ActiveDeviceChangedHandler(OnPerManager_ActiveDeviceChanged);
                m_PerManager.IsVaderStartedChanged += new IsVaderStartedChangedHandler(OnPerManager_IsVaderStartedChanged);
                m_PerManager.LocalDevicesChanged += new LocalDevicesChangedHandler(OnPerManager_LocalDevicesChanged);
                m_McManager.Network.ActiveConnectionChanged += new ActiveConnectionChangedHandler(OnNetwork_ActiveConnectionChanged);

                // Initialize runs after all subscriptions, so events it raises reach the handlers.
                m_McManager.Initialize();

                // Camera names are read only once the engine is initialized.
                m_sActiveCameraName = GetActiveCamera();
                m_sSelectedCameraName = GetSelectedCamera();

                return MC_INIT_RETURN_CODES.MC_SUCCESS;
            }
            catch (Exception ex)
            {
                LogException(ex);
                ReleaseMC();
                return MC_INIT_RETURN_CODES.MC_FAILURE;
            }
        }

        /// <summary>
        /// Hands the engine's streams and channels to the Tx and Rx streams and shows video in the windows.
        /// </summary>
        public void InitializeStreams()
        {
            // Without a manager, m_Streams is null too, so neither stream could be bound.
            if (m_McManager == null)
            {
                LogError("InitializeStreams - media engine not initialized");
                return;
            }

            m_TxStream.InitializeStream(m_Streams);
            m_RxStream.InitializeStream(m_Streams);

            // The channel handlers are attached only when InitLocalVideo returns true, and the
            // init retry count goes back to 0 at that point.
            if (InitLocalVideo())
            {
                m_nMaxInitRetries = 0;
                m_TxStream.m_VideoChannel.StateChanged += new ChannelStateChangedHandler(OnLocalVideoChannel_StateChanged);
                m_TxStream.m_VideoChannel.IsActiveChanged += new ChannelIsActiveChangedHandler(OnLocalVideoChannel_IsActiveChanged);
                m_RxStream.m_VideoChannel.StateChanged += new ChannelStateChangedHandler(OnRemoteVideoChannel_StateChanged);
                m_RxStream.m_VideoChannel.IsActiveChanged += new ChannelIsActiveChangedHandler(OnRemoteVideoChannel_IsActiveChanged);
            }
        }

        /// <summary>
        /// Stops the media engine. With bRestart the engine is initialized again as a failed initialization is:
        /// after MCINIT_RETRY_WAIT, and shut down once MAX_MC_INT_RETRIES are spent (OnTimedEvent);
        /// else the shutdown is reported through SystemStateEvent.
        /// </summary>
        public void Shutdown(bool bRestart)
        {
            // The flag is set and both timers are stopped first, so a pending retry or kill wait
            // does not fire during the shutdown.
            m_bShutdownCalled = true;
            m_MCSYSRetryInitTimer.Stop();
            m_MCSYSKillWaitTimer.Stop();

            bool bWasRunning = (m_McManager != null);
            if (bWasRunning)
            {
                LogNotice("Shutdown media engine, restart " + bRestart);
                // Streams are stopped before the engine. An exception in any step skips the
                // remaining steps but is logged, and ReleaseMC still runs afterwards.
                try
                {
                    m_TxStream.Stop();
                    m_RxStream.Stop();
                    m_McManager.Shutdown();
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
                ReleaseMC();
            }

            if (bRestart)
            {
                // armed after an initialization under way, whose success stops the retry timer
                lock (oMCInitLock)
                {
                    // Each restart counts as one more retry toward the limit checked when the
                    // timer fires.
                    m_nMaxInitRetries++;
                    m_MCSYSRetryInitTimer.Interval = (int)MC_DEFINE_VALUES.MCINIT_RETRY_WAIT;
                    m_MCSYSRetryInitTimer.Start();
                }
            }
            else if (SystemStateMCEvent != null)
            {
                // Reported only when no restart follows.
                SystemStateMCEvent(MC_INIT_RETURN_CODES.MC_SHUTDOWN);
            }
        }

        private void ReleaseMC()
        {
            if (m_McManager != null)
            {
                // Removing a new delegate for the same method drops the earlier subscription,
                // because delegate removal matches on target and method.
                m_McManager.SystemStateChanged -= new SystemStateChangedHandler(OnMcManager_SystemStateChanged);
                m_McManager.PropertyChanged -= new PropertyChangedHandler(OnMcManager_PropertyChanged);
                m_McManager.CameraShutterPositionChanged -= new CameraShutterPositionChangedHandler(OnMcManager_CameraShutterPositionChanged);
                m_McManager.CameraCalibrationStateChanged -= new CameraCalibrationStateChangedHandler(OnMcManager_CameraCalibrationStateChanged);
                m_PerManager.ActiveDeviceChanged -= new ActiveDeviceChangedHandler(OnPerManager_ActiveDeviceChanged);
                m_PerManager.IsVaderStartedChanged -= new IsVaderStartedChangedHandler(OnPerManager_IsVaderStartedChanged);
                m_PerManager.LocalDevicesChanged -= new LocalDevicesChangedHandler(OnPerManager_LocalDevicesChanged);
                m_McManager.Network.ActiveConnectionChanged -= new ActiveConnectionChangedHandler(OnNetwork_ActiveConnectionChanged);
            }
            // Cleared outside the null check, so a second call only resets the fields.
            m_McManager = null;
            m_PerManager = null;
            m_Streams = null;
        }
    }
}

// Stand-in for the media engine's COM library MCSYSLib (the engine runs as process "mcsys" and drives
// camera, codecs and RTP streams). It is a device that can't be had here: this plain stand-in holds the
// engine's properties, reports this machine's network interfaces, has no camera, and keeps stream
// state, with only the members the video component calls. Events come on another thread, as the
// engine's do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace MCSYSLib
{
    public delegate void SystemStateChangedHandler(VV_SYSTEM_STATE eState);
    public delegate void PropertyChangedHandler(string bstrName, string bstrValue);
    public delegate void CameraShutterPositionChangedHandler(int bOpened);
    public delegate void CameraCalibrationStateChangedHandler(VV_CAM_CALIBRATE_STATE eState);
    public delegate void ActiveDeviceChangedHandler(VV_AV_DEVICE_TYPE eType, string bstrName);
    public delegate void IsVaderStartedChangedHandler(int bStarted);
    public delegate void LocalDevicesChangedHandler(VV_AV_DEVICE_TYPE eType, string bstrName, int bAdded);
    public delegate void ActiveConnectionChangedHandler(string bstrName);
    public delegate void ChannelStateChangedHandler(VV_CHANNEL_STATE eState);
    public delegate void ChannelIsActiveChangedHandler(int bActive);
    public delegate void StreamStateChangedHandler(MC_STREAM_STATE eState);
    public delegate void MuteUpdatedHandler(int bMuted);
    public delegate void ReceiveVideoRefreshUpdatedHandler();

    public class McManagerClass
    {
        private readonly Dictionary<string, string> m_Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "GENERAL_VERSION_ID", "MCSYSLib stand-in 1.0" },
            { "GENERAL_CPU_USAGE", "1" },
            { "NETWORK_UDPSTART", "0" },
            { "NETWORK_UDPEND", "0" },
            { "NETWORK_USE_FIXED_PORT_DATA", "off" },
        };

        public event SystemStateChangedHandler SystemStateChanged;
        public event PropertyChangedHandler PropertyChanged;
        public event CameraShutterPositionChangedHandler CameraShutterPositionChanged;
        public event CameraCalibrationStateChangedHandler CameraCalibrationStateChanged;

        public IVvChannels LocalChannels { get; } = new IVvChannels();
        public IVvChannels RemoteChannels { get; } = new IVvChannels();
        public McNetwork Network { get; } = new McNetwork();
        public McPeripheralManager PeripheralManager { get; } = new McPeripheralManager();
        public McStreams Streams { get; }

        public McManagerClass()
        {
            Streams = new McStreams(this);
        }

        /// <summary>Starts the engine; SystemStateChanged(VV_SYS_STARTED) follows.</summary>
        public void Initialize()
        {
            ThreadPool.QueueUserWorkItem(delegate { SystemStateChanged?.Invoke(VV_SYSTEM_STATE.VV_SYS_STARTED); });
        }

        public void Shutdown()
        {
            Streams.Stop();
            ThreadPool.QueueUserWorkItem(delegate { SystemStateChanged?.Invoke(VV_SYSTEM_STATE.VV_SYS_STOPPED); });
        }

        public string GetProperty(string bstrName)
        {
            lock (m_Properties)
                return m_Properties.TryGetValue(bstrName, out string sValue) ? sValue : "";
        }

        public void SetProperty(string bstrName, string bstrValue)
        {
            lock (m_Properties)
                m_Properties[bstrName] = bstrValue;
            ThreadPool.QueueUserWorkItem(delegate { PropertyChanged?.Invoke(bstrName, bstrValue); });
        }
    }

    public class McChannel
    {
        public VV_CHANNEL_TYPE Type { get; }
        public event ChannelStateChangedHandler StateChanged;
        public event ChannelIsActiveChangedHandler IsActiveChanged;
        public int WindowHandle { get; private set; }
        public int NativeWidth { get; } = 352;
        public int NativeHeight { get; } = 288;

        public McChannel(VV_CHANNEL_TYPE eType) { Type = eType; }

        /// <summary>Renders the channel into the given window (no renderer here: the window is kept).</summary>
        public void SetVideoWindow(int hWnd, int nLeft, int nTop, int nRight, int nBottom)
        {
            WindowHandle = hWnd;
            StateChanged?.Invoke(VV_CHANNEL_STATE.VV_CHANNEL_OPENED);
            IsActiveChanged?.Invoke(1);
        }
    }

    public class IVvChannels : IEnumerable
    {
        private readonly List<McChannel> m_Channels = new List<McChannel> { new McChannel(VV_CHANNEL_TYPE.VV_CHANNEL_TYPE_VIDEO) };
        public int Count { get { return m_Channels.Count; } }
        public IEnumerator GetEnumerator() { return m_Channels.GetEnumerator(); }
    }

    /// <summary>The network interfaces the engine may send media on: this machine's IPv4 interfaces.</summary>
    public class McNetwork
    {
        private string m_sActive;
        public event ActiveConnectionChangedHandler ActiveConnectionChanged;

        private static List<string[]> Interfaces()
        {
            List<string[]> list = new List<string[]>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback) continue;
                foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                        list.Add(new string[] { nic.Name, addr.Address.ToString() });
            }
            return list;
        }

        /// <summary>name, IP, speed, active (1) for each interface.</summary>
        public object GetConnectionsInfo()
        {
            List<string[]> list = Interfaces();
            object[,] info = new object[list.Count, 4];
            for (int i = 0; i < list.Count; i++)
            {
                info[i, 0] = list[i][0];
                info[i, 1] = list[i][1];
                info[i, 2] = 0;
                info[i, 3] = 1;
            }
            return info;
        }

        public void GetActiveConnectionInfo(out string name, out string ip, out int speed, out VV_NETWORK_CONN_STATE state)
        {
            name = ip = ""; speed = 0; state = VV_NETWORK_CONN_STATE.VV_NETWORK_CONN_INACTIVE;
            foreach (string[] nic in Interfaces())
            {
                if (m_sActive == null || nic[0] == m_sActive)
                {
                    name = nic[0]; ip = nic[1]; state = VV_NETWORK_CONN_STATE.VV_NETWORK_CONN_ACTIVE;
                    if (m_sActive != null) return;
                }
            }
        }

        public void SelectConnection(string bstrName)
        {
            m_sActive = bstrName;
            ThreadPool.QueueUserWorkItem(delegate { ActiveConnectionChanged?.Invoke(bstrName); });
        }
    }

    /// <summary>Cameras: the stand-in has none; the list holds the engine's "NONE" and "AUTO" entries.</summary>
    public class McPeripheralManager
    {
        private string m_sSelected = "NONE";
        public event ActiveDeviceChangedHandler ActiveDeviceChanged;
        public event IsVaderStartedChangedHandler IsVaderStartedChanged;
        public event LocalDevicesChangedHandler LocalDevicesChanged;

        public int IsVaderSelected { get { return 0; } }
        public object GetLocalDevices(VV_AV_DEVICE_TYPE eType) { return new string[] { "NONE", "AUTO" }; }
        public string GetSelectedDevice(VV_AV_DEVICE_TYPE eType) { return m_sSelected; }
        public string GetActiveDevice(VV_AV_DEVICE_TYPE eType) { return "NONE"; }
        public void SelectDevice(VV_AV_DEVICE_TYPE eType, string bstrName) { m_sSelected = bstrName; }
    }

    public class McStreams
    {
        public McTransmitVideoStream TransmitVideoStream { get; } = new McTransmitVideoStream();
        public McReceiveVideoStream ReceiveVideoStream { get; }

        internal McStreams(McManagerClass manager)
        {
            ReceiveVideoStream = new McReceiveVideoStream(manager);
        }

        internal void Stop()
        {
            TransmitVideoStream.Stop();
            ReceiveVideoStream.Stop();
            ReceiveVideoStream.Close();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Microsoft.Win32;

using onexcui.Log;
using VELNOLIA.XML;

namespace VELNOLIA.Utils
{
    /// <summary>
    /// Registry, process, IP address, arithmetic and log level helpers of the VELNOLIA library.
    /// </summary>
    public static class Utils
    {
        /// <summary>Reads a value under HKEY_LOCAL_MACHINE; null when the key or value is missing.</summary>
        public static object GetLocalMachineRegistryValue(string sKey, string sName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(sKey))
            {
                return (key == null) ? null : key.GetValue(sName);
            }
        }

        public static int CountRunningProcesses(string sProcessName)
        {
            return Process.GetProcessesByName(sProcessName).Length;
        }

        public static bool IsProcessRunning(string sProcessName)
        {
            return CountRunningProcesses(sProcessName) > 0;
        }

        /// <summary>Calls onExit when a running process of this name exits.</summary>
        public static void MonitorProcess(string sProcessName, EventHandler onExit)
        {
            foreach (Process process in Process.GetProcessesByName(sProcessName))
            {
                process.EnableRaisingEvents = true;
                process.Exited += onExit;
            }
        }

        /// <summary>Kills the running processes of this name, calling onExit as each exits; false when none runs.</summary>
        public static bool KillProcess(string sProcessName, EventHandler onExit)
        {
            Process[] processes = Process.GetProcessesByName(sProcessName);
            foreach (Process process in processes)
            {
                process.EnableRaisingEvents = true;
                process.Exited += onExit;
                process.Kill();
            }
            return processes.Length > 0;
        }

        /// <summary>
        /// The path of a program: the file a running process of that name was started from, else the first
        /// file of that name in the start folder (the folder of a start file) or below it; "" when not found.
        /// </summary>
        public static string FindAppicationPath(string sFileName, string sStartDir, string sProcessName)
        {
            foreach (Process process in Process.GetProcessesByName(sProcessName))
            {
                try
                {
                    if (string.Equals(Path.GetFileName(process.MainModule.FileName), sFileName, StringComparison.OrdinalIgnoreCase))
                        return process.MainModule.FileName;
                }
                catch (Exception)
                {
                    // the process exited or its module can't be read
                }
            }
            string sDir = Directory.Exists(sStartDir) ? sStartDir : Path.GetDirectoryName(sStartDir);
            string[] found = Directory.GetFiles(sDir, sFileName, SearchOption.AllDirectories);
            return (found.Length > 0) ? found[0] : "";
        }

        public static int HighestCommonFactor(int a, int b)
        {
            while (b != 0)
            {
                int r = a % b;
                a = b;
                b = r;
            }
            return Math.Abs(a);
        }

        public static LogLevels.TYPE ConvertLogLeveltoXML(LEVEL eLevel)
        {
            return (LogLevels.TYPE)Enum.Parse(typeof(LogLevels.TYPE), eLevel.ToString());
        }

        public static LEVEL ConvertXMLToLogLevel(LogLevels.TYPE eLevel)
        {
            if (eLevel == LogLevels.TYPE.UNDEFINED)
                return LEVEL.ERROR;
            return (LEVEL)Enum.Parse(typeof(LEVEL), eLevel.ToString());
        }

        /// <summary>The IPv4 address as the media engine takes it: the address bytes in network order.</summary>
        public static int IPAddressToLong(ref IPAddress address)
        {
            return BitConverter.ToInt32(address.GetAddressBytes(), 0);
        }

        /// <summary>The IPv4 address of the first running interface with a gateway, else of the first running one.</summary>
        public static IPAddress GetDefaultInterface()
        {
            IPAddress first = null;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                IPInterfaceProperties props = nic.GetIPProperties();
                foreach (UnicastIPAddressInformation addr in props.UnicastAddresses)
                {
                    if (addr.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    if (props.GatewayAddresses.Count > 0)
                        return addr.Address;
                    if (first == null)
                        first = addr.Address;
                }
            }
            return first;
        }

        /// <summary>An IPv4 unicast address other than loopback, link-local, any, none or broadcast.</summary>
        public static bool IsRoutableIPAddress(IPAddress address)
        {
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
                return false;
            byte[] b = address.GetAddressBytes();
            return !(IPAddress.IsLoopback(address) || address.Equals(IPAddress.Any) || address.Equals(IPAddress.None) ||
                     (b[0] == 169 && b[1] == 254) || b[0] >= 224);
        }
    }
}

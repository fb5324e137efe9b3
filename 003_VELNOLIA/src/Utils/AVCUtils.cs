using System.Diagnostics;

namespace AVC.Utils
{
    /// <summary>
    /// Helpers of the AVC program.
    /// </summary>
    public static class Utils
    {
        /// <summary>True when no other process runs under this process's name.</summary>
        public static bool IsSingleInstance(Process current)
        {
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                    return false;
            }
            return true;
        }
    }
}

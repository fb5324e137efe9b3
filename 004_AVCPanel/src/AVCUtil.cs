/*
 * Wraps three Windows API settings. It reads and sets the screen saver's active flag through
 * SystemParametersInfo, and keeps the system and display awake through SetThreadExecutionState.
 * The API return values are discarded, so a failed call goes unreported. If the read fails,
 * IsScreenSaverSet returns the false it started with.
 */
using System.Runtime.InteropServices;

namespace AVCPanel
{
    /// <summary>
    /// Screen saver and power save control while video runs (Windows API).
    /// </summary>
    public static class AVCUtil
    {
        private const uint SPI_GETSCREENSAVEACTIVE = 0x0010;
        private const uint SPI_SETSCREENSAVEACTIVE = 0x0011;
        private const uint SPIF_SENDWININICHANGE = 0x0002;

        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;
        private const uint ES_CONTINUOUS = 0x80000000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref bool pvParam, uint fWinIni);

        /// <summary>
        /// This overload serves the set action, where the new flag travels in uiParam and pvParam
        /// is passed as zero.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, System.IntPtr pvParam, uint fWinIni);

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        public static bool IsScreenSaverSet()
        {
            bool bActive = false;
            SystemParametersInfo(SPI_GETSCREENSAVEACTIVE, 0, ref bActive, 0);
            return bActive;
        }

        public static void SetScreenSaverEnabled(bool bEnabled)
        {
            // SPIF_SENDWININICHANGE broadcasts the change so other running applications pick up
            // the new screen saver state.
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, bEnabled ? 1u : 0u, System.IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        public static void SetBlockPowerSaveMode(bool bBlock)
        {
            // ES_CONTINUOUS keeps the given flags in force until the next call on this thread.
            // Passing it alone clears the system and display requirements set by the blocking
            // branch.
            if (bBlock)
            {
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
            }
            else
            {
                SetThreadExecutionState(ES_CONTINUOUS);
            }
        }
    }
}

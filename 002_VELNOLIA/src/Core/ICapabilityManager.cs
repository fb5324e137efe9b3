/*
 * Contract for components that list received media profiles, adjust stream info by reference, cap
 * frame rate and dump masked profiles.
 */
using System.Collections.Generic;

// AVC
using VELNOLIA.Dratavia;
using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    public interface ICapabilityManager
    {
        List<MediaProfile> GetCurrentRxMediaFormats();
        bool ProcessCapabilities(ref VideoStreamInfo info);
        void UpdateMaxFrameRate( int nMaxFramerate );
        string DumpProfiles(uint nMask, bool bTx);
    }
}

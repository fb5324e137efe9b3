using System.Collections.Generic;

namespace VELNOLIA.Core
{
	/// <summary>
	/// This defines the interface for the media profile set.
	/// </summary>
	public interface ICapabilityManager
	{
		/// <summary>
		/// This method gets the set of currently pending media profiles
		/// (offers), that is disjoint from the ones already in use.
		/// </summary>
		List<MediaProfile> GetCurrentRxMediaFormats();


        /// This method starts the negotiation with Dratavia:
        /// 
        /// Sequence: 
        /// 1. Matches offers, subscriptions and codecs retrieved from Dratavia
        /// 2. Updates subscriptions (Using oSubscriptionManager object)
        /// 3. Sends video offer to ANAT for formation of SDP accept
        /// 4. Subscribes to a bridge if reqired
        /// 
        /// <param name="info">media info (offer, subscriptions) for a call</param>
        /// <returns>true for success, false for failure</returns>
        bool ProcessCapabilities(ref VideoStreamInfo info);

		void UpdateMaxFrameRate(int nMaxFramerate);

		string DumpProfiles(uint nMask, bool bTx);
	}
}

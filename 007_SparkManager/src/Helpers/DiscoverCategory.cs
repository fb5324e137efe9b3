/*
 * Discovery areas numbered 0 to 6; All is its own value, not a flag combination.
 */
namespace SparkManager.Helpers
{
    public enum DiscoverCategory
    {
        Phone = 0,
        DialingRules = 1,
        Directory = 2,
        PelriNexPortal = 3,
        Voicemail = 4,
        InstantMessaging = 5,
        All = 6                
    }

}

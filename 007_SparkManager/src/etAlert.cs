/*
 * Alert kinds numbered 0 to 12; eALERT_MAX equals their count, 13, so it can serve as an upper
 * bound.
 */
namespace SparkManager
{
    public enum etAlert
    {
        eALERT_INTERNAL = 0,
        eALERT_EXTERNAL = 1,
        eALERT_TRANSFER = 2,
        eALERT_PRIORITY = 3,
        eALERT_COVERAGE = 4,
        eALERT_INTERCOM = 5,
        eALERT_ATTENDANT = 6,
        eALERT_MANUAL = 7,
        eALERT_NO_ALERT = 8,
        eALERT_INCOMING_IM = 9,
        eALERT_CONTACT_ONLINE = 10,
        eALERT_CONTACT_OFFLINE = 11,
        eALERT_AUTO_CALLBACK = 12,
        eALERT_MAX = 13
    }
}

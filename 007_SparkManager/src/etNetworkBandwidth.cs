/*
 * Bandwidth classes 1 to 4; the default value 0 names no member.
 */
namespace SparkManager
{
    public enum etNetworkBandwidth
    {
        eNB_LOW_SPEED_PHONE_MODEM = 1,
        eNB_HIGH_SPEED_PHONE_MODEM = 2,
        eNB_CABLE_DSL_MODEM = 3,
        eNB_LAN = 4
    }
}

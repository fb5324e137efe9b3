/*
 * Power frequency choices 1 and 2, with Undefined at zero.
 */
namespace SparkManager
{
    public enum VideoPowerFreq
    {
        Undefined = 0,
        Freg50Hz = 1,
        Freq60Hz = 2
    }
}

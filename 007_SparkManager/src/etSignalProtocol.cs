/*
 * Two signaling protocols; eSIP is the zero default.
 */
namespace SparkManager
{
    public enum etSignalProtocol
    {
        eSIP = 0,
        eH323 = 1
    }
}

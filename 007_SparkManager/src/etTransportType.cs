/*
 * Transport choices; UDP is 0, TCP 1 and TLS 2.
 */
namespace SparkManager
{
    public enum etTransportType
    {
        eTRANSPORT_UDP = 0,
        eTRANSPORT_TCP = 1,
        eTRANSPORT_TLS = 2
    }
}

/*
 * Two performance modes, with Undefined as the zero default.
 */
namespace SparkManager
{
    public enum VideoPerformanceMode
    {
        Undefined = 0,
        Sharpness = 1,
        Motion = 2
    }
}

/*
 * Jitter buffer kinds, with None as the zero default.
 */
namespace SparkManager
{
    public enum JitterBufferType
    {
        None = 0,
        Static = 1,
        Dynamic = 2
    }
}

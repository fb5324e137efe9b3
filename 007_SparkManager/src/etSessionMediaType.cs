/*
 * Media kinds, with eSMT_UNSPECIFIED as the zero default.
 */
namespace SparkManager
{
    public enum etSessionMediaType
    {
        eSMT_UNSPECIFIED = 0,
        eSMT_AUDIO_ONLY = 1,
        eSMT_AUDIO_VIDEO = 2
    }
}

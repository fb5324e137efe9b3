/*
 * Three gain control modes stored as numbers, with None as zero.
 */
namespace SparkManager
{
    public enum AGCMode
    {
        None = 0,
        PowerBased = 1,
        AmplitudeBased = 2
    }
}

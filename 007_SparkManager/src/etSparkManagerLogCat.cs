/*
 * APIManager logs sent and received messages under MESSAGE and everything else under GENERAL.
 */
namespace SparkManager
{
    public enum etSparkManagerLogCat
    {
        MESSAGE,
        GENERAL
    }
}

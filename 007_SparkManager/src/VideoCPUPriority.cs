/*
 * CPU priority choices from 1 to 3, with Undefined at zero.
 */
namespace SparkManager
{
    public enum VideoCPUPriority
    {
        Undefined = 0,
        FavorOthers = 1,
        Balanced = 2,
        FavorVideo = 3
    }
}

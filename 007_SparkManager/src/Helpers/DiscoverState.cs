/*
 * Discovery progress values from Idle at 0 to Stopped at 7.
 */
namespace SparkManager.Helpers
{        
    public enum DiscoverState
    {
        Idle = 0,
        Started = 1,
        InitializingConfig = 2,
        InitializingDirectory = 3,
        Discovering = 4,
        UpdatingConfig = 5,
        UpdatingDirectory = 6,
        Stopped = 7
    }

}

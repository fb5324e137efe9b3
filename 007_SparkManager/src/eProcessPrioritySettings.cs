/*
 * Priority levels 0 to 2; with no modifier the enum is internal.
 */
namespace SparkManager
{
    enum eProcessPrioritySettings
    {
        ePROCESS_PRIORITY_NORMAL = 0,
        ePROCESS_PRIORITY_ABOVE_NORMAL = 1,
        ePROCESS_PRIORITY_HIGH = 2
    };
}

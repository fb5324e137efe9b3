/*
 * Values numbered implicitly from 0 to 4 in declared order.
 */
namespace SparkManager
{
    internal enum etFNU_Must_Complete
    {
        eMC_NONE,
        eMC_OFFON,
        eMC_ADDRESS,
        eMC_NUMBER,
        eMC_DIALCODE
    };        
}

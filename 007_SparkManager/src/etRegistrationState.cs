/*
 * Registration states numbered implicitly from 0 to 4 in declared order.
 */
namespace SparkManager
{
    public enum etRegistrationState
    {
        eRS_UNREGISTERED,
        eRS_UNREGISTERING,
        eRS_REGISTERING,
        eRS_REGISTERED,
        eRS_REGISTERED_INACTIVE
    }
}

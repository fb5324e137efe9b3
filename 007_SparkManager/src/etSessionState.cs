/*
 * Twenty session states with no explicit values, numbered 0 to 19 in declared order, so inserting
 * a member shifts the numbers of all later ones.
 */
namespace SparkManager
{
    public enum etSessionState
    {
        eSS_INACTIVE,
        eSS_LINE_RESERVING,
        eSS_LINE_RESERVING_DIALSTRING_COMPLETE,
        eSS_LINE_RESERVING_URI_DIALING,
        eSS_LINE_RESERVED,
        eSS_STARTING,
        eSS_JOINING,
        eSS_RINGING,
        eSS_INCOMING_RINGING,
        eSS_ACTIVE,
        eSS_HOLDING,
        eSS_HELD,
        eSS_UNHOLDING,
        eSS_ENDING,
        eSS_TRANSFERRING,
        eSS_FAILED,
        eSS_TRANSFERRED_TO_WHILE_RINGING,
        eSS_CONF_URI_SETUP,
        eSS_CONF_SESSION_SETUP,
        eSS_CONF_EVENT_SETUP
    };
}

using System.Runtime.CompilerServices;

using VELNOLIA.Core;

namespace MelveTro
{
    class VELNOLIAExecutionState : VELNOLIALogger
    {
        /*
         * UNKNOWN: Unknow Status
         * STARTING: Starting up, this will happen only once when the user logs in.
         * CONNECTED: Connected to the Agent. If connection is lost, we move to this status.
         * ACTIVE: Agent Active
         * SHUTTING_DOWN: Gracefull Shut Down.
         */
#region Private Members
        private STATE m_CurrentState;
        public enum STATE
        {
            UNKNOWN,
            STARTING,
            CONNECTED,
            ACTIVE,
            SHUTTING_DOWN
        }
#endregion
#region Constructor
        public VELNOLIAExecutionState():base(etVELNOLIALogCat.VIDEO_CORE)
        {
        }
#endregion
#region Setter and Getter Fuctions
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Set(STATE newState)
        {
            LogDebug("Set: Changing state to " + newState.ToString() + " from " + m_CurrentState.ToString());
            m_CurrentState = newState;
            return true;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public STATE Get()
        {
            return m_CurrentState;
        }
#endregion
    }
}

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Receives the softphone's call events from CallManager. CallStateManager is one.
    /// </summary>
    public interface ICallObserver
    {
        void Notify(object anObject);
        void CallConnected(int nCallID, User otherParty);
        void CallOnHold(int nCallID);
        void CallIncoming(int nCallID, User otherParty);
        void CallOutgoing(int nCallID, User otherParty);
        void CallDisconnected(int nCallID);
        void Error(string sDesc);
        void CallHistoryEvent(SparkManager.CallHistoryData data);
        void CallUpdated(int callID, User otherParty);
    }
}

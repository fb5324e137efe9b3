/*
 * Binds the receive side to the engine's receive video stream and its events, and carries out
 * requests that waited while the stream was not running; of those, only refresh requests have any
 * effect here.
 */
using Dratavia.Common;

namespace VELNOLIA.Core
{
    public partial class RxVideoStream
    {
        protected internal override void InitializeStream(MCSYSLib.McStreams streams)
        {
            m_VideoStream = streams.ReceiveVideoStream;
            m_VideoStream.StateChanged += new MCSYSLib.StreamStateChangedHandler(OnMCStreamStateChanged);
            m_VideoStream.ReceiveVideoRefreshUpdated += new MCSYSLib.ReceiveVideoRefreshUpdatedHandler(videoStream_OnReceiveVideoRefreshUpdated);
        }

        protected override void ProcessQueuedEvent(MsgQueueEvent ev)
        {
            if (ev.Type == MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_REFRESHREQUEST)
                Refresh();
        }
    }
}

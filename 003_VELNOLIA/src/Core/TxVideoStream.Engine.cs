/*
 * Binds the transmit side to the engine's transmit video stream and its state and mute events, and
 * carries out requests that waited while the stream was not running.
 */
using Dratavia.Common;

namespace VELNOLIA.Core
{
    public partial class TxVideoStream
    {
        protected internal override void InitializeStream(MCSYSLib.McStreams streams)
        {
            m_VideoStream = streams.TransmitVideoStream;
            m_VideoStream.StateChanged += new MCSYSLib.StreamStateChangedHandler(OnMCStreamStateChanged);
            m_VideoStream.MuteUpdated += new MCSYSLib.MuteUpdatedHandler(videoStream_OnMuteUpdated);
        }

        protected override void ProcessQueuedEvent(MsgQueueEvent ev)
        {
            // Value is read only for bit rate and frame rate changes; mute, unmute and refresh
            // ignore it, and AddGenericEvent without a value stores 0.
            switch (ev.Type)
            {
                case MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MUTE: Mute(true); break;
                case MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_UNMUTE: Mute(false); break;
                case MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MODIFYBITRATE: ModifyBitrate(ev.Value); break;
                case MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MODIFYFRAMERATE: ModifyFrameRate(ev.Value); break;
                case MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_REFRESHREQUEST: Refresh(); break;
            }
        }
    }
}

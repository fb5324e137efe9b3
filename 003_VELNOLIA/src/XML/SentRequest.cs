using System;

namespace VELNOLIA.XML
{
	public class SentRequest
	{
		public int    clientId;
		public int    requestId;
		public object sentMessage;
		public object sender;
		public DateTime sentTime;
	}


	// Used when we are receiving messages
	public class ReceivedMessage
	{
		public int requestId;	// If the received message is a response, the requestId is its requestID.  Otherwise it is just the next ID to be used
		public object recvMessage;
		public object recvFrom;
		public DateTime recvTime;
    }
}

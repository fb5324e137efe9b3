/*
 * Maintains one IPv4 TCP connection to a server, frames outgoing messages with a trailing zero
 * byte and splits incoming UTF-8 text on '\0' into MsgReceivedEvent notifications. ConnectToServer
 * prepares an optional 2-second reconnection timer and calls Connect, which opens the socket,
 * raises ConnectionCreatedEvent asynchronously and starts the BeginReceive/OnDataReceived loop. A
 * receive failure or a remote close goes through Close, whose OnConnectionClosedEvent starts the
 * timer so OnSigReConnectionTimer_Elapsed can retry Connect with the stored m_ServerAddress.
 * Connect, Close and Shutdown serialize on lock(this), and DisconnectServer clears the address and
 * drops the timer before shutting down so no retry follows.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;

using VELNOLIA.Core;

namespace VELNOLIA.Spark
{
    public class CommunicationsManager : VELNOLIALogger
    {
        #region Events
        /// <summary>
        /// Carries one decoded message, without its '\0' terminator, to MsgReceivedEvent handlers.
        /// </summary>
        public class MsgReceivedEventArgs : EventArgs
        {
            public readonly String msg;
            public MsgReceivedEventArgs(String msg)
            {
                this.msg = msg;
            }

        }
        public delegate void ConnectionEventManager();
        public delegate void MsgReceivedEventManager(Object sender, MsgReceivedEventArgs args);

        public event MsgReceivedEventManager MsgReceivedEvent;
        /// <summary>
        /// Raised only for a connection that had succeeded; failed attempts still start the timer
        /// but do not fire this.
        /// </summary>
        public event ConnectionEventManager ConnectionClosedEvent;
        /// <summary>
        /// Raised on a thread-pool thread through BeginInvoke, so handlers can run while Connect is
        /// still finishing.
        /// </summary>
        public event ConnectionEventManager ConnectionCreatedEvent;
        #endregion
        #region Private Members
        /// <summary>
        /// Assigned before the blocking Socket.Connect and set to null by Close; IsConnected, Send
        /// and the stale-callback check in OnDataReceived all depend on it.
        /// </summary>
        private Socket m_ServerSocket;
        /// <summary>
        /// Remembered by Connect and reused by the timer retry; DisconnectServer sets it to null,
        /// so a late timer tick only logs an error.
        /// </summary>
        private IPEndPoint m_ServerAddress;
        private bool m_bEnableAutoReconnection;
        /// <summary>
        /// Set once Socket.Connect succeeds and read-and-cleared by OnConnectionClosedEvent, so
        /// each successful connection reports its close once.
        /// </summary>
        private bool m_bConnectionCreated;

        /// <summary>
        /// Created by EnableReconnectionTimer but not started there; OnConnectionClosedEvent starts
        /// it, and a successful Connect or its own Elapsed handler stops it.
        /// </summary>
        private System.Timers.Timer m_SocketReConnectionTimer;
        #endregion
        #region Properties
        public IPEndPoint ServerAddress
        {
            get { return m_ServerAddress; }
        }
        #endregion
        #region Constructor
        public CommunicationsManager(bool bEnableAutoReconnection) : base (etVELNOLIALogCat.SIGNALING)
        {
            m_bEnableAutoReconnection = bEnableAutoReconnection;
        }
        #endregion
        #region Private Functions
        // Destructor
        ~CommunicationsManager()
        {
	        // The finalizer only stops the timer; the socket is not closed here.
	        if (m_SocketReConnectionTimer != null)
	        {
		        m_SocketReConnectionTimer.Stop();
	        }
        }
        #endregion
        #region Internal Functions

        private void OnSigReConnectionTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
		    // Stopped first so the timer's default auto-reset does not fire another attempt while
		    // this Connect blocks; a failed attempt starts it again via Close.
		    m_SocketReConnectionTimer.Stop();
            if (m_ServerAddress!=null)
            {
        		Connect(m_ServerAddress);
            }
            else
            {
                LogError("Timer Expired with no IP Address");
            }
        }

        public bool IsConnected
        {
            // True whenever a socket object exists, including during a blocking Connect or after
            // the peer has half-closed; Socket.Connected is not consulted.
            get { return (m_ServerSocket == null) ? false : true; }
        }

	    public bool ConnectToServer(IPEndPoint ipEnd)
	    {
		    // The timer has to exist before Connect so that a failed first attempt can schedule a
		    // retry through Close.
		    EnableReconnectionTimer();
		    return Connect(ipEnd);
	    }

        public void DisconnectServer()
        {
            // The address is cleared and the timer dropped before Shutdown, so the eventual Close
            // neither starts a timer nor finds an address to retry.
            m_ServerAddress = null;
            DisableReconnectionTimer();
            // Only half-closes the send side; the socket is fully closed once the server closes
            // its side and OnDataReceived reads zero bytes.
            Shutdown();
        }

	    private void EnableReconnectionTimer()
	    {
		    // An old timer is stopped and released before replacement, so only the new timer can
		    // drive retries.
		    if (m_SocketReConnectionTimer != null)
		    {
			    DisableReconnectionTimer();
		    }
    		
		    if (m_bEnableAutoReconnection)
		    {
			    // Waits 2000 ms between a close and the next attempt; with auto-reconnection off
			    // no timer exists and a close is final.
			    m_SocketReConnectionTimer = new System.Timers.Timer(2000);
			    m_SocketReConnectionTimer.Elapsed += new ElapsedEventHandler(OnSigReConnectionTimer_Elapsed);
		    }
	    }

	    private void DisableReconnectionTimer()
	    {
            if (m_SocketReConnectionTimer!=null)
		    {
			    m_SocketReConnectionTimer.Stop();
			    m_SocketReConnectionTimer = null;
		    }
	    }

        private bool Connect(IPEndPoint ipEnd)
        {
            try
            {
                LogDebugH("Connect() Acquiring Lock");
                lock (this) 
                { 
                    LogDebugH("Connect() Lock Acquired");

                    // An existing socket already connected to the same endpoint makes this a no-op
                    // that returns true; any other existing socket is closed first, which runs the
                    // close path for it.
                    if (m_ServerSocket != null)
                    {
                        if (m_ServerSocket.Connected)
                        {
                            if (m_ServerSocket.RemoteEndPoint.Equals(ipEnd))
                            {
                                return true;
                            }
                            else
                            {
                                Close();
                            }
                        }
                        else
                        {
                            Close();
                        }
                    }

                    m_ServerAddress = ipEnd;
                    // Stored before the blocking Connect so that, if it throws, Close can dispose
                    // it. For example, an unreachable server throws a SocketException, Close
                    // disposes this socket, OnConnectionClosedEvent starts the timer without
                    // raising ConnectionClosedEvent, and 2 s later Elapsed calls Connect again.
                    m_ServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    m_ServerSocket.Connect(ipEnd);

                    m_bConnectionCreated = true;

                    // Cancels a pending retry once connected.
                    if (m_SocketReConnectionTimer != null)
                    {
                        m_SocketReConnectionTimer.Stop();
                    }
                    if (ConnectionCreatedEvent != null)
                    {
                        ConnectionEventManager m_AsyncCaller = new ConnectionEventManager(ConnectionCreatedEvent);
                        // Runs asynchronously; ConnEventCallBack completes the call with
                        // EndInvoke.
                        m_AsyncCaller.BeginInvoke(ConnEventCallBack, new object());
                    }

                    // Starts the receive loop for this socket; every later read is chained from
                    // OnDataReceived.
                    WaitForData(m_ServerSocket);
                }
                LogDebugH("Connect() Lock Released");
            }
            catch (SocketException se)
            {
                LogDebugH("Connect() Lock Released");
                LogDebugH(se.ToString());
                try
                {
                    // These three codes are treated as a connection that may actually exist, so a
                    // pending retry is stopped first.
                    if (se.SocketErrorCode == System.Net.Sockets.SocketError.IsConnected)
                    {
                        if (m_SocketReConnectionTimer != null)
                        {
                            m_SocketReConnectionTimer.Stop();
                        }
                    }
                    else if (se.SocketErrorCode == System.Net.Sockets.SocketError.Success)
                    {
                        // We have connected, sometimes the exception still says failed,
                        // this looks like a bug in .net library.
                        if (m_SocketReConnectionTimer != null)
                        {
                            m_SocketReConnectionTimer.Stop();
                        }
                    }
                    else if (se.SocketErrorCode == System.Net.Sockets.SocketError.Fault)
                    {
                        // We have connected, sometimes the exception still says failed,
                        // this looks like a bug in .net library.
                        if (m_SocketReConnectionTimer != null)
                        {
                            m_SocketReConnectionTimer.Stop();
                        }
                    }
                    // Close disposes the socket built above; because m_ServerSocket is still set,
                    // it runs OnConnectionClosedEvent, which starts the timer again if one exists.
                    Close();
                }
                catch (Exception)
                {
                    // If Close itself throws, the reference is dropped so that IsConnected reports
                    // false.
                    if (m_ServerSocket!=null)
                    {
                        m_ServerSocket = null;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                LogDebugH("Connect() Lock Released ");
                LogException(e);
                // Non-socket failures close the socket directly instead of through Close, so no
                // close event fires and the timer is not started.
                if (m_ServerSocket != null)
                {
                    m_ServerSocket.Close();
                    m_ServerSocket = null;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region Connection Close and Shutdown

        private void Close()
        {
            try
            {
                LogDebugH("Close() Acquiring Lock");
                lock (this)
                {
                    LogDebugH("Close() Lock Acquired");
                    // Does nothing when no socket exists, so repeated Close calls from receive
                    // errors and from Connect have no further effect.
                    if (m_ServerSocket != null)
                    {
                        if (m_ServerSocket.Connected)
                        {
                            try
                            {
                                // Shutdown is attempted only on a connected socket, and a failure
                                // there is logged without stopping the Close and the event below.
                                m_ServerSocket.Shutdown(SocketShutdown.Both);
                            }
                            catch (SocketException se)
                            {
                                LogException(se);
                            }
                        }
                        m_ServerSocket.Close();
                        m_ServerSocket = null;
                        // Raised inside the lock after the field is set to null, so a late
                        // OnDataReceived for this socket sees a mismatch and returns.
                        OnConnectionClosedEvent();
                    }
                }

            }
            catch (SocketException e)
            {
                LogException(e);
            }
            catch (ObjectDisposedException e)
            {
                LogException(e);
                // A disposed socket is dropped without raising the close event or starting the
                // timer.
                m_ServerSocket = null;
            }
            catch (Exception e)
            {
                LogException(e);
                m_ServerSocket = null;
            }
            LogDebugH("Close() Lock Released");
        }

        private void Shutdown()
        {
            try
            {
                LogDebugH("Shutdown() Acquiring Lock");
                lock (this)
                {
                    LogDebugH("Shutdown() Lock Acquired");

                    if (m_ServerSocket != null)
                    {
                        if (m_ServerSocket.Connected)
                        {
                            // Shuts down only the send side, which lets the server finish sending
                            // before the read loop sees the close.
                            m_ServerSocket.Shutdown(SocketShutdown.Send);
                        }
                    }
                }
            }
            catch (SocketException e)
            {
                LogException(e);
                // Any failure falls back to a full Close.
                Close();
            }
            catch (ObjectDisposedException e)
            {
                LogException(e);
                Close();
            }
            catch (Exception e)
            {
                LogException(e);
                Close();
            }
            LogDebugH("Shutdown() Lock Released");
        }
        #endregion

        #region Packet Receive Logic Fnctions

        public void WaitForData(System.Net.Sockets.Socket handler)
        {
            try
            {
                // Each call creates a fresh packet with a new 1000-byte buffer, empty text and a
                // new UTF-8 decoder, so nothing carries over from the previous batch.
                CSocketPacket theSocPkt = new CSocketPacket();

                theSocPkt.thisSocket = handler;
                    theSocPkt.thisSocket.BeginReceive(theSocPkt.dataBuffer, 0,
                        theSocPkt.dataBuffer.Length, SocketFlags.None,
                        new AsyncCallback(this.OnDataReceived), theSocPkt);
            }
            catch (SocketException e)
            {
                LogException(e);
                // Only socket errors close the connection here; other errors are logged and leave
                // no receive pending.
                Close();
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        /// <summary>
        /// Returns the byte count written, including any appended terminator. It returns 0 when no
        /// socket exists, the message is empty or a SocketException occurs. A null message throws
        /// to the caller because only SocketException is caught.
        /// </summary>
        public int Send(byte[] message)
        {
            try
            {
                int bytesSent = 0;
                if (m_ServerSocket != null && message.Length > 0)
                {
                    // Every message has to end in a zero byte, which the reader uses as its
                    // delimiter; e.g. the 5 bytes of "hello" go out as 6 and Send returns 6.
                    if (message[message.Length - 1] != 0)
                    {
                        byte[] sendMsg = new byte[message.Length + 1];
                        Array.Copy(message, sendMsg, message.Length);
                        sendMsg[message.Length] = 0;
                        bytesSent = m_ServerSocket.Send(sendMsg);
                    }
                    else
                    {
                        bytesSent = m_ServerSocket.Send(message);
                    }
                }
                return bytesSent;
            }
            catch (SocketException e)
            {
                LogException(e);
                return 0;
            }
        }


        /// <summary>
        /// Holds per-receive state: the socket the read belongs to, the raw buffer, the text
        /// decoded so far for an unfinished batch, and a decoder that keeps partial UTF-8 sequences
        /// between reads.
        /// </summary>
        public class CSocketPacket
        {
            public Socket thisSocket;
            public byte[] dataBuffer = new byte[1000];
            public String xmlData = "";
            public System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
        }

        public void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                CSocketPacket theSockId = (CSocketPacket)asyn.AsyncState;
                // Callbacks for a socket that has since been closed or replaced are ignored
                // without starting a new read.
                if (theSockId.thisSocket != m_ServerSocket)
                {
                    return;
                }
                int iRx = 0;

                iRx = theSockId.thisSocket.EndReceive(asyn);
                // Zero bytes means the server closed its side.
                if (iRx <= 0)
                {
                    Close();
                    return;
                }
                System.Text.Decoder d = theSockId.decoder;
                // The stateful decoder holds back a multi-byte character split across two reads
                // until its remaining bytes arrive.
                char[] chars = new char[d.GetCharCount(theSockId.dataBuffer, 0, iRx)];
                int charLen = d.GetChars(theSockId.dataBuffer, 0, iRx, chars, 0);

                theSockId.xmlData += new string(chars, 0, charLen);

                // Messages are dispatched only when the buffered text ends in '\0'. E.g. reads
                // "A\0B" and then "C\0" buffer "A\0BC\0", which splits into "A", "BC" and a
                // trailing "", and the empty piece is skipped.
                if (theSockId.xmlData.Length > 0 && theSockId.xmlData[theSockId.xmlData.Length-1] == '\0')
                {
                    String[] MultipleMessages = theSockId.xmlData.Split('\0');
                    for (int index=0; index < MultipleMessages.Length; index++)
                    {
                        if (MultipleMessages[index]=="")
                        {
                            continue;
                        }
                        MsgReceivedEventArgs e = new MsgReceivedEventArgs(MultipleMessages[index]);

                        OnMsgReceivedEvent(e);
                    }
                    theSockId.xmlData = "";
                    // The whole batch has been consumed, so a new packet starts clean.
                    WaitForData(theSockId.thisSocket);
                }
                else
                {
                    // Incomplete text keeps the same packet, so its buffered text and decoder
                    // state continue into the next read.
                    m_ServerSocket.BeginReceive(theSockId.dataBuffer, 0,
                            theSockId.dataBuffer.Length, SocketFlags.None,
                            new AsyncCallback(this.OnDataReceived), theSockId);
                }
                
            }
            catch (System.ObjectDisposedException)
            {
                LogNotice("OnDataReceived: Socket has been closed");
                // Every failure ends the connection through Close, which may schedule a reconnect.
                Close();
            }
            catch (SocketException se)
            {
                LogException(se);
                Close();
            }
            catch (Exception ex)
            {
                LogException(ex);
                Close();
            }
            
        }
        #endregion

        /// <summary>
        /// Uses the same zero-byte framing as Send, but it also requires Socket.Connected, returns
        /// nothing and ignores empty messages.
        /// </summary>
        public void SendMessage(byte[] message)
        {
            try
            {
                if (message.Length < 1)
                {
                    return;
                }
                if (m_ServerSocket != null && m_ServerSocket.Connected)
                {
                    if (message[message.Length - 1] != 0)
                    {
                        byte[] TempByteMsg = new byte[message.Length + 1];
                        Array.Copy(message, TempByteMsg, message.Length);
                        TempByteMsg[message.Length] = 0;
                        m_ServerSocket.Send(TempByteMsg);
                    }
                    else
                    {
                        m_ServerSocket.Send(message);
                    }
                }
            }
            catch (SocketException e)
            {
                LogException(e);
            }
        }
        // Wrapper methods for Raising the Events
        protected virtual void OnMsgReceivedEvent(MsgReceivedEventArgs e)
        {
            if (MsgReceivedEvent != null)
            {
                MsgReceivedEvent(this, e);
            }
        }

        /// <summary>
        /// Runs on every Close of an existing socket, even one that never connected, and starts the
        /// retry timer if one exists.
        /// </summary>
        protected virtual void OnConnectionClosedEvent()
        {
            if (m_SocketReConnectionTimer != null)
            {
                m_SocketReConnectionTimer.Start();
            }
            // The flag is read and cleared together, so a second Close cannot report the same
            // connection twice.
            bool bCreated = m_bConnectionCreated;
            m_bConnectionCreated = false;
            if (bCreated && ConnectionClosedEvent != null)
            {
                ConnectionEventManager m_AsyncCaller = new ConnectionEventManager(ConnectionClosedEvent);
                m_AsyncCaller.BeginInvoke(ConnEventCallBack, new object());
            }
        }

        private void ConnEventCallBack(IAsyncResult res)
        {
            // The delegate that BeginInvoke ran is recovered from the remoting AsyncResult so that
            // EndInvoke can complete the call; EndInvoke rethrows any handler exception on this
            // pool thread.
            System.Runtime.Remoting.Messaging.AsyncResult ar   = (System.Runtime.Remoting.Messaging.AsyncResult) res;
            ConnectionEventManager m_AsyncCaller = (ConnectionEventManager) ar.AsyncDelegate;
            m_AsyncCaller.EndInvoke(res);
        }
    }
}

using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Net;

using VELNOLIA.Core;

namespace VELNOLIA.UI
{
	public class AsynchronousSocketListener : VELNOLIALogger
    {
        private static Mutex m_ListenerMutex = new Mutex();
        ManualResetEvent m_ConnectionResource = new ManualResetEvent(false);
        ConnectedClients m_ConnectedClients = new ConnectedClients();

        // Event Management
        public delegate void MsgReceivedEventManager(ClientConnection sender, MsgReceivedEventArgs args);
        public class MsgReceivedEventArgs : System.EventArgs
        {
            public readonly string msg;

            public MsgReceivedEventArgs(string msg)
            {
               this.msg = msg;
            }
        }


        public delegate void ConnectionEventManager(ClientConnection client, System.EventArgs args);

        // Events 
        public event MsgReceivedEventManager MsgReceivedEvent;          // Message received on a Client Connection
        public event ConnectionEventManager ClientConnectionCreatedEvent;  // A new client has connect BEFORE data can be read
        public event ConnectionEventManager ClientConnectionClosedEvent;// A client has disconnected

        public delegate void SocketListenerEventManager(IPEndPoint socketAddr);

        public event SocketListenerEventManager ListenerConnectionClosedEvent; // Listening is stopping; do not try to listen on this port again
        public event SocketListenerEventManager ListenerConnectionCreatedEvent; // Listening has started on this port

        // Thread Management
        Thread WT = null;
 
        // Properties
        public IPEndPoint ListenSocket
        {
            get 
            {
                return m_ListenSocket;
            }
        }

        // Members 
        bool m_bListening = false;
		Socket m_Listener = null;
        IPEndPoint m_ListenSocket;

        public AsynchronousSocketListener(IPEndPoint listener) : base(etVELNOLIALogCat.GENERAL_CORE)
		{
            m_ListenSocket = listener;
		}

        ~AsynchronousSocketListener()
        {
            StopThread();
        }

        public bool Run()
        {
            if (m_ListenSocket != null)
            {
                // Will be restarting another listener - close and thread before starting again
                if (WT != null)
                {
                    m_bListening = false;
                    m_ConnectionResource.Set();
                    StopThread();
                }

                WT = new Thread(StartListeningThread);
                WT.Name = "VELNOLIA UI Listening Thread";
                WT.Start();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void StopThread()
        {
            if (WT != null && WT.IsAlive == true)
            {
                // Toggle the status - in case we are still running
                m_bListening = false;
                    
                // Interrupt the thread so it can exit
                WT.Interrupt();
            }
        }

        public void Send(int nClientId, byte[] message)
        {
            if (nClientId > 0)
            {
                ClientConnection c = m_ConnectedClients.GetClientRef(nClientId);
                if (c != null)
                {
                    Send(c, message);
                }
                else
                {
                    LogWarn(String.Concat("Unable to send message - client ID ", nClientId.ToString(), " no longer exists"));
                }
            }
            else
            {
                ClientConnection[] clients; // a copy: a client that closes meanwhile leaves the list
                lock (m_ConnectedClients) clients = m_ConnectedClients.ClientList().ToArray();
                foreach (ClientConnection c in clients)
                {
                    Send(c, message );
                }
            }
        }

        private void Send(ClientConnection c, byte [] message)
        {
            try
            {
                if((c.SocketHandler != null) && (c.SocketHandler.Connected))
                {
                        // Written before Send returns, so a response sent just before the connections close is not lost.
                        // Add a terminator on all messages if one doesn't already exist
                        if ((int)(message[message.Length - 1]) != 0)
                        {
                            byte[] _message = new byte[message.Length + 1];
                            System.Array.Copy(message, _message, message.Length);
                            _message[message.Length] = 0; // Null terminator for end of msgs
                            c.SocketHandler.BeginSend(_message, 0, _message.Length, SocketFlags.None, new AsyncCallback(OnSendMessage), c.SocketHandler).AsyncWaitHandle.WaitOne();
                        }
                        else
                        {
                            c.SocketHandler.BeginSend(message, 0, message.Length, SocketFlags.None, new AsyncCallback(OnSendMessage), c.SocketHandler).AsyncWaitHandle.WaitOne();
                        }
                }
                else
                {
                    LogDebugH(string.Concat("Failed to Send Message: Client Disconnected: ", c.Name));
                }
            }
            catch (SocketException se)
            {
                LogException(se);
            }

        }
        
        public List<IPEndPoint> ClientList()
        {
            List<IPEndPoint> ipList = new List<IPEndPoint>();
            lock (m_ConnectedClients) // its synchronized methods lock it: no client leaves the list meanwhile
            foreach (ClientConnection m_Handler in m_ConnectedClients.ClientList())
            {
                IPEndPoint client = ConnectedClients.RemoteEndPoint(m_Handler) as IPEndPoint;
                if (client != null) // not a closing client
                {
                    ipList.Add(client);
                }
            }

            return ipList;
        }

        public ConnectedClients ConenctedClients()
        {
            return m_ConnectedClients;
        }

        public void DisconnectAllClients()
        {
            LogDebugH("Entered");

            try
            {
                List<ClientConnection> lstClients = m_ConnectedClients.ClientList();

                for (int count = lstClients.Count; (lstClients.Count > 0) && (count >= 0); count--)
                {
                    DisconnectClient(lstClients[0]);
                }
            }
            catch (Exception ex)
            {
                LogNotice("DisconnectClient: Unknown error: " + ex.ToString());
            }
        }

        // Disconnects a connected client given its socket
        public void DisconnectClient(Socket client)
        {
            // Locate the client socket to shutdown
            if (client != null)
            {
                foreach (ClientConnection m_Handler in m_ConnectedClients.ClientList())
                {
                    if (m_Handler.SocketHandler == client)
                    {
                        // found it - disconnect it
                        DisconnectClient(m_Handler);
                        break; // Quit the loop
                    }
                }
            }
        }

        // Disconnects a connected client struct
        public void DisconnectClient(ClientConnection client)
        {
            LogDebugH("DisconnectClient()");

            try
            {
                if (client != null)
                {
                    // Our GUI is expecting a "Close message" for the client - usually generated when the
                    // socket connection is closed. The finally block below raises it on every exit path
                    if (client.SocketHandler.Connected)
                    {
                        client.SocketHandler.Shutdown(SocketShutdown.Both);
                    }

                    client.SocketHandler.Close();
                }
            }
            catch (SocketException)
            {
                // Since this is often called when the socket is already closed, just 
                // catch the exception and log it
                LogNotice("DisconnectClient: Unable to access socket");
            }
            catch (System.ObjectDisposedException)
            {
                // No action needed - Socket has already been disposed by the remote peer finishing communications
                LogNotice("DisconnectClient: Socket already disposed");
            }
            catch (Exception ex)
            {
                LogException(etVELNOLIALogCat.GENERAL_CORE, ex);
            }
            finally // Clean up - even if the next action throws an exception, the client has been disconnected
            {
                // Any clean-up/closing logic should be placed in disconnect - it may be invoked multiple times
                // ClientDisconnect() will be invoked by ANY exit path from here, so place the cleanup code
                // here where we can't miss it when exiting OnDataReceived()
                OnClientConnectionClosedEvent(client);
            }
        }

        /**
         * @function StopListening
         * @brief Public function to stop listening on a port
         * 
         * This function is not syncrhonized or otherwise protected - data corruption (i.e. a crash) may result
         * from simualtenous access into the Socket and Client Sets
         * 
         * On exit, the m_Listener socket member will be closed and null.
         */
        public void StopListening()
		{
            try
            {
                if((m_bListening == true) || ((WT != null) && (WT.IsAlive == true)))
                {
                    m_bListening = false;
                    m_ConnectionResource.Set();
                }
                    
                // Toggle the status - in case we are still running
                m_bListening = false;

                if (m_Listener != null)
                {
                    // Shutdown down both sends and receives on the socket
                    if (m_Listener.Connected)
                    {
                        m_Listener.Shutdown(SocketShutdown.Both);
                    }

                    m_Listener.Close();
                    m_Listener = null;

                    if (ListenerConnectionClosedEvent != null)
                    {
                        ListenerConnectionClosedEvent(m_ListenSocket);
                    }
                }
            }

            catch (Exception e)
            {
                LogException(e);
                if (ListenerConnectionClosedEvent != null)
                {
                    ListenerConnectionClosedEvent(m_ListenSocket);
                }

            }
            finally
            {
                m_Listener = null;
            }
		}

        private void StartListeningThread()
        {
            StartListening(m_ListenSocket);
        }

        private int StartListening(IPEndPoint listenSocket)
		{
            try
            {
                m_ListenerMutex.WaitOne();

                m_bListening = true;

                // Create a TCP/IP socket.
                m_Listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Bind the socket to the local endpoint and listen for incoming connections.
                m_Listener.Bind(listenSocket);
                m_Listener.Listen(100);
                m_ListenSocket = listenSocket;

                // Notify any subscribers that the listener is created. Note that the port may change
                // if the target port is already in use
                if (ListenerConnectionCreatedEvent != null)
                {
                    ListenerConnectionCreatedEvent(m_ListenSocket);
                }

                // Start listening for connections.
                while (m_bListening)
                {
                    // Set the event to nonsignaled state.
                    m_ConnectionResource.Reset();

                    // Start an asynchronous socket to listen for connections.
                    if (m_Listener != null)
                    {
                        LogDebug("StartListening: Waiting for a connection...");
                        m_Listener.BeginAccept(new AsyncCallback(AcceptCallback), m_Listener);
                    }
                    else
                    {
                        break; // StopListening has closed it, and its signal may have gone before the Reset above
                    }

                    // Wait until a connection is made before continuing.
                    m_ConnectionResource.WaitOne();
                }

                StopListening(); // In rare case I yet understand, we get here without m_bListening set to false
                                 // thus leaving the endpoint still open. This will shutdown the connection

            }
            catch (SocketException ex)
            {
                if (ex.ErrorCode == 10048)
                {
                    // The desired listening port is already in use. Try again on the next port.
                    LogError("Port in use - picking next port. Will need to change UI for now");

                    // Release the Mutex otherwise the thread will dead-lock itself in StartListening
                    m_ListenerMutex.ReleaseMutex();

                    m_Listener.Close();
                    listenSocket.Port++;
                    return StartListening(listenSocket);
                }
                else
                {
                    LogException(ex);
                }
            }
            // This exception is thrown when the thread is aborted
            catch (System.Threading.ThreadAbortException ex)
            {
                LogException(ex);
            }
            catch (Exception ex)
            {
                LogException(ex);
                StopListening();
            }
            finally
            {
                LogDebug("Thread StartListening Exiting");
            }

            m_ListenerMutex.ReleaseMutex();

            return (0);
		}

        private void AcceptCallback(IAsyncResult ar)
        {
            Socket handler = null;

            try
            {
                // Signal the main thread to continue.
                m_ConnectionResource.Set();

                // Get the socket that handles the client request.
                Socket listener = (Socket)ar.AsyncState;
                handler = listener.EndAccept(ar);
                IPEndPoint client = handler.RemoteEndPoint as IPEndPoint;

                ClientConnection cc = new ClientConnection();
                cc.SocketHandler = handler;
                m_ConnectedClients.Add(cc);

                // If there are any subscribers to the client connection event send 'em something. This occurs when
                // a connection has been established; it does not mean the remote peer is still connected as data may
                // never be read.
                if (ClientConnectionCreatedEvent != null)
                {
                    ClientConnectionCreatedEvent(m_ConnectedClients.GetClient(handler.RemoteEndPoint), new EventArgs());
                }

                // Client is connected; Now process commands and decide responses/return data
                WaitForData(handler);
            }
            catch (System.ObjectDisposedException ex)
            {
                // Occurs when BeginAccept is called on a non-existant socket
                LogException(ex);
           }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

		private void WaitForData(Socket handler)
		{
            try
            {
                // Create the state object.
                CSocketPacket theSocPkt = new CSocketPacket();
                theSocPkt.thisSocket = handler;

                handler.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, new AsyncCallback(OnDataReceived), theSocPkt);
            }
            catch (SocketException sex)
            {
                LogException(sex);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private void OnDataReceived(IAsyncResult ar)
		{
            ClientConnection peer = null;

            try
            {
                LogDebugH("OnDataReceived(): Starting");

                // Fetch state from async result
                CSocketPacket socketPacket = (CSocketPacket)ar.AsyncState;

                // Shouldn't disconnect - so we can still receive the remaining data (like shutdown)
                // We can't get the useful information otherwise
                if(socketPacket.thisSocket.Connected == true)
                {
                    peer = m_ConnectedClients.GetClient(socketPacket.thisSocket.RemoteEndPoint);
                }
                else
                {
                    LogWarn("OnDataReceived(): Processing remaining data on a closed connection");
                }

                // Fetch the number of bytes read
                int iBytesRead = 0;
                iBytesRead = socketPacket.thisSocket.EndReceive(ar);

                if(iBytesRead <= 0)
                {
                    // Remote peer has disconnected
                    // Close the connection, save the socket
                    // resume listening for a new connection
                    LogDebugH("OnDataReceived(): Disconnecting");
                    DisconnectClient(peer);
                    return;
                }

                // Decode the data
                Decoder d = socketPacket.decoder;
                Char[] baChars = new Char[d.GetCharCount(socketPacket.dataBuffer, 0, iBytesRead)];
                int iCharLen = d.GetChars(socketPacket.dataBuffer, 0, iBytesRead, baChars, 0);
                System.String sData = new System.String(baChars, 0, iCharLen);

                socketPacket.xmlData += sData;

                // We've read the entire buffer, but we have more to receive
                // Process what we have now then go and get some more
                if (socketPacket.xmlData.Length > 0 && socketPacket.xmlData[socketPacket.xmlData.Length - 1] == '\0')
                {
                    // Does it contain more than 1 NULL terminated string? Split ot up to send it to the application
                    string[] messages = socketPacket.xmlData.Split('\0');
                    for (int i = 0; i < messages.Length; i++)
                    {
                        if (messages[i] != "")
                        {
                            MsgReceivedEventArgs arg = new MsgReceivedEventArgs(messages[i]);
                            if (MsgReceivedEvent != null)
                            {
                                MsgReceivedEvent(peer, arg);
                            }
                        }
                    }

                    socketPacket.xmlData = "";

                    // Set up the listener for more data
                    LogDebugH("OnDataReceived(): WaitForData()");
                    WaitForData(socketPacket.thisSocket); // Recurse in
                }
                else
                {
                    LogDebugH("OnDataReceived(): BeginReceive - Not all data received");

                    // Expecting more data, continue to read in data
                    // without notifiying the event recevier
                    socketPacket.thisSocket.BeginReceive(socketPacket.dataBuffer, 0, socketPacket.dataBuffer.Length, SocketFlags.None,
                        new AsyncCallback(OnDataReceived), socketPacket);
                }

            }
            catch (ObjectDisposedException exc)
            {
                // This doesn't really need to be a terrible error - a race condition causes ths
                // to get thrown if a client 'forgets' to send the End-Of-Comms release
                LogException(exc);
                DisconnectClient(((CSocketPacket)ar.AsyncState).thisSocket);
            }
			catch (SocketException e)
			{
				LogException(e);
                DisconnectClient(((CSocketPacket)ar.AsyncState).thisSocket);
			}
		}

		private void OnSendMessage(IAsyncResult ar)
		{
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                if (handler != null)
                {
                    int sent = handler.EndSend(ar);
                    Console.WriteLine("Sent {0} bytes to client.", sent);
                }
                else
                {
                    LogError("Unable to write Data - no handler");
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
		}

        private void OnClientConnectionClosedEvent(ClientConnection client)
        {
            // Remove the Client from the table of open sockets
            m_ConnectedClients.Remove(client);

            LogDebug("Clients Remaining\n" + m_ConnectedClients.DumpClients());

            // No need to kill the connetion - it has already been closed by the remote peer. Just remove it from the table
            LogDebugH("OnClientConnectionClosedEvent()");

            if(ClientConnectionClosedEvent != null)
            {
                ClientConnectionClosedEvent(client, new System.EventArgs());
            }
        }
  	}
}

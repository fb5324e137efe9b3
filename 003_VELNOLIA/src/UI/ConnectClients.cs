/*
 * Tracks socket clients. CSocketPacket holds per-read state, ClientConnection pairs a socket with
 * a name and an ID, and ConnectedClients keeps the list, hands out increasing IDs and chooses one
 * primary client. The ConnectedClients methods that touch the list are marked Synchronized, so
 * each locks the instance, and the lock is re-entrant when they call one another. Clients whose
 * sockets report disconnected are pruned by CleanUpClients when Contains, SelectNewPrimaryClient
 * or GetPrimaryClient meets them. Pruning the primary resets its ID to -1.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

using VELNOLIA.Core;

namespace VELNOLIA.UI {
    public class CSocketPacket {
        public Socket thisSocket;
        public const Int32 BufferSize = 1024;
        public byte[] dataBuffer = new byte[BufferSize];
        public string xmlData = "";
        /// <summary>
        /// A Decoder keeps an incomplete UTF-8 byte sequence between calls, so a character split
        /// across two reads of dataBuffer still decodes.
        /// </summary>
        public System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
    }

    public class ClientConnection : ICloneable {
        public string Name = "";
        public Socket SocketHandler = null;
        public Int32 ClientID = -1;

        /// <summary>
        /// The copy shares the same Socket object; only ID and name are separate fields.
        /// </summary>
        public object Clone() {
            return new ClientConnection() { ClientID = this.ClientID, Name = this.Name, SocketHandler = this.SocketHandler };
        }

        /// <summary>
        /// Two connections are equal when their ClientIDs match, whatever their sockets.
        /// List.Remove in ConnectedClients.Remove uses this, so passing a clone removes the stored
        /// entry.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj != null) && 
                ((obj is ClientConnection) && (this.ClientID == ((ClientConnection)obj).ClientID)));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public class ConnectedClients : AVCLogger {
        public int PrimaryClientId {
            get {
                return m_nPrimaryClientID;
            }
        }
        /// <summary>
        /// The value -1 means no primary client is set.
        /// </summary>
        public int m_nPrimaryClientID = -1;

        private List<ClientConnection> m_ConnectedClients = new List<ClientConnection>();
        /// <summary>
        /// Pre-incremented by GetNextClientId, so IDs start at 1 and are never reused, even after
        /// Clear.
        /// </summary>
        private Int32 m_nNextClientId = 0;

        public ConnectedClients() : base(etAVCLogCat.GENERAL_CORE) {}

        /// <summary>
        /// Returns the stored list itself; the lock covers only the return, not the caller's later
        /// use of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public List<ClientConnection> ClientList() {
            return m_ConnectedClients;
        }

        /// <summary>
        /// A client whose remote end point is already in the list is ignored and keeps its
        /// ClientID. Otherwise it gets the next ID and becomes primary only if none is set. For
        /// example, on an empty list the first two clients get IDs 1 and 2, and client 1 is
        /// primary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Add(ClientConnection client) {
            if (!Contains(client)) {
                client.ClientID = GetNextClientId();
                if (m_nPrimaryClientID == -1) {
                    m_nPrimaryClientID = client.ClientID;
                }

                m_ConnectedClients.Add(client);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Int32 SelectNewPrimaryClient() {
            // After cleanup, the first still-connected client in list order becomes primary. When
            // none remain, -1 is returned and the stored primary ID is left as cleanup set it.
            CleanUpClients();

            foreach (ClientConnection client in m_ConnectedClients) {
                if (client.SocketHandler.Connected) {
                    m_nPrimaryClientID = client.ClientID;
                    return m_nPrimaryClientID;
                }
            }

            return -1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool SetPrimaryClient(Int32 nClientID) {
            // GetClient gives a clone, but its Connected flag reads the shared socket.
            ClientConnection client = GetClient(nClientID);
            if ((client != null) && (client.SocketHandler.Connected)) {
                m_nPrimaryClientID = nClientID;
                return true;
            } else {
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public ClientConnection GetPrimaryClient() {
            // A missing or disconnected primary triggers cleanup and a null result. No new primary
            // is chosen here; SelectNewPrimaryClient does that.
            ClientConnection pc = GetClient(m_nPrimaryClientID);
            if ((pc != null) && pc.SocketHandler.Connected) {
                return pc;
            } else {
                CleanUpClients();
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public ClientConnection GetClient(Int32 nClientId) {
            // Returns a clone so the caller cannot change the stored ID or name; the socket is
            // still shared.
            ClientConnection client = GetClientRef(nClientId);
            if (client != null) {
                return (ClientConnection)client.Clone();
            } else {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public ClientConnection GetClient(EndPoint info) {
            foreach (ClientConnection client in m_ConnectedClients) {
                // The two-argument Equals is the static object.Equals, which accepts a null from
                // RemoteEndPoint.
                if (client.SocketHandler.Connected && Equals(RemoteEndPoint(client), info)) {
                    return (ClientConnection) client.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetClient, this returns the stored entry itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public ClientConnection GetClientRef(Int32 nClientId) {
            foreach (ClientConnection client in m_ConnectedClients) {
                if (client.ClientID == nClientId) {
                    return client;
                }

            }
            return null;
        }

        /// <summary>
        /// Leaves m_nPrimaryClientID and the ID counter as they were.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Clear() {
            m_ConnectedClients.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Remove(ClientConnection client) {
            if (client != null) {
                // Clears the primary when the removed client holds that ID. List.Remove matches by
                // ClientID through ClientConnection.Equals.
                if (client.ClientID == m_nPrimaryClientID) {
                    m_nPrimaryClientID = -1;
                }
                m_ConnectedClients.Remove(client);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public string DumpClients() {
            string sOutString = "Primary Client ID [" + m_nPrimaryClientID.ToString() + "]\n";
            foreach (ClientConnection client in m_ConnectedClients) {
                // The catch keeps one failing entry, such as a closed socket whose RemoteEndPoint
                // throws, from ending the dump; that entry's line just ends early.
                try {
                    sOutString += "Client [" + client.ClientID.ToString() + "] " + client.Name;
                    if (client.SocketHandler.Connected) {
                        sOutString += " " + client.SocketHandler.RemoteEndPoint;
                    }
                    sOutString += "\n";
                } catch {
                    sOutString += "\n";
                }
            }

            return sOutString;
        }

        // NOTE: this method used to compare socket handle to socket handle, but this
        // doesn't work very well across a socket disconnect (the line gets cut, reconnected,
        // and you're left with two client handles that have the same remote endpoint but two
        // different local endpoints.)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool Contains(ClientConnection client) {
            // Entries with a null SocketHandler are skipped. A disconnected entry is logged and
            // marked, and cleanup runs after the loop because removing during foreach would throw.
            bool bFound = false;
            bool bCleanupNecessary = false;

            foreach (ClientConnection connectedClient in m_ConnectedClients) {
                if (connectedClient.SocketHandler != null) {
                    if (!connectedClient.SocketHandler.Connected) {
                        LogError("Contains() has stale Clients\n " + DumpClients());
                        bCleanupNecessary = true;
                    }
                    else if (client.SocketHandler.RemoteEndPoint.Equals(RemoteEndPoint(connectedClient))) {
                        bFound = true;
                        break;
                    }
                }
            }

            if (bCleanupNecessary) {
                CleanUpClients();
            }

            return bFound;
        }

        /// <summary>The client's remote end, or null while its socket closes (RemoteEndPoint then throws).</summary>
        public static EndPoint RemoteEndPoint(ClientConnection client) {
            try {
                return client.SocketHandler.RemoteEndPoint;
            } catch (SocketException) {
                return null;
            } catch (ObjectDisposedException) {
                return null;
            }
        }

        /// <summary>
        /// Collects first and removes afterwards so the list is not changed while it is enumerated.
        /// Each removal goes through Remove, which also clears the primary ID when needed.
        /// </summary>
        private void CleanUpClients() {
            List<ClientConnection> deadClients = new List<ClientConnection>();

            foreach (ClientConnection client in m_ConnectedClients) {
                if (!client.SocketHandler.Connected) {
                    deadClients.Add(client);
                }
            }

            foreach (ClientConnection client in deadClients) {
                this.Remove(client);
            }
        }

        private Int32 GetNextClientId() {
            return (++m_nNextClientId);
        }
    }
}

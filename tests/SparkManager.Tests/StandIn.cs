/*
 * Provides the two helpers each SparkManager fact wraps in using blocks. StandIn runs a Service on
 * a port chosen when it is constructed and points APIInterface at that port. Inbox queues every
 * object APIInterface.MessageReceived delivers, in the order delivered. StandIn's Dispose turns
 * recovery off before stopping APIInterface and only then stops the service.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SparkService;
using Xunit;

// APIInterface and Configuration are static: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SparkManager.Tests
{
    // The signalling service stand-in on a free port, with APIInterface pointed at it.
    public class StandIn : IDisposable
    {
        /// <summary>
        /// Fixed for the lifetime of the instance, so Start after a stop binds the same port again.
        /// </summary>
        public readonly int Port = FreePort();
        public Service Service;

        public StandIn()
        {
            Start();
            APIInterface.Port = Port;
        }

        public void Start()
        {
            // Every Start creates a new Service object, and the field then refers to it.
            Service = new Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
            Service.Start(Port);
        }

        public void Dispose()
        {
            APIInterface.Recover = false;
            APIInterface.Stop();
            Service.Stop();
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose a port; the listener is closed at once and only the number
            // is kept.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    // What APIInterface.MessageReceived hands on, in order.
    public class Inbox : IDisposable
    {
        readonly BlockingCollection<object> messages = new BlockingCollection<object>();

        /// <summary>
        /// The collection's Add method is itself the handler, so messages are queued in delivery
        /// order.
        /// </summary>
        public Inbox() { APIInterface.MessageReceived += messages.Add; }

        public T Next<T>()
        {
            object message;
            // Waits up to five seconds for each message. Messages of other types are taken and
            // dropped along the way, so they cannot be read later.
            while (messages.TryTake(out message, 5000))
                if (message is T)
                    return (T)message;
            throw new TimeoutException("no " + typeof(T).Name);
        }

        /// <summary>
        /// Drains until 500 ms pass with nothing new and counts only messages of type T; everything
        /// taken is gone from the queue.
        /// </summary>
        public int Count<T>()
        {
            int count = 0;
            object message;
            while (messages.TryTake(out message, 500))
                if (message is T)
                    count++;
            return count;
        }

        /// <summary>
        /// Removing the same method group unhooks the handler, since delegates for the same method
        /// on the same target compare equal.
        /// </summary>
        public void Dispose() { APIInterface.MessageReceived -= messages.Add; }
    }
}

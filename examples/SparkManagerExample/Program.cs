// Example: drives SparkManager's APIInterface against the signalling service (or its stand-in,
// stubs/SparkService): registers, initializes and changes settings, places and ends a call, asks for
// the call log, runs discovery and prints the answers.
// Usage: mono SparkManagerExample.exe [port]   (default 6225)
using System;
using System.Collections.Concurrent;
using System.Threading;
using SparkManager;
using SparkManager.Helpers;

namespace SparkManagerExample
{
    static class Program
    {
        /// <summary>
        /// Every message that MessageReceived raises is queued here. Next takes from the queue on
        /// the main thread, so answers are read in arrival order.
        /// </summary>
        static readonly BlockingCollection<object> answers = new BlockingCollection<object>();

        // The next message of type T that APIInterface.MessageReceived handed on, or null after 5 s.
        static T Next<T>() where T : class
        {
            object message;
            // Each TryTake waits up to 5 s, and messages of other types are taken and dropped. The
            // 5 s limit therefore applies to each message, not to the whole search.
            while (answers.TryTake(out message, 5000))
                if (message is T)
                    return (T)message;
            return null;
        }

        static int Main(string[] args)
        {
            // A port argument overrides 6225; a non-number throws.
            APIInterface.Port = args.Length > 0 ? int.Parse(args[0]) : 6225;
            APIInterface.MessageReceived += message =>
            {
                Console.WriteLine("<- {0}", message.GetType().Name);
                answers.Add(message);
            };

            // The registration answer is the first sign of a live service: no
            // RegisterApplicationResponse within 5 s means exit code 1.
            APIInterface.Start(new RegisterApplicationRequest { applicationName = "SparkManagerExample" });
            RegisterApplicationResponse registered = Next<RegisterApplicationResponse>();
            if (registered == null)
            {
                Console.WriteLine("No signalling service on 127.0.0.1:{0}", APIInterface.Port);
                APIInterface.Stop();
                return 1;
            }
            Console.WriteLine("Registered as client {0}", registered.clientId);

            Configuration config = Configuration.Instance;
            Console.WriteLine("Settings initialized: {0}", config.InitializeAndWait());
            Console.WriteLine("SessionMaxBitRate {0}, EnableVideo {1}", config.SessionMaxBitRate, config.EnableVideo);
            config.BeginTransaction();
            // The setting is halved between BeginTransaction and the commit. The line after the
            // commit prints the value then held.
            config.SessionMaxBitRate = config.SessionMaxBitRate / 2;
            config.CommitTransactionAndWait();
            Console.WriteLine("SessionMaxBitRate committed: {0}", config.SessionMaxBitRate);

            APIInterface.SendMessage(new CreateSessionRequest { remoteAddress = "5551234", mediaType = "audio" });
            // The connectionId from this answer is what RequestEndSession needs one second later.
            CreateSessionResponse call = Next<CreateSessionResponse>();
            Console.WriteLine("Call to {0} on connection {1}, status {2}", call.remoteAddress, call.connectionId, call.statusCode);
            Thread.Sleep(1000);
            APIInterface.RequestEndSession(call.connectionId);
            Console.WriteLine("Call ended, status {0}", Next<EndSessionResponse>().statusCode);

            APIInterface.RequestCallLogData();
            GetCallHistoryEntriesResponse log = Next<GetCallHistoryEntriesResponse>();
            Console.WriteLine("Call log, status {0}:", log.statusCode);
            // Both levels of the list are checked, so a response without entries prints just the
            // status line.
            if (log.callHistoryList != null && log.callHistoryList.callHistoryData != null)
                foreach (CallHistoryData entry in log.callHistoryList.callHistoryData)
                    Console.WriteLine("  {0}: {1} {2}, {3} s", entry.callHistoryId, entry.incoming ? "from" : "to",
                        entry.remoteUsers != null ? entry.remoteUsers[0].farEndAddress : "?", entry.duration);

            ManualResetEvent stopped = new ManualResetEvent(false);
            // config is the same Configuration instance as above. The handler prints its settings
            // once discovery stops.
            Discovery discovery = new Discovery(config) { AllowUpdating = true };
            discovery.DiscoverStopped += (source, e) =>
            {
                Console.WriteLine("Discovery: {0} (last state {1})", e.ReturnCode, e.EndState);
                Console.WriteLine("  SipProxyServerList {0}, country code {1}, area code {2}", config.SipProxyServerList, config.DialPlanCountryCode, config.DialPlanAreaCode);
                if (e.Directory != null)
                    Console.WriteLine("  directory {0}:{1} {2} ({3})", e.Directory.address, e.Directory.port, e.Directory.searchRoot, e.Directory.type);
                // Setting stopped releases the main thread, which waits on it below.
                stopped.Set();
            };
            discovery.Start();
            // Waits for the discovery's own Timeout plus 5 s of margin, for example 30 s for a
            // Timeout of 25. The program stops either way.
            stopped.WaitOne(TimeSpan.FromSeconds(discovery.Timeout + 5));

            APIInterface.Stop();
            return 0;
        }
    }
}

/*
 * Drives the SparkManager library end to end against a local signalling service run by StandIn,
 * with Inbox collecting every message APIInterface.MessageReceived hands on. Each fact opens a
 * StandIn and an Inbox in using blocks. Disposing them in reverse order unhooks the inbox, then
 * stops APIInterface with recovery off and stops the service, so the next fact starts
 * disconnected. Register starts APIInterface and waits for the registration answer, which the
 * facts need before sending anything else. The facts cover answer routing, message logging,
 * restart, loss and recovery of the connection, configuration transactions and discovery.
 */
using System;
using System.IO;
using System.Threading;
using SparkManager.Helpers;
using Xunit;

namespace SparkManager.Tests
{
    // The library's jobs through APIInterface and APIManager against the signalling service stand-in.
    public class ApiJobTests
    {
        static RegisterApplicationResponse Register(Inbox inbox)
        {
            // Start connects to the port StandIn set. Next then waits up to five seconds per
            // message for the answer, discarding messages of other types on the way.
            APIInterface.Start(new RegisterApplicationRequest { applicationName = "SparkManager.Tests" });
            return inbox.Next<RegisterApplicationResponse>();
        }

        [Fact]
        public void EachRequestIsAnsweredThroughMessageReceivedByTheClassOfItsName()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            {
                RegisterApplicationResponse registered = Register(inbox);
                Assert.True(APIInterface.Connected);

                APIInterface.RequestCallLogData();
                GetCallHistoryEntriesResponse answer = inbox.Next<GetCallHistoryEntriesResponse>();
                // Later answers carry the clientId handed out at registration.
                Assert.Equal(registered.clientId, answer.clientId);
                Assert.Equal(0, answer.statusCode);

                // a contact sent URL-encoded goes as a copy: the caller's contact keeps its numbers as they were
                Contact contact = new Contact { lastName = "Lee", numberList = new[] { new ContactNumber { data = "+1 555 0100" } } };
                APIInterface.RequestAddContact(contact, true);
                Assert.Equal(0, inbox.Next<AddContactResponse>().statusCode);
                // The + and spaces are still there, so the encoding was applied to a copy and not
                // to this object.
                Assert.Equal("+1 555 0100", contact.numberList[0].data);
            }
        }

        [Fact]
        public void TheLogHoldsEachMessageSentAndReceived()
        {
            string path = Path.Combine(Path.GetTempPath(), "SparkManager.Tests." + Guid.NewGuid().ToString("N"));
            // Logs go into the new folder at DEBUG level with the GENERAL and MESSAGE categories
            // selected.
            APIInterface.InitializeLogging("SparkManager", "SparkManager", path, path, MelvaTo.LEVEL.DEBUG, new[] { "GENERAL", "MESSAGE" });
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            {
                Register(inbox);
                // With logging initialized, registration is expected to produce a
                // RegisterLoggerResponse as well. Waiting for it ensures it has been received and
                // logged before the service stops.
                inbox.Next<RegisterLoggerResponse>();
                // A 2000-character CDATA body checks that a long message is logged whole and that
                // no NUL terminator reaches the log.
                APIInterface.SendMessage(new SendIMMessageRequest { remoteAddress = "lee", message = "<![CDATA[" + new string('x', 2000) + "]]>" });
            }
            // Stopping the shared log file before reading ensures everything written has reached
            // the file.
            MelvaTo.Logger<etSparkManagerLogCat>.LogFileInstance.Stop();

            string log = File.ReadAllText(Path.Combine(path, "SparkManager.txt"));
            // Carriage returns are removed so the check holds for either line ending; each message
            // begins on a new line after its SENT or RECEIVED tag.
            Assert.Contains("SENT: \n<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<RegisterApplicationRequest", log.Replace("\r", ""));
            Assert.Contains("RECEIVED: \n<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<RegisterLoggerResponse", log.Replace("\r", ""));
            Assert.Contains("<message><![CDATA[" + new string('x', 2000) + "]]></message>", log);
            Assert.DoesNotContain("\0", log);
            Directory.Delete(path, true);
        }

        [Fact]
        public void AfterStopAndStartEachMessageArrivesOnce()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            {
                Register(inbox);
                // After Stop and a second registration, each answer must still be delivered only
                // once.
                APIInterface.Stop();
                Assert.False(APIInterface.Connected);
                Register(inbox);

                APIInterface.RequestCallLogData();
                // Count drains the inbox until 500 ms pass with nothing new, so a duplicate
                // arriving shortly after would be counted.
                Assert.Equal(1, inbox.Count<GetCallHistoryEntriesResponse>());
            }
        }

        [Fact]
        public void ConnectionClosedWhenTheServiceGoesThenRecoveryRetriesUntilItIsBack()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            using (var closed = new ManualResetEvent(false))
            {
                APIInterface.ConnectionClosedEventManager onClosed = () => closed.Set();
                APIInterface.ConnectionClosed += onClosed;
                // Recover with a 200 ms RetryTime makes APIInterface reconnect by itself after
                // losing the service.
                APIInterface.Recover = true;
                APIInterface.RetryTime = 200;
                Register(inbox);

                // Stopping the service closes the socket, which must raise ConnectionClosed within
                // five seconds.
                service.Service.Stop();
                Assert.True(closed.WaitOne(5000));
                Assert.False(APIInterface.Connected);
                APIInterface.ConnectionClosed -= onClosed;

                // Recovery tries after a second and finds nothing; the retry timer then reaches the new service.
                Thread.Sleep(1500);
                // StandIn.Start makes a new Service on the same Port, so APIInterface.Port still
                // points at it. The registration answer arrives without calling Register again.
                service.Start();
                inbox.Next<RegisterApplicationResponse>();
                Assert.True(APIInterface.Connected);
            }
        }

        [Fact]
        public void ConfigurationInitializesReadsChangesAndCommitsThroughTheService()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            {
                Register(inbox);
                Configuration config = Configuration.Instance;
                // InitializeAndWait loads the settings from the service, which serves a
                // SessionMaxBitRate of 1920.
                Assert.True(config.InitializeAndWait());
                Assert.Equal(1920, config.SessionMaxBitRate);

                // Changes are made between BeginTransaction and the commit.
                // CommitTransactionAndWait returns once the service has answered and the
                // transaction is closed.
                config.BeginTransaction();
                config.SessionMaxBitRate = 768;
                config.CommitTransactionAndWait();
                Assert.False(config.IsTransactionInProgress);

                // Reading the value straight from the service shows the commit reached it, not
                // just the local copy.
                APIInterface.RequestGetSettings(new[] { "SessionMaxBitRate" });
                Assert.Equal(768, inbox.Next<GetSettingsResponse>().data[0].value.intValue);
            }
        }

        [Fact]
        public void CommitAndWaitWaitsForItsOwnAnswerAfterACommitNobodyWaitedFor()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            using (var committed = new ManualResetEvent(false))
            {
                Register(inbox);
                Configuration config = Configuration.Instance;
                config.InitializeAndWait();
                Configuration.SettingsCommittedEvent onCommitted = e => committed.Set();
                config.SettingsCommitted += onCommitted;
                config.BeginTransaction();
                // Incrementing the current value makes each commit carry a real change.
                config.UserSessionMaxBitRate = config.UserSessionMaxBitRate + 1;
                // This commit does not wait, and its answer is signalled through
                // SettingsCommitted. The second commit then shows that CommitTransactionAndWait is
                // released by its own answer and not by this earlier one.
                config.CommitTransaction();
                Assert.True(committed.WaitOne(5000));
                config.SettingsCommitted -= onCommitted;

                config.BeginTransaction();
                config.UserSessionMaxBitRate = config.UserSessionMaxBitRate + 1;
                config.CommitTransactionAndWait();
                Assert.False(config.IsTransactionInProgress);
            }
        }

        [Fact]
        public void DiscoveryRunsToItsResultAndStoresWhatItFound()
        {
            using (var service = new StandIn())
            using (var inbox = new Inbox())
            using (var stopped = new ManualResetEvent(false))
            {
                Register(inbox);
                DiscoverStoppedEventArgs result = null;
                // AllowUpdating lets discovery carry on to its updating stage and store what it
                // found in Configuration.Instance.
                var discovery = new Discovery(Configuration.Instance) { AllowUpdating = true };
                discovery.DiscoverStopped += (source, e) => { result = e; stopped.Set(); };
                discovery.Start();

                // Discovery gets up to ten seconds. Its result reports success, the state it ended
                // in and the directory it found, and the proxy and country code it found are read
                // back from the shared configuration.
                Assert.True(stopped.WaitOne(10000));
                Assert.Equal(ReturnCode.RC_SUCCESS, result.ReturnCode);
                Assert.Equal(DiscoverState.UpdatingDirectory, result.EndState);
                Assert.Equal("127.0.0.1", Configuration.Instance.SipProxyServerList);
                Assert.Equal("1", Configuration.Instance.DialPlanCountryCode);
                Assert.Equal("dc=example,dc=test", result.Directory.searchRoot);
            }
        }
    }
}

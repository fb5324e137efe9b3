/*
 * Runs end-to-end facts against the add-in that Host sets up: contact indexing and how it follows
 * additions, changes and deletions, ranked lookup, dialing from a journal entry, incoming calls,
 * call history, and the config and log files. Each constructor calls Host.Start so the shared
 * static setup has run first. Facts that wait on events subscribe a handler, trigger the action,
 * poll with Host.WaitUntil and then unsubscribe, so handlers do not carry over into later facts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator;
using oneXCOutlookIntegrator.Native;
using oneXCOutlookIntegrator.Utils;
using SparkManager;
using Xunit;

namespace OutlookIntegrator.Tests
{
    // One test a job, through the add-in as Connect starts it with the stand-ins for Outlook and the service.
    public class JobTests
    {
        public JobTests()
        {
            Host.Start();
        }

        static string[] Names(string number)
        {
            // Maps a number to the full names of the matched contacts, in the order FindContacts
            // returns them.
            return OutlookInterface.FindContacts(number).Select(m => m.FullName).ToArray();
        }

        [Fact]
        public void ContactsAreIndexedSavedAndFollowedWhenAddedChangedOrDeleted()
        {
            // The index file is expected to exist once the startup indexing has finished.
            Assert.True(File.Exists(ContactStore.Instance.FileName));
            // Host.Cy's business number +44 20 7946 0123 reduces to 442079460123.
            Assert.Equal(new[] { "Cy Moss" }, Names("442079460123"));

            ContactItem dee = Host.AddContact("Dee", "Park", "555 010 3000", null);
            // A newly saved contact is findable right away, with no explicit wait for indexing.
            Assert.Equal(new[] { "Dee Park" }, Names("5550103000"));
            dee.BusinessTelephoneNumber = "555 010 4000";
            dee.Save();
            // Changing the number drops the old key and adds the new one.
            Assert.Empty(Names("5550103000"));
            Assert.Equal(new[] { "Dee Park" }, Names("5550104000"));
            List<int> added = new List<int>();
            // The event fires once for each contact indexed; the list collects these calls during
            // the re-index the delete triggers.
            ContactManager.ContactsAddedEventHandler progress = value => added.Add(value);
            ContactManager.Instance.ContactsAddedEvent += progress;
            dee.Delete();   // re-indexes
            Host.WaitForIndex();
            ContactManager.Instance.ContactsAddedEvent -= progress;
            Assert.Empty(Names("5550104000"));
            Assert.Equal(new[] { "Cy Moss" }, Names("442079460123"));
            Assert.Equal(3, added.Count);   // once a contact indexed: Ann, Bob, Cy
        }

        [Fact]
        public void FindContactRanksTheFullMatchFirst()
        {
            List<MatchedContact> matches = OutlookInterface.FindContacts("sip:+1 555 010 2000@10.0.0.9");

            Assert.Equal(new[] { "Ann Lee", "Bob Lee" }, matches.Select(m => m.FullName));
            // FindContacts keeps only the digits before @, giving 15550102000. Host.Ann's number
            // matches all 11 digits and ranks 12, one above the count; Host.Bob's mobile shares
            // the last 10 digits and ranks 10.
            Assert.Equal(new[] { 12, 10 }, matches.Select(m => m.Rank));
        }

        [Fact]
        public void DialingAContactFromItsJournalEntryStartsACallAtTheService()
        {
            // A journal entry linked to Host.Ann. Displaying it gives an inspector whose Standard
            // command bar holds the call button as its first control.
            JournalItem journal = (JournalItem)Host.Outlook.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderJournal).Items.Add();
            journal.Links.Add(Host.Ann);
            journal.Save();
            journal.Display();
            CommandBarButton call = (CommandBarButton)journal.GetInspector.CommandBars["Standard"].Controls[0];
            Assert.True(call.Enabled);
            call.Execute();   // opens WindowCallContact, whose Call button does:
            CallEventArgs outgoing = null;
            CallStateManager.CallOutgoingEvent handler = (s, e) => outgoing = e;
            CallStateManager.GetInstance().CallOutgoing += handler;

            // MakeCall is called directly with the number and contact; the service's report of the
            // call then raises CallOutgoing.
            Assert.True(CallStateManager.GetInstance().MakeCall("+15550102000", new OutlookContact(Host.Ann)));
            Host.WaitUntil(() => outgoing != null);
            CallStateManager.GetInstance().CallOutgoing -= handler;

            // The other party's URI is the dialled string unchanged.
            Assert.Equal("+15550102000", outgoing.OtherParty.m_sUri);
        }

        [Fact]
        public void IncomingCallReachesCallStateManagerWithTheCallersContacts()
        {
            CallEventArgs incoming = null;
            CallStateManager.CallIncomingEvent handler = (s, e) => incoming = e;
            CallStateManager.GetInstance().CallIncoming += handler;

            // The service announces an incoming call from this URI and returns its id; the add-in
            // matches the caller's digits against the index.
            int callId = Host.Service.Incoming("sip:+442079460123@pbx", "Cy");
            Host.WaitUntil(() => incoming != null);
            CallStateManager.GetInstance().CallIncoming -= handler;

            Assert.Equal(callId, incoming.CallId);
            Assert.Equal("sip:+442079460123@pbx", incoming.OtherParty.m_sUri);
            // Only Host.Cy matches 442079460123, so exactly one contact is selected.
            Assert.Equal("Cy Moss", incoming.SelectedContacts.Single().FullName);
        }

        [Fact]
        public void EndedCallsComeBackAsHistoryWithTheContactCalledOrMatched()
        {
            List<CallHistoryEventArgs> entries = new List<CallHistoryEventArgs>();
            int callId = 0;
            CallStateManager.CallHistoryEntryEvent handler = (s, e) => entries.Add(e);
            CallStateManager.CallOutgoingEvent dialled = (s, e) => callId = e.CallId;
            CallStateManager.GetInstance().CallHistoryEntryReceived += handler;
            CallStateManager.GetInstance().CallOutgoing += dialled;

            // Outgoing call to Host.Bob. Its id arrives through CallOutgoing so the fact can hang
            // it up and produce the first history entry.
            CallStateManager.GetInstance().MakeCall("5550102000", new OutlookContact(Host.Bob));
            Host.WaitUntil(() => callId != 0);
            Host.Service.HangUp(callId);
            Host.WaitUntil(() => entries.Count == 1);
            // An incoming call hung up without being answered is recorded as missed. No contact is
            // supplied, so the number 15550102000 is matched, and Host.Ann's full match outranks
            // Host.Bob.
            Host.Service.HangUp(Host.Service.Incoming("+1 555 010 2000", null));
            Host.WaitUntil(() => entries.Count == 2);
            CallStateManager.GetInstance().CallHistoryEntryReceived -= handler;
            CallStateManager.GetInstance().CallOutgoing -= dialled;

            // Entries arrive in the order the calls ended.
            Assert.Equal("Bob Lee", entries[0].OutlookContact.FullName);
            Assert.False(entries[0].CallHistoryData.missed);
            Assert.Equal("Ann Lee", entries[1].OutlookContact.FullName);
            Assert.True(entries[1].CallHistoryData.missed);
        }

        [Fact]
        public void SettingsAreKeptInTheConfigFileAndTheLogIsWritten()
        {
            Config.MinDigitsToMatch = 5;
            Config.ReIndexDuration = 30;   // days: restarts the re-index timer, past int milliseconds
            // Re-initializing reads the file again and returns the values just set, so the setters
            // write through to the config file.
            Config.Initialize();
            Assert.Equal(5, Config.MinDigitsToMatch);
            Assert.Equal(30, Config.ReIndexDuration);
            // Puts back 4 and 10 so later facts see the usual matching and re-index settings.
            Config.MinDigitsToMatch = 4;
            Config.ReIndexDuration = 10;

            // DEBUG is enabled only around the one call and dropped back to ERROR right after it.
            DebugLog.OI.Level = LogFile.LEVEL.DEBUG;
            // The braces are expected in the log as written, not treated as format placeholders.
            new OutlookContactLog().LogDebug("caller {unknown}");
            DebugLog.OI.Level = LogFile.LEVEL.ERROR;
            string log = File.ReadAllText(DebugLog.OI.Name);
            Assert.Contains("caller {unknown}", log);
        }

        /// <summary>
        /// Logable subclass with no members, used only to reach its LogDebug.
        /// </summary>
        class OutlookContactLog : Logable { }
    }
}

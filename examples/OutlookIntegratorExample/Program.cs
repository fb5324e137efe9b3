// Plays Outlook's part for the add-in: a stand-in Application holding a contacts folder and an explorer,
// the add-in's start class Connect, then each job beneath the add-in's WPF windows through its own classes,
// in the order OutlookAddin.Initialize would. The softphone service's stand-in (stubs/SparkService) listens in
// this process on the port given (default 6225) and lets the calls in from the network.
using System;
using System.IO;
using System.Threading;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator;
using oneXCOutlookIntegrator.Native;
using oneXCOutlookIntegrator.Utils;
using SparkManager;

class Program
{
    static void Main(string[] args)
    {
        APIInterface.Port = args.Length > 0 ? int.Parse(args[0]) : 6225;
        SparkService.Service service = new SparkService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
        service.Start(APIInterface.Port);
        Config.LogLevel = LogFile.LEVEL.DEBUG;

        Application outlook = new Application();
        NameSpace mapi = outlook.GetNamespace("MAPI");
        MAPIFolder contacts = mapi.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        ContactItem ann = AddContact(contacts, "Ann", "Lee", "+1 (555) 010-2000", null);
        AddContact(contacts, "Bob", "Lee", null, "555 010 2000");
        AddContact(contacts, "Cy", "Moss", "+44 20 7946 0123", null);
        Explorer explorer = outlook.Explorers.Add(contacts);

        // Outlook loads the add-in. Under Mono, Initialize stops where it first touches a WPF window.
        Connect addin = new Connect();
        addin.OnConnection(outlook);
        Console.WriteLine("Connect.OnConnection returned; the rest of Initialize, as it would run:");
        ContactManager.Instance.ContactsAddedEvent += n => Console.WriteLine("1. ContactsAddedEvent {0} (WindowIndexContacts' progress)", n);
        ContactManager.Instance.Initialise(outlook);
        new InspectorExplorerMonitor(outlook);

        // 1. Contact indexing
        WaitForIndex();
        Console.WriteLine("1. index built: {0} contacts, saved to {1}: {2}", ContactManager.Instance.ContactsIndexed,
            ContactStore.Instance.FileName, File.Exists(ContactStore.Instance.FileName));
        ContactItem dee = AddContact(contacts, "Dee", "Park", "555 010 3000", null);
        Print("1. after Dee was added, 0103000", "0103000");
        dee.MobileTelephoneNumber = "555 010 4000";
        dee.Save();
        Print("1. after Dee's mobile was added, 0104000", "0104000");
        dee.Delete();
        WaitForIndex();
        Print("1. after Dee was deleted, 0104000", "0104000");

        // 2. Find a contact by number
        Print("2. caller sip:+15550102000@pbx", "sip:+15550102000@pbx");
        Print("2. caller 02000 (five digits)", "02000");
        Print("2. caller 123 (under MinDigitsToMatch)", "123");

        // 3. Dial a contact: the explorer's Galdevia menu, Call Contact on the selected contact
        explorer.Select(ann);
        CommandBarPopup menu = (CommandBarPopup)explorer.CommandBars["Menu Bar"].Controls[0];
        Console.WriteLine("3. pressing {0} > {1}: it opens WindowCallContact (WPF, stops here under Mono)",
            menu.Caption, menu.Controls[0].Caption);
        ((CommandBarButton)menu.Controls[0]).Execute();
        WaitUntil(() => CallStateManager.GetInstance().IsRegistered());
        CallStateManager calls = CallStateManager.GetInstance();
        int outgoing = 0, history = 0;
        calls.CallOutgoing += (s, e) => outgoing = e.CallId;
        calls.CallIncoming += (s, e) => Console.WriteLine("4. CallIncoming {0} from {1}: {2} matches, best {3} (WindowContactPopup and the toast are told)",
            e.CallId, e.OtherParty.m_sUri, e.SelectedContacts.Count, e.SelectedContacts.Count > 0 ? e.SelectedContacts[0].FullName : "-");
        calls.CallHistoryEntryReceived += (s, e) => Console.WriteLine("5. CallHistoryEntryReceived {0} {1} {2}{3}: contact {4}",
            ++history, e.CallHistoryData.incoming ? "from" : "to", e.CallHistoryData.remoteUsers[0].farEndAddress,
            e.CallHistoryData.missed ? " (missed)" : "", e.OutlookContact == null ? "-" : e.OutlookContact.FullName);
        Console.WriteLine("3. its Call button: CallStateManager.MakeCall(\"5550102000\") = {0}",
            calls.MakeCall("5550102000", new OutlookContact(ann)));
        WaitUntil(() => outgoing != 0);
        Console.WriteLine("3. the service started call {0}", outgoing);

        // 4. Incoming call from the network, 5. call history: the calls end, the far end hanging up.
        int incoming = service.Incoming("sip:+442079460123@pbx", "Cy");
        Thread.Sleep(500);
        service.HangUp(outgoing);
        service.HangUp(incoming);
        WaitUntil(() => history == 2);

        // 6. First run, About, Options and Help are windows (stop at the call into them); settings and log
        Console.WriteLine("6. settings file {0}: MinDigitsToMatch {1}, ShowContactPopup {2}", "OutlookIntegratorConfig.xml",
            Config.MinDigitsToMatch, Config.ShowContactPopup);
        Console.WriteLine("6. log {0}", DebugLog.OI.Name);

        // Outlook unloads the add-in (under Mono, Terminate stops at the first window it closes).
        addin.OnDisconnection();
        APIInterface.Stop();
        service.Stop();
    }

    static ContactItem AddContact(MAPIFolder folder, string first, string last, string business, string mobile)
    {
        ContactItem contact = (ContactItem)folder.Items.Add(OlItemType.olContactItem);
        contact.FirstName = first;
        contact.LastName = last;
        contact.BusinessTelephoneNumber = business;
        contact.MobileTelephoneNumber = mobile;
        contact.Save();
        return contact;
    }

    static void Print(string what, string number)
    {
        Console.Write("{0}:", what);
        foreach (MatchedContact match in OutlookInterface.FindContacts(number))
            Console.Write(" {0} (rank {1})", match.FullName, match.Rank);
        Console.WriteLine();
    }

    static void WaitForIndex()
    {
        Thread.Sleep(200);
        WaitUntil(() => !ContactManager.Instance.Indexing);
    }

    static void WaitUntil(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++)
            Thread.Sleep(100);
    }
}

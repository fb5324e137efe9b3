/*
 * Builds the shared environment the OutlookIntegrator tests run in. It starts a service on a free
 * loopback port, creates an Outlook application with three saved contacts and an explorer on the
 * contacts folder, and connects the add-in. Static field initializers run in textual order before
 * the static constructor, so the contacts exist before the add-in indexes them. Test classes call
 * the empty Start from their constructors only to trigger this one-time setup. The assembly
 * attribute turns off parallel tests because all of this state is static and shared.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator;
using SparkManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookIntegrator.Tests
{
    // Plays Outlook's part, once for the test run, with the softphone service's stand-in behind the add-in: a
    // contacts folder, an explorer, the add-in started through Connect and, past the point where Initialize stops
    // at WPF under Mono, the rest of Initialize.
    public static class Host
    {
        /// <summary>
        /// Reads its settings from settings.txt next to the test binaries.
        /// </summary>
        public static readonly SparkService.Service Service = new SparkService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
        public static readonly Application Outlook = new Application();
        public static readonly MAPIFolder Contacts = Outlook.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        /// <summary>
        /// Host.Ann and Host.Bob share the digits 5550102000, one as a business number and one as a
        /// mobile number, while Host.Cy shares none. The ranking and matching facts rely on this
        /// overlap.
        /// </summary>
        public static readonly ContactItem Ann = AddContact("Ann", "Lee", "+1 (555) 010-2000", null);
        public static readonly ContactItem Bob = AddContact("Bob", "Lee", null, "555 010 2000");
        public static readonly ContactItem Cy = AddContact("Cy", "Moss", "+44 20 7946 0123", null);
        public static readonly Explorer Explorer = Outlook.Explorers.Add(Contacts);

        static Host()
        {
            // Port 0 makes the OS pick a free port; only the number is kept once the listener
            // stops.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            APIInterface.Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Service.Start(APIInterface.Port);
            // APIInterface.Port and the running service are set up before the add-in starts here.
            new Connect().OnConnection(Outlook);
            ContactManager.Instance.Initialise(Outlook);
            new InspectorExplorerMonitor(Outlook);
            // Both waits return silently after about five seconds if their condition never becomes
            // true.
            WaitForIndex();
            WaitUntil(() => CallStateManager.GetInstance().IsRegistered());
        }

        public static void Start() { }

        public static ContactItem AddContact(string first, string last, string business, string mobile)
        {
            ContactItem contact = (ContactItem)Contacts.Items.Add(OlItemType.olContactItem);
            contact.FirstName = first;
            contact.LastName = last;
            contact.BusinessTelephoneNumber = business;
            contact.MobileTelephoneNumber = mobile;
            contact.Save();
            return contact;
        }

        public static void WaitForIndex()
        {
            // The 200 ms pause gives the add-in time to begin indexing after a change; otherwise
            // Indexing could still read false and the wait would return at once.
            Thread.Sleep(200);
            WaitUntil(() => !ContactManager.Instance.Indexing);
        }

        public static void WaitUntil(Func<bool> done)
        {
            // Polls up to 100 times at 50 ms, about five seconds. It returns without error on
            // timeout, leaving the caller's assertions to report the failure.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }
    }
}

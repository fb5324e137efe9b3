// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook): Outlook is the host program that
// loads the add-in, and it is not in this tree. Plain managed objects with only the members the add-in calls,
// plus what a host does to them: an Application with a MAPI namespace holding a Contacts, a Journal and a
// Deleted Items folder; items saved or deleted in a folder raise its Items events; explorers and inspectors
// (windows) raise their events when opened, activated, switched, selected or closed.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olContactItem = 2,
        olJournalItem = 4
    }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderContacts = 10,
        olFolderJournal = 11
    }

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ItemsEvents_ItemRemoveEventHandler();
    public delegate void WindowEventHandler();
    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public class Application
    {
        private readonly NameSpace m_namespace;

        public Application()
        {
            m_namespace = new NameSpace(this);
        }

        /// <summary>
        /// A fixed value that code may change; Outlook reports its installed build, read-only.
        /// </summary>
        public string Version { get; set; } = "16.0.0.0";
        public Explorers Explorers { get; } = new ExplorersClass();
        public Inspectors Inspectors { get; } = new InspectorsClass();

        /// <summary>
        /// Type is ignored; Outlook accepts only "MAPI".
        /// </summary>
        public NameSpace GetNamespace(string Type)
        {
            return m_namespace;
        }

        public Explorer ActiveExplorer()
        {
            return Explorers.Active;
        }
    }

    public class NameSpace
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> m_folders = new Dictionary<OlDefaultFolders, MAPIFolder>();
        internal int m_nextEntryId;

        internal NameSpace(Application application)
        {
            Application = application;
            m_folders[OlDefaultFolders.olFolderContacts] = new MAPIFolder(this, "Contacts", OlItemType.olContactItem);
            m_folders[OlDefaultFolders.olFolderJournal] = new MAPIFolder(this, "Journal", OlItemType.olJournalItem);
            m_folders[OlDefaultFolders.olFolderDeletedItems] = new MAPIFolder(this, "Deleted Items", OlItemType.olContactItem);
        }

        public Application Application { get; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            // Only Contacts, Journal and Deleted Items exist here: any other folder type throws
            // KeyNotFoundException, where Outlook returns its Inbox, Calendar and other default
            // folders.
            return m_folders[FolderType];
        }

        // The saved item with this EntryID in any folder of the store, or null.
        public object GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            // An unknown EntryID gives null and EntryIDStore is ignored; Outlook raises an error
            // when no item has that ID.
            foreach (MAPIFolder folder in m_folders.Values)
            {
                object item = folder.Find(EntryIDItem);
                if (item != null)
                    return item;
            }
            return null;
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(NameSpace session, string name, OlItemType type)
        {
            Session = session;
            Name = name;
            DefaultItemType = type;
            Items = new Items(this);
            Folders = new Folders(this);
        }

        public NameSpace Session { get; }
        public string Name { get; }
        public OlItemType DefaultItemType { get; }
        public string StoreID { get; } = "STORE-1";
        public Items Items { get; }
        public Folders Folders { get; }

        internal object Find(string entryId)
        {
            foreach (OutlookItem item in Items)
                if (item.EntryID == entryId)
                    return item;
            foreach (MAPIFolder folder in Folders)
            {
                object found = folder.Find(entryId);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class Folders : IEnumerable
    {
        private readonly MAPIFolder m_parent;
        private readonly List<MAPIFolder> m_folders = new List<MAPIFolder>();

        internal Folders(MAPIFolder parent)
        {
            m_parent = parent;
        }

        public int Count { get { return m_folders.Count; } }

        public MAPIFolder Add(string Name)
        {
            MAPIFolder folder = new MAPIFolder(m_parent.Session, Name, m_parent.DefaultItemType);
            m_folders.Add(folder);
            return folder;
        }

        public IEnumerator GetEnumerator()
        {
            return m_folders.GetEnumerator();
        }
    }

    public class Items : IEnumerable
    {
        private readonly MAPIFolder m_folder;
        private readonly List<OutlookItem> m_items = new List<OutlookItem>();

        internal Items(MAPIFolder folder)
        {
            m_folder = folder;
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;
        public event ItemsEvents_ItemChangeEventHandler ItemChange;
        public event ItemsEvents_ItemRemoveEventHandler ItemRemove;

        public int Count { get { return m_items.Count; } }

        // A new unsaved item of the folder; Save puts it in.
        public object Add(object Type = null)
        {
            OlItemType type = Type is OlItemType ? (OlItemType)Type : m_folder.DefaultItemType;
            if (type == OlItemType.olJournalItem)
                return new JournalItem { Parent = m_folder };
            return new ContactItem { Parent = m_folder };
        }

        public IEnumerator GetEnumerator()
        {
            return new List<OutlookItem>(m_items).GetEnumerator();
        }

        internal void Saved(OutlookItem item)
        {
            if (m_items.Contains(item))
            {
                ItemChange?.Invoke(item);
                return;
            }
            m_items.Add(item);
            ItemAdd?.Invoke(item);
        }

        internal void Removed(OutlookItem item)
        {
            m_items.Remove(item);
            ItemRemove?.Invoke();
        }
    }

    public class OutlookItem
    {
        public string EntryID { get; private set; }
        public object Parent { get; internal set; }

        public Inspector GetInspector { get; internal set; }

        public void Save()
        {
            MAPIFolder folder = (MAPIFolder)Parent;
            // EntryIDs are "ENTRY-" plus a counter shared by the namespace, not the long
            // hexadecimal strings Outlook assigns.
            if (EntryID == null)
                EntryID = "ENTRY-" + (++folder.Session.m_nextEntryId);
            folder.Items.Saved(this);
        }

        // Moves the item to Deleted Items.
        public void Delete()
        {
            // An item already in Deleted Items is removed and saved back there; Outlook deletes
            // such an item permanently.
            MAPIFolder folder = (MAPIFolder)Parent;
            folder.Items.Removed(this);
            Parent = folder.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            ((MAPIFolder)Parent).Items.Saved(this);
        }

        // Opens the item in an inspector window.
        public void Display(object Modal = null)
        {
            // Modal is ignored, so this never blocks, unlike Outlook's Display(true).
            if (GetInspector == null)
            {
                GetInspector = new InspectorClass(this);
                ((MAPIFolder)Parent).Session.Application.Inspectors.Opened(GetInspector);
            }
            GetInspector.Activate();
        }
    }

    public class ContactItem : OutlookItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }

        public string FullName
        {
            // Read-only and built from FirstName and LastName only; Outlook's FullName can be set
            // and takes in middle name, title and suffix.
            get { return (FirstName + " " + LastName).Trim(); }
        }

        public string LastNameAndFirstName
        {
            get { return LastName + ", " + FirstName; }
        }
    }

    public class JournalItem : OutlookItem
    {
        public string Subject { get; set; }
        public Links Links { get; } = new Links();
    }

    public class Links : IEnumerable
    {
        private readonly List<Link> m_links = new List<Link>();

        public int Count { get { return m_links.Count; } }

        // 1-based, as in the host.
        public Link this[object Index]
        {
            get { return m_links[(int)Index - 1]; }
        }

        public Link Add(object Item)
        {
            Link link = new Link { Item = Item };
            m_links.Add(link);
            return link;
        }

        public IEnumerator GetEnumerator()
        {
            return m_links.GetEnumerator();
        }
    }

    public class Link
    {
        public object Item { get; internal set; }
    }

    public class Selection : IEnumerable
    {
        internal readonly List<object> m_items = new List<object>();

        public int Count { get { return m_items.Count; } }

        // 1-based, as in the host.
        public object this[object Index]
        {
            get { return m_items[(int)Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }

    public class Explorer
    {
        public event WindowEventHandler ExplorerEvents_Event_Activate;
        public event WindowEventHandler ExplorerEvents_Event_Deactivate;
        public event WindowEventHandler ExplorerEvents_Event_Close;
        public event WindowEventHandler FolderSwitch;
        public event WindowEventHandler SelectionChange;

        internal Explorers m_explorers;

        public MAPIFolder CurrentFolder { get; private set; }
        public Selection Selection { get; } = new Selection();
        public CommandBars CommandBars { get; } = new CommandBars();

        public void Activate()
        {
            Explorer previous = m_explorers.Active;
            if (previous == this)
                return;
            m_explorers.Active = this;
            previous?.ExplorerEvents_Event_Deactivate?.Invoke();
            ExplorerEvents_Event_Activate?.Invoke();
        }

        public void SelectFolder(MAPIFolder Folder)
        {
            CurrentFolder = Folder;
            Selection.m_items.Clear();
            FolderSwitch?.Invoke();
        }

        // The user selects items of the current folder.
        public void Select(params object[] items)
        {
            Selection.m_items.Clear();
            Selection.m_items.AddRange(items);
            SelectionChange?.Invoke();
        }

        public void Close()
        {
            m_explorers.Closed(this);
            ExplorerEvents_Event_Close?.Invoke();
        }
    }

    public class ExplorerClass : Explorer
    {
    }

    public class Explorers : IEnumerable
    {
        private readonly List<Explorer> m_explorers = new List<Explorer>();

        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        internal Explorer Active { get; set; }

        public int Count { get { return m_explorers.Count; } }

        // Opens a new explorer window on a folder.
        public Explorer Add(object Folder)
        {
            // The window is shown, given its folder and activated at once; in Outlook an explorer
            // from Add stays hidden until its Display is called.
            ExplorerClass explorer = new ExplorerClass { m_explorers = this };
            m_explorers.Add(explorer);
            NewExplorer?.Invoke(explorer);
            explorer.SelectFolder((MAPIFolder)Folder);
            explorer.Activate();
            return explorer;
        }

        internal void Closed(Explorer explorer)
        {
            m_explorers.Remove(explorer);
            if (Active == explorer)
                Active = null;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Explorer>(m_explorers).GetEnumerator();
        }
    }

    public class ExplorersClass : Explorers
    {
    }

    public class Inspector
    {
        public event WindowEventHandler InspectorEvents_Event_Activate;
        public event WindowEventHandler InspectorEvents_Event_Deactivate;
        public event WindowEventHandler InspectorEvents_Event_Close;

        internal Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; }
        public CommandBars CommandBars { get; } = new CommandBars();

        public void Activate()
        {
            InspectorEvents_Event_Activate?.Invoke();
        }

        /// <summary>
        /// SaveMode is ignored: nothing is saved or discarded, where Outlook acts on olSave,
        /// olDiscard or olPromptForSave.
        /// </summary>
        public void Close(object SaveMode = null)
        {
            ((OutlookItem)CurrentItem).GetInspector = null;
            InspectorEvents_Event_Deactivate?.Invoke();
            InspectorEvents_Event_Close?.Invoke();
        }
    }

    public class InspectorClass : Inspector
    {
        internal InspectorClass(object item) : base(item)
        {
        }
    }

    public class Inspectors
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal void Opened(Inspector inspector)
        {
            NewInspector?.Invoke(inspector);
        }
    }

    public class InspectorsClass : Inspectors
    {
    }
}

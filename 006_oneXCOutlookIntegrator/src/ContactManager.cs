using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using oneXCOutlookIntegrator.Native;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
	//----------------------------------------------
	// Singleton ContactManager class
	//----------------------------------------------
	class ContactManager : Logable
	{
		#region Delegates

		public delegate void ContactsAddedEventHandler(int value);
		public delegate void IndexingCompleteEventManager();

		#endregion

		#region Public Methods

		/// <summary>
		/// ContactManager constructor
		/// </summary>
		/// 
		public ContactManager()
		{
		}

		public void LogMessage(String logTxt)                        
		{
            base.LogMessage("ContactManager:" + logTxt);
		}

		public void LogDebug(String logTxt)                       
		{
            base.LogDebug("ContactManager:" + logTxt);
		}

		public void LogError(String logTxt)                      
		{
            base.LogError("ContactManager:" + logTxt);
		}

		public new void Log(String logTxt)                      
		{
            base.Log("ContactManager:" + logTxt);
		}

		// 
		// Event to dispatch indexing completion. Use this delegate when adding events.
		//

		public event IndexingCompleteEventManager IndexCompleteEvent;

		// 
		// Event to dispatch num contacts indexed
		//

		public event ContactsAddedEventHandler ContactsAddedEvent;

		// 
		// Singleton
		//

		private readonly string m_sContactStoreName = Utility.GetDataDirectoryPath()+"\\OutlookContactStore.xml";
        public static readonly ContactManager m_instance = new ContactManager();
        private static readonly object mPadlock = new object();
        public static ArrayList m_folderEventList = new ArrayList();
        public static ContactManager Instance
        {
            get
            {               
                return m_instance;
            }
        }


		private const int MAX_CONT_DELETED = 10;

		// 
		// Private members
		//

		private Application m_outlookApp;
		private NameSpace m_mapiNamespace;
		private MAPIFolder m_defaultFolder;
		private MAPIFolder m_deletedItemsFolder;
		private ContactStore m_contactStore;
		private Items m_folderItems;
		private bool m_bIsHashDirty;
		private bool m_timerStarted;
		private bool m_bIndexing;
		private int m_nFoldersAdded;
		private int m_nContactsAdded;
		private int m_nContactsDeleted;
		private int m_nOutlookContacts;
		private int m_outlookContactEntries;
		private int m_dataStoreContactEntries;
        
		// 
		// Accessible properties
		//

		public int ContactsIndexed
		{
			get { return m_nContactsAdded; }
			set { m_nContactsAdded = value; }
		}

		public int FoldersIndexed
		{
			get { return m_nFoldersAdded; }
			set { m_nFoldersAdded = value; }
		}

		public bool Indexing
		{
			get { return m_bIndexing; }
		}

		/// <summary>
		/// Hooks the contact index to Outlook: loads the saved index, or builds it when there is none
		/// or it is due, and follows the contacts added to, changed in and deleted from the contacts folder.
		/// </summary>
		public void Initialise(Application outlookApp)
		{
			m_outlookApp = outlookApp;
			m_mapiNamespace = m_outlookApp.GetNamespace("MAPI");
			m_defaultFolder = m_mapiNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
			m_deletedItemsFolder = m_mapiNamespace.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
			m_contactStore = ContactStore.Instance;
			m_contactStore.FileName = m_sContactStoreName;

			m_folderItems = m_defaultFolder.Items;
			m_folderItems.ItemAdd += FolderItems_ItemAdd;
			m_folderItems.ItemChange += FolderItems_ItemChange;
			m_folderItems.ItemRemove += FolderItems_ItemRemove;
			m_folderEventList.Add(m_folderItems);

			Items deletedItems = m_deletedItemsFolder.Items;
			deletedItems.ItemAdd += Items_ItemAdd;
			deletedItems.ItemChange += DeletedItems_ItemChange;
			deletedItems.ItemRemove += Items_ItemRemove;
			m_folderEventList.Add(deletedItems);

			if (!LoadContacts() || VerifyReIndexSchedule())
				IndexContacts();
			else
				StartReIndexTimer();
		}

        public void Terminate()
        {
            try
            {
                LogDebug("Terminate");
                // if timer is running, stop it
                StopTimer();

                if (m_bIsHashDirty)
                {
                    // save before termination
                    SaveIndexToFile();
                }

                m_folderEventList.Clear();

                m_folderItems = null;
                m_outlookApp = null;
                m_mapiNamespace = null;
                m_defaultFolder = null;
                m_deletedItemsFolder = null;

                LogDebug("Terminate Complete");

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (System.Exception e)
            {
                LogError(e.ToString());
            }
        }

		/// <summary>
		/// Method to check if the contact DB needs to be re-indexed based on the re-index
		/// period.
		/// </summary>
		/// <returns></returns>
		public bool VerifyReIndexSchedule()
		{
            if ((DateTime.Now - Config.LastIndex).TotalDays
                > Config.ReIndexDuration)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Starts the IndexTimer - this is tied to periodic re-indexing of contacts
		/// </summary>
		public void StartReIndexTimer()
		{
			LogMessage("Starting Re-Index Timer");

			long nDurationMs = Config.ReIndexDuration * 1000L * 60 * 60 * 24;
			
			TimeSpan currentDate = DateTime.Now - Config.LastIndex;
            long nNextRun = nDurationMs - (long)(currentDate.TotalMilliseconds);
			
			// if nNextRun is < 0 then wait a full period
			if (nNextRun < 0)
			    nNextRun = nDurationMs;

			StartTimer(nNextRun, nDurationMs);
		}

		/// <summary>
		/// Method to start the indexing of OL contacts.
		/// Will perform a full refresh of all contacts to be safe
		/// </summary>
		/// <returns></returns>
		public bool IndexContacts()
		{
            // set flag
            m_bIndexing = true;

			m_nContactsAdded = 0;
			m_nContactsDeleted = 0;

			// subscribe for the completion of thread execution and start contact indexing.
			OutlookInterface.Instance.ThreadCompleted-=new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
			OutlookInterface.Instance.ThreadCompleted+=new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
			OutlookInterface.Instance.StartContactIndexingProcess();

			// Set the last updated time
            Config.LastIndex = DateTime.Now;

			// Start Re Index Timer again (in case it is still running)
			StartReIndexTimer();

			//success
			return true;
		}

		void Instance_ThreadCompleteEvent()
		{
            // clear the flag
            m_bIndexing = false;

			// Fire event so we can update the UI
			if (IndexCompleteEvent != null) 
                IndexCompleteEvent();
		}

		/// <summary>
		/// Counts a contact the index thread has added; ContactsAddedEvent tells the number indexed so far.
		/// </summary>
		public void ContactIndexed()
		{
			m_nContactsAdded++;
			if (ContactsAddedEvent != null)
				ContactsAddedEvent(m_nContactsAdded);
		}

		/// <summary>
		/// Method to save a copy of the current contact store into an XML file
		/// </summary>
		/// 
		public bool SaveIndexToFile()
		{
			// save the contacts 
			bool bRet = false;
			try
			{
				bRet = m_contactStore.SaveContacts();
			}
			catch (System.Exception e)
			{
				LogError("Exception saveIndexToFile " + e.Message);
			}

			return bRet;
		}

		/// <summary>
		/// Method to load a copy of the current contact store into an XML file
		/// </summary>
		///
		public bool LoadContacts()
		{
            bool bRet = false;
			try
			{
				// load the contacts
				bRet = m_contactStore.LoadContacts();
			}
			catch (System.Exception e)
			{
				LogError(e.ToString());
			}

            return bRet;
		}

		/// <summary>
		/// Method to clear the current contact store
		/// </summary>
		///
		public void ClearContacts()
		{
            try
            {
                if (m_contactStore != null)
                {
                    m_contactStore.ClearContacts();
                }
            }
            catch ( System.Exception e )
            {
                LogError(e.ToString());
            }
		}

		/// <summary>
		/// Method to verify the stats and log the results. Enable debug log
		/// to record the results. 
		/// </summary>
		/// 
		public void VerifyContactStats()
		{
			if (DebugLog.DebugLoggingEnabled)
			{
				lock (mPadlock)
				{
					m_dataStoreContactEntries = m_outlookContactEntries = m_nContactsAdded = m_nOutlookContacts = 0;

					// obtain the data from outlook
					CountContactEntriesRecursive(m_defaultFolder);

					// now count the entries in the datastore
					CountDataStoreContactEntries();

					// and log the results
					LogDebug("Total number of Contact entries in outlook: " + m_outlookContactEntries.ToString());
					LogDebug("Total number of Contact entries in DataStore: " + m_dataStoreContactEntries.ToString());
					LogDebug("Total number of Contacts in Outlook: " + m_nOutlookContacts.ToString());
					LogDebug("Total number of Contacts in DataStore: " + m_nContactsAdded.ToString());
				}
			}
		}

		/// <summary>
		/// Method to find a contact within the contact store. Returns a 
		/// sorted list of matching contacts in order of priority.
		/// </summary>
		/// <param name="phoneNum"></param>
		/// <returns></returns>
		public List<MatchedContact> FindContact(String phoneNum)
		{
			lock (mPadlock)
			{
				List<MatchedContact> retList = new List<MatchedContact>();

				try
				{
					String sFormattedNumber = Utility.FormatNumber(phoneNum);
					int nDialDigits = sFormattedNumber.Length;

					Log("Finding Contact for CLI: " + phoneNum);
					// check phone number length before attempting to match
					if (nDialDigits >= Config.MinDigitsToMatch )
					{
						// now do the matching
						String numbers = Utility.StripToMinimumDigits(sFormattedNumber);

						// use the contact store
						List<ContactEntry> contacts = m_contactStore[numbers];	

						if (contacts != null)
							retList = FindMatchedContacts(sFormattedNumber, contacts);

						// finally sort the list with the best match first
						retList.Sort(new MatchedContactRankComparer());
					}
				}
				catch (System.Exception ex)
				{
					LogError(ex.ToString());
					retList = new List<MatchedContact>();	// show nothing if we have nothing, no matter what the error...
				}

				return retList;
			}
		}

		#endregion

		#region ReIndex Timer

		/// <summary>
		/// Start re-index timer - nNextRun indicates time to first event and
		/// repeat the event every nDurationMs milliseconds.
		/// </summary>
		/// <param name="nNextRun"></param>
		/// <param name="nDurationMs"></param>
		private void StartTimer(long nNextRun, long nDurationMs)
		{
			LogMessage("ReIndexing will occur in " + nNextRun + " ms");
			// Stop any timer if running
			if (m_timerStarted == true)
			{
				StopTimer();
			}

			OutlookInterface.Instance.StartReIndexTimer(nNextRun);

			m_timerStarted = true;
		}

		/// <summary>
		/// Method to stop re-index timer
		/// </summary>
		/// 
		private void StopTimer()
		{
			LogMessage("Stopping Timer");
			OutlookInterface.Instance.StopReIndexTimer();
		}

		private void TimerProc(Object state)
		{
			LogDebug("Re-Index Timer expired");

			// re-index 
			IndexContacts();
		}


		#endregion

		#region Private Methods
		/// <summary>
		/// Method to remove a given contact from the contact store
		/// </summary>
		/// <param name="oContact"></param>
		/// 
		private void RemoveContact(ContactItem oContact)
		{
            m_bIsHashDirty = true;

			LogDebug("Remove Contact: " + oContact.LastNameAndFirstName);
			m_contactStore.RemoveContact(oContact);

			// decrement the count
			m_nContactsAdded--;
		}

		/// <summary>
		/// Method to add a given contact to the contact store
		/// </summary>
		/// <param name="oContact"></param>
		///
		private void AddContact(ContactItem oContact, string sFolderID)
		{
			m_bIsHashDirty = true;

			// add the new contact
			m_nContactsAdded++;

			m_contactStore.AddContact(oContact, sFolderID);
		}

		/// <summary>
		/// Method to find the contacts matching the given number and add them to a
		/// sorted list.
		/// </summary>
		/// <param name="sNumber"></param>
		/// <param name="contactList"></param>
		/// <returns></returns>
		List<MatchedContact> FindMatchedContacts(String sNumber, List<ContactEntry> contactList)
		{
			List<MatchedContact> retlist = new List<MatchedContact>();

			foreach (ContactEntry contactEntry in contactList)
			{
				ContactItem matchedContact = (ContactItem)m_mapiNamespace.GetItemFromID(contactEntry.EntryID, contactEntry.StoreID);

				if (matchedContact != null)
				{
					// Store the details
					MatchedContact entryDetails = new MatchedContact(contactEntry.GetRank(sNumber, Config.MinDigitsToMatch), matchedContact);

					LogMessage("Matched Contact: " + matchedContact.LastNameAndFirstName + "\tRank " + entryDetails.Rank + "\t#" + contactEntry.PhoneNumber);

					// Do we have one for this contact in the list
					if (!retlist.Contains(entryDetails))
					{
						// find this contact in the list
						int index = retlist.BinarySearch(entryDetails, new MatchedContactItemComparer());

						// do we need to add or reassign?
						if (index < 0)
						{
							retlist.Insert(~index, entryDetails);
						}
						else
						{
							// find and replace
							MatchedContact updateContact = retlist[index];
							
							LogMessage("Replacing " + updateContact.Contact.LastNameAndFirstName + " Rank " + updateContact.Rank + " : " + entryDetails.Rank);
							updateContact.Rank = Math.Max(updateContact.Rank, entryDetails.Rank);
						}
					}
				}
			}

			return retlist;
		}

		// recurse and count the entries in Outlook
		private bool CountContactEntriesRecursive(MAPIFolder contactFolder)
		{
			try
			{
				if (contactFolder == null)
					return false;

				// count the entries
				CountTotalContactEntries(contactFolder);

				// recurse through folders
				foreach (MAPIFolder pFolder in contactFolder.Folders)
				{
					// Recursively Index contact folders
					CountContactEntriesRecursive(pFolder);
				}
			}
			catch (System.Exception e)
			{
				LogError(e.ToString());
				return false;
			}

			return true;
		}

		// count the entries in outlook
		private bool CountTotalContactEntries(MAPIFolder contactFolder)
		{
			try
			{
				// Extract Contact Items
				foreach (object item in contactFolder.Items)
				{
					if (item is ContactItem)
					{
						ContactItem contact = item as ContactItem;
						
						m_nOutlookContacts++;

						if (contact.HomeTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.BusinessTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.MobileTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.Business2TelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.AssistantTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.CarTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.CompanyMainTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.OtherTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}

						if (contact.PrimaryTelephoneNumber != null)
						{
							m_outlookContactEntries++;
						}
					}						


				}
			}
			catch (System.Exception e)
			{
                LogError(e.ToString());
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Method to count the number of entries in the datastore
		/// </summary>
		private void CountDataStoreContactEntries()
		{
			m_contactStore.GetNumberOfEntries();
		}

		void FolderItems_ItemRemove()
		{
			LogDebug("Item Removed");

			// increment the deletion count
			m_nContactsDeleted++;

			if (m_nContactsDeleted >= (MAX_CONT_DELETED * m_nContactsAdded) / 100)
				IndexContacts();
		}

		void FolderItems_ItemAdd(Object Item)
		{
			// extract the contact and add or update the contact in the index
			if (Item is ContactItem)
			{
				ContactItem oContact = Item as ContactItem;
				
				if (oContact != null)
				{
					MAPIFolder oFolder = oContact.Parent as MAPIFolder;

					if (oFolder != null)
						AddContact(oContact, oFolder.StoreID);
				}
			}
		}

		void FolderItems_ItemChange(Object Item)
		{
			// extract the contact and add or update the contact in the index
			if (Item is ContactItem)
			{
				ContactItem oContact = Item as ContactItem;

				if (oContact != null)
				{
					LogMessage("Contact Changed " + oContact.LastNameAndFirstName);

					// first remove the contact from the index
					RemoveContact(oContact);

					// and then add it back
					MAPIFolder oFolder = oContact.Parent as MAPIFolder;

					if (oFolder != null)
						AddContact(oContact, oFolder.StoreID);
				}
			}
		}

		void DeletedItems_ItemAdd(Object Item)
		{
			if (Item is ContactItem)
			{
				ContactItem oContact = Item as ContactItem;
				LogDebug("Contact Added to Deleted Items " + oContact.LastNameAndFirstName);
			}
		}

		void DeletedItems_ItemChange(Object Item)
		{
			if (Item is ContactItem)
			{
				ContactItem oContact = Item as ContactItem;
				LogDebug("Contact Added to Deleted Items " + oContact.LastNameAndFirstName);
			}
		}

		void Items_ItemRemove()
		{
			LogDebug("Items_ItemRemove is not implemented.");
		}

		void Items_ItemAdd(Object Item)
		{
			// extract the contact and remove it from the index
			if (Item is ContactItem)
			{
				ContactItem oContact = Item as ContactItem;
				
				// Removal of a contact
				LogDebug("Contact Removed " + oContact.LastNameAndFirstName);

				// remove it
				RemoveContact(oContact);
			}
		}
		#endregion

		#region Unit Test Methods
		//
		// Unit Test Methods
		//
		public void ReloadContacts()
		{
			ClearContacts();

			LoadContacts();
		}

		public void SetScheduleToDays()
		{
			LogMessage("Unit Test: Starting Re-Index Timer");

			int nDurationMs = Config.ReIndexDuration * 1000 * 60;

			int nNextRun = nDurationMs;

			StartTimer(nNextRun, nDurationMs);
		}
		#endregion
	}
}

/*
 * Keeps a phone-number index of Outlook contacts in one shared dictionary reached through
 * Instance. AddContact files each non-empty phone field under the contact's EntryID and store ID.
 * RemoveContact drops every entry with that EntryID. The indexer hands out copies of a key's list.
 * Every dictionary access, including the file save and load, happens under m_lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator.Native
{
    /// <summary>
    /// The index of Outlook contacts by phone number: a ContactDictionary in memory, saved to and
    /// loaded from an XML file. The indexing thread and Outlook's item events both write to it.
    /// </summary>
    class ContactStore : Logable
    {
        /// <summary>
        /// Built once by the static initializer. Every caller shares this instance and its
        /// dictionary.
        /// </summary>
        private static readonly ContactStore m_instance = new ContactStore();
        public static ContactStore Instance
        {
            get { return m_instance; }
        }

        private ContactDictionary m_contacts = new ContactDictionary();
        /// <summary>
        /// Empty until set. SaveContacts and LoadContacts use whatever path it holds at call time.
        /// </summary>
        private string m_sFileName = "";
        private readonly object m_lock = new object();

        public string FileName
        {
            get { return m_sFileName; }
            set { m_sFileName = value; }
        }

        /// <summary>
        /// The entries indexed under a key (Utility.StripToMinimumDigits), or null.
        /// </summary>
        public List<ContactEntry> this[string key]
        {
            get
            {
                lock (m_lock)
                {
                    List<ContactEntry> entries = m_contacts[key];
                    // A copy is returned so the caller can walk it while other threads keep
                    // changing the store. A null list passes through as null.
                    return entries == null ? null : new List<ContactEntry>(entries);
                }
            }
        }

        /// <summary>
        /// Indexes every phone number the contact holds.
        /// </summary>
        public void AddContact(ContactItem oContact, string sStoreID)
        {
            lock (m_lock)
            {
                // A number held in two fields, for example primary and business, is passed to
                // AddNumber twice.
                foreach (string sNumber in PhoneNumbers(oContact))
                    m_contacts.AddNumber(sNumber, oContact.EntryID, sStoreID);
            }
        }

        /// <summary>
        /// Removes every entry of the contact, whatever numbers it held when it was indexed.
        /// </summary>
        public void RemoveContact(ContactItem oContact)
        {
            lock (m_lock)
            {
                // Matches on EntryID rather than the contact's current numbers. A contact whose
                // mobile number was edited therefore still loses the entry filed under the old
                // number.
                foreach (ContactDictionary.KeyValuePair pair in m_contacts.KeyPair)
                {
                    // Each list is copied with ToArray before the walk, because RemoveContact can
                    // change the list being iterated.
                    foreach (ContactEntry entry in pair.List.ToArray())
                    {
                        if (entry.EntryID == oContact.EntryID)
                            m_contacts.RemoveContact(entry);
                    }
                }
            }
        }

        public void ClearContacts()
        {
            lock (m_lock)
            {
                m_contacts.ClearContactHashTable();
            }
        }

        public int GetNumberOfEntries()
        {
            lock (m_lock)
            {
                return m_contacts.CountNumberOfEntries();
            }
        }

        public bool SaveContacts()
        {
            lock (m_lock)
            {
                using (StreamWriter writer = new StreamWriter(m_sFileName))
                {
                    new XmlSerializer(typeof(ContactDictionary)).Serialize(writer, m_contacts);
                }
            }
            // Returns true whenever no exception is thrown. A failed open or write surfaces as an
            // exception from StreamWriter or Serialize, not as false.
            return true;
        }

        public bool LoadContacts()
        {
            // A missing file leaves the current dictionary in place and returns false.
            if (!File.Exists(m_sFileName))
                return false;

            lock (m_lock)
            {
                using (StreamReader reader = new StreamReader(m_sFileName))
                {
                    // The loaded dictionary replaces the old one outright. Entries added before
                    // the load are lost, not merged.
                    m_contacts = (ContactDictionary)new XmlSerializer(typeof(ContactDictionary)).Deserialize(reader);
                }
            }
            return true;
        }

        private static IEnumerable<string> PhoneNumbers(ContactItem oContact)
        {
            // Nine phone fields are checked, and null or empty values are skipped. A contact with
            // no numbers yields nothing, so AddContact adds no entry for it.
            string[] numbers = { oContact.PrimaryTelephoneNumber, oContact.BusinessTelephoneNumber,
                                 oContact.Business2TelephoneNumber, oContact.HomeTelephoneNumber,
                                 oContact.MobileTelephoneNumber, oContact.AssistantTelephoneNumber,
                                 oContact.CompanyMainTelephoneNumber, oContact.CarTelephoneNumber,
                                 oContact.OtherTelephoneNumber };
            foreach (string sNumber in numbers)
            {
                if (!string.IsNullOrEmpty(sNumber))
                    yield return sNumber;
            }
        }
    }
}

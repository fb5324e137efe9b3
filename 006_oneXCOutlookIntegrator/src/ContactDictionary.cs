/*
 * Indexes contact entries by phone number, so that a number can be matched to the contacts that
 * have it. Each key is the phone number after Utility.StripToMinimumDigits, and each value is a
 * list because several entries can share one number. AddContact and RemoveContact keep keys and
 * lists in step, and a key is dropped once its list empties. The KeyPair property presents the
 * same data as an array of key-and-list pairs for XML serialization: it hands out a snapshot when
 * written, and adds the pairs back into the dictionary when loaded.
 */
using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using oneXCOutlookIntegrator.Utils;
using Microsoft.Office.Interop.Outlook;
using System.Xml.Serialization;

namespace oneXCOutlookIntegrator
{
    // each ContactHash 
    // key is the # that the contact has
    // value is a reference to the contact, to be used to get information about a match
    [XmlRootAttribute]
    public class ContactDictionary : Logable
    {
        /// <summary>
        /// RemoveContact removes a key as soon as its last entry goes, so removal never leaves an
        /// empty list behind.
        /// </summary>
        private Dictionary<string, List<ContactEntry>> m_contactDictionary = new Dictionary<string, List<ContactEntry>>();

        public ContactDictionary()
        {
            
        }

        public List<ContactEntry> this[string key]
        {
            // TryGetValue leaves the out variable null for a missing key, so the getter returns
            // null instead of throwing. The key is used exactly as given, not stripped, and the
            // setter replaces the whole list.
            get { List<ContactEntry> contacts; m_contactDictionary.TryGetValue(key, out contacts); return contacts; }
            set { m_contactDictionary[key] = value; }
        }

        public void AddNumber(String sNumber, String sEntryID, String sStoreID)
        {
            // Only empty strings are rejected. A null argument is not equal to "", so it passes
            // through to the ContactEntry constructor.
            if (sNumber != "" && sEntryID != "" && sStoreID != "")
            {
                AddContact(new ContactEntry(sNumber, sEntryID, sStoreID));
            }
        }

        public void RemoveNumber(String sNumber, String sEntryID)
        {
            if (sNumber != "" && sEntryID != "")
            {
                // The probe entry is built with an empty store id. Whether it matches a stored
                // entry therefore depends on how ContactEntry.Equals treats that field.
                RemoveContact(new ContactEntry(sNumber, sEntryID, ""));
            }
        }

        public void AddContact(ContactEntry oContactEntry)
        {
            try
            {
                if (oContactEntry != null)
                {
                    // Entries whose numbers strip to the same string share one key and one list.
                    String strippedNum = Utility.StripToMinimumDigits(oContactEntry.PhoneNumber);
                    
                    if (m_contactDictionary.ContainsKey(strippedNum))
                    {
                        // we already have one or more contacts with this number, append it
                        List<ContactEntry> contacts = m_contactDictionary[strippedNum];
                        // There is no duplicate check. Adding the same entry twice stores it
                        // twice, and RemoveContact then removes one copy per call.
                        contacts.Add(oContactEntry);
                    }
                    else
                    {
                        // if we're here than this is the first contact to have this number
                        List<ContactEntry> contacts = new List<ContactEntry>();
                        contacts.Add(oContactEntry);
                        m_contactDictionary.Add(strippedNum, contacts);
                    }
                }
            }
            catch (System.Exception)
            {                
                throw;
            }
        }

        public Boolean RemoveContact(ContactEntry oContactEntry)
        {
            Boolean bRemoved = false;

            if (oContactEntry != null)
            {
                String strippedNum = Utility.StripToMinimumDigits(oContactEntry.PhoneNumber);

                if (m_contactDictionary.ContainsKey(strippedNum))
                {
                    List<ContactEntry> contacts = m_contactDictionary[strippedNum];

                    // Only the first entry that Equals the argument is removed. The break ends the
                    // loop right after RemoveAt, so the shifted indexes are never used.
                    for (int nIndex = 0; nIndex < contacts.Count; nIndex++)
                    {
                        ContactEntry currentContact = contacts[nIndex];
                        if (currentContact.Equals(oContactEntry))
                        {
                            contacts.RemoveAt(nIndex);
                            bRemoved = true;
                            break;
                        }
                    }

                    // we may need to remove the number's empty container
                    if (contacts.Count == 0)
                    {
                        m_contactDictionary.Remove(strippedNum);
                    }
                }
            }

            // The result is false when the argument is null, when its stripped number has no key,
            // or when no entry in that list matches.
            return bRemoved;
        }

        public void ClearContactHashTable()
        {
            m_contactDictionary.Clear();
        }

        // use this to track total # of numbers, since multiple numbers can be in the same slot
        public int CountNumberOfEntries()
        {
            // Example: two keys holding lists of two entries and one entry give 3, while the
            // dictionary's own Count would give 2.
            int entryCount = 0;

            foreach (KeyValuePair<string, List<ContactEntry>> pair in m_contactDictionary)
            {
                List<ContactEntry> currentContacts = pair.Value;
                entryCount += currentContacts.Count;
            }

            return entryCount;            
        }

        private void Add(string key, List<ContactEntry> entryList)
        {
            m_contactDictionary.Add(key, entryList);
        }

        [XmlArrayItem(typeof(KeyValuePair), ElementName = "HashEntry")]			
        [XmlArray(ElementName = "ContactHashtable")]
        public KeyValuePair[] KeyPair
        {
            get
            {
                // The array is sized to the key count and filled in enumeration order. Because
                // KeyValuePair here is a struct, c[index].Key assigns into the array element
                // itself. The lists are the same references the dictionary holds, not copies.
                KeyValuePair[] c = new KeyValuePair[m_contactDictionary.Count];
                int index = 0;

                foreach (KeyValuePair<string, List<ContactEntry>> kvp in m_contactDictionary)
                {
                    c[index].Key = kvp.Key;
                    c[index].List = kvp.Value;
                    index++;
                }
                return c;
            }
            set
            {
                // Each pair is added with Dictionary.Add, which throws ArgumentException for a key
                // that already exists, including one repeated within the same array. A null array
                // throws at kvps.Length.
                KeyValuePair[] kvps = value;
                if (m_contactDictionary != null)
                {
                    for (int i = 0; i < kvps.Length; i++)
                    {
                        m_contactDictionary.Add(kvps[i].Key, kvps[i].List);
                    }
                }
            }
        }

        [Serializable]
        public struct KeyValuePair
        {
            [XmlElement(ElementName = "Key")]
            public string Key;

            [XmlArrayItem(typeof(ContactEntry), ElementName = "ContactMatch")]
            [XmlArray(ElementName="ContactList")]
            public List<ContactEntry> List;
        }
    }  
}

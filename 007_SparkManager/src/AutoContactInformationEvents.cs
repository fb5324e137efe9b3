/*
 * Defines three message types for contact-list notifications, each comparing by value and, where
 * it has fields, writing and reading them as XML through the BaseMessage hooks.
 * ContactListUpdatedEvent carries three optional lists of integer contact IDs plus a single
 * contactid, and writes each list as a wrapper element holding one ID child per entry.
 * RefreshContactsEvent carries a delay whose presence is tracked by a separate flag.
 * ContactCacheFullEvent has no data of its own. In every class, == settles the null cases by
 * reference first and only then calls Equals, which checks the runtime type, then the base fields,
 * then its own.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;

namespace SparkManager
{
    //
    // CLASS: ContactListUpdatedEvent
    //
    public class ContactListUpdatedEvent : BaseMessage  
    {
        // Variables
        public int[] deletedContacts;
        public int[] addedContacts;
        public int[] updatedContacts;
        /// <summary>
        /// contactid is always serialized, even when zero, unlike the three lists, which are
        /// written only when non-null.
        /// </summary>
        public int contactid;

        // Operators
        public static bool operator == (ContactListUpdatedEvent lhs, ContactListUpdatedEvent rhs)
        {
            // Two null references count as equal; using ReferenceEquals here avoids re-entering
            // this overloaded operator.
            if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
                return true;
            // Exactly one null means unequal, so Equals is only ever called on a non-null left
            // operand.
            if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
                return false;
            return lhs.Equals (rhs);
        }

        public static bool operator != (ContactListUpdatedEvent lhs, ContactListUpdatedEvent rhs) 
        {
            return !(lhs == rhs);
        }

        // Equals
        public override bool Equals(object obj)
        {
            int count;
			// The as cast yields null for a null argument or for any object that is not this type,
			// and the next check turns that into false.
			ContactListUpdatedEvent o = obj as ContactListUpdatedEvent;

            // Casting null to this type selects the overloaded ==, which returns at its
            // ReferenceEquals checks without calling Equals, so this test does not recurse.
            if (o == (ContactListUpdatedEvent) null)
                return false;

            // Base
            if (!base.Equals(obj))
                return false;

            // Variables: numeric, enumeration
            if (deletedContacts == null && o.deletedContacts != null || deletedContacts != null && o.deletedContacts == null)
                return false;

            // Lists match only when both are null, or both have the same length and the same IDs
            // in the same order; [3,7] differs from [7,3], and a null list differs from an empty
            // array.
            if (deletedContacts != null && o.deletedContacts != null)
            {
                if (deletedContacts.Length != o.deletedContacts.Length)
                    return false;

                for(count = 0; count < deletedContacts.Length; count++)
                {
                    if (deletedContacts[count] != o.deletedContacts[count])
                        return false;
                }
            }

            // Same null, length and order rules as for deletedContacts.
            if (addedContacts == null && o.addedContacts != null || addedContacts != null && o.addedContacts == null)
                return false;

            if (addedContacts != null && o.addedContacts != null)
            {
                if (addedContacts.Length != o.addedContacts.Length)
                    return false;

                for(count = 0; count < addedContacts.Length; count++)
                {
                    if (addedContacts[count] != o.addedContacts[count])
                        return false;
                }
            }

            if (updatedContacts == null && o.updatedContacts != null || updatedContacts != null && o.updatedContacts == null)
                return false;

            if (updatedContacts != null && o.updatedContacts != null)
            {
                if (updatedContacts.Length != o.updatedContacts.Length)
                    return false;

                for(count = 0; count < updatedContacts.Length; count++)
                {
                    if (updatedContacts[count] != o.updatedContacts[count])
                        return false;
                }
            }

            if (contactid != o.contactid)
                return false;

            // Return
            return true;
        }

        // GetHashCode
        public override int GetHashCode()
        {
            // Only the base hash is used, so none of this class's own fields affect the hash
            // value.
            return base.GetHashCode();
        }

        // SerializeProperties
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Variables
            if (deletedContacts != null)
            {
                // A list [3,7] is written as
                // <deletedContacts><ID>3</ID><ID>7</ID></deletedContacts>; a null list writes
                // nothing, while an empty array writes an empty wrapper.
                xmlWriter.WriteStartElement (null, "deletedContacts", null);
                foreach (int item in deletedContacts)
                {
                    xmlWriter.WriteElementString("ID", Convert.ToString(item));
                }
                xmlWriter.WriteEndElement ();
            }

            if (addedContacts != null)
            {
                xmlWriter.WriteStartElement (null, "addedContacts", null);
                foreach (int item in addedContacts)
                {
                    xmlWriter.WriteElementString("ID", Convert.ToString(item));
                }
                xmlWriter.WriteEndElement ();
            }

            if (updatedContacts != null)
            {
                xmlWriter.WriteStartElement (null, "updatedContacts", null);
                foreach (int item in updatedContacts)
                {
                    xmlWriter.WriteElementString("ID", Convert.ToString(item));
                }
                xmlWriter.WriteEndElement ();
            }

            xmlWriter.WriteElementString("contactid", Convert.ToString(contactid));
        }
        // DeserializeProperties
        public override void DeserializeProperties(string sXML)
        {
            // Variables
            int index;
            string element = "";
            // One ArrayList serves all three lists, so it and index are reset before each list is
            // read.
            ArrayList array = new ArrayList();

			index = 0;
			array.Clear();
			// The wrapper text is extracted first and IDs are searched only inside it, so ID
			// children of the other two lists are never picked up here.
			string DeletedContacts = GetElement(sXML, "deletedContacts");
			// GetElement advances index on each call, so successive calls return successive ID
			// elements; an empty string ends the loop.
			element = GetElement(DeletedContacts, "ID", ref index);
			while (element != "")
			{
				// Convert.ToInt32 throws on text that is not a valid 32-bit integer, and the
				// exception leaves this method with later fields unread.
				int tempelement = Convert.ToInt32(element);
				array.Add(tempelement);
				element = GetElement(DeletedContacts, "ID", ref index);
			}
			// When no IDs are found the field is not assigned and keeps its previous value, so an
			// empty wrapper reads back as null on a fresh object rather than as an empty array.
			if (array.Count > 0)
			{
				deletedContacts = new int[array.Count];
				for (int i = 0; i < array.Count; i++)
				{
					deletedContacts[i] = (int)array[i];
				}
			}
            
			index = 0;
			array.Clear();
			string AddedContacts = GetElement(sXML, "addedContacts");
			element = GetElement(AddedContacts, "ID", ref index);
			while (element != "")
			{
				int tempelement = Convert.ToInt32(element);
				array.Add(tempelement);
				element = GetElement(AddedContacts, "ID", ref index);
			}
			if (array.Count > 0)
			{
				addedContacts = new int[array.Count];
				for (int i = 0; i < array.Count; i++)
				{
					addedContacts[i] = (int)array[i];
				}
			}
            
			index = 0;
			array.Clear();
			string UpdatedContacts = GetElement(sXML, "updatedContacts");
			element = GetElement(UpdatedContacts, "ID", ref index);
			while (element != "")
			{
				int tempelement = Convert.ToInt32(element);
				array.Add(tempelement);
				element = GetElement(UpdatedContacts, "ID", ref index);
			}
			if (array.Count > 0)
			{
				updatedContacts = new int[array.Count];
				for (int i = 0; i < array.Count; i++)
				{
					updatedContacts[i] = (int)array[i];
				}
			}

            // contactid is read from the whole input, not from inside one of the list wrappers.
            contactid = GetElementAsInt(sXML, "contactid");
        }
    }

    //
    // CLASS: RefreshContactsEvent
    //
    public class RefreshContactsEvent : BaseMessage  
    {
        // Variables
        public int delayTime;
        /// <summary>
        /// The flag decides whether delayTime is written, and deserialization sets it from whether
        /// the delayTime element was present.
        /// </summary>
        public bool delayTimeSpecified;

        // Operators
        public static bool operator == (RefreshContactsEvent lhs, RefreshContactsEvent rhs)
        {
            if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
                return true;
            if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
                return false;
            return lhs.Equals (rhs);
        }

        public static bool operator != (RefreshContactsEvent lhs, RefreshContactsEvent rhs) 
        {
            return !(lhs == rhs);
        }

        // Equals
        public override bool Equals(object obj)
        {
			RefreshContactsEvent o = obj as RefreshContactsEvent;

            if (o == (RefreshContactsEvent) null)
                return false;

            // Base
            if (!base.Equals(obj))
                return false;

            // Variables: numeric, enumeration
            if (delayTime != o.delayTime)
                return false;

            // The flag takes part in equality, so two events with the same delayTime but different
            // flags are unequal.
            if (delayTimeSpecified != o.delayTimeSpecified)
                return false;

            // Return
            return true;
        }

        // GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        // SerializeProperties
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Variables
            if (delayTimeSpecified)
                xmlWriter.WriteElementString("delayTime", Convert.ToString(delayTime));

            }
        
        // DeserializeProperties
        public override void DeserializeProperties(string sXML)
        {
            // Variables
            bool elementexists = false;

            // elementexists starts false and is passed by ref so GetElementAsInt can report
            // whether delayTime was present; delayTime takes the returned value in both cases.
            delayTime = GetElementAsInt (sXML, "delayTime", ref elementexists);
            // This mirrors SerializeProperties, so a delay written only when the flag is set comes
            // back with the flag set.
            delayTimeSpecified = elementexists;

        }
    }

    //
    // CLASS: ContactCacheFullEvent
    //
    public class ContactCacheFullEvent : BaseMessage  
    {
        // Operators
        public static bool operator == (ContactCacheFullEvent lhs, ContactCacheFullEvent rhs)
        {
            if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
                return true;
            if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
                return false;
            return lhs.Equals (rhs);
        }

        public static bool operator != (ContactCacheFullEvent lhs, ContactCacheFullEvent rhs) 
        {
            return !(lhs == rhs);
        }
        
        // Equals
        public override bool Equals(object obj)
        {
			ContactCacheFullEvent o = obj as ContactCacheFullEvent;

            // With no fields of its own, equality here reduces to the type check and base.Equals.
            if (o == (ContactCacheFullEvent) null)
                return false;

            // Base
            if (!base.Equals(obj))
                return false;

            // Return
            return true;
        }

        // GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

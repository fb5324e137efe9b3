/*
 * Carries a list of added Contact records as a message with value equality and XML serialization.
 * Each non-null contact is written as its own contacts element directly under the message, holding
 * that contact's fields. Reading walks successive contacts elements in the input and rebuilds one
 * Contact per match. Equality compares the arrays by length and then pairwise with Contact's
 * overloaded !=, so order matters.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;

namespace SparkManager
{
    //
    // CLASS: ContactsAddedEvent
    //
    public class ContactsAddedEvent : BaseMessage  
    {
        // Variables
        public Contact[] contacts;


        // Operators
        public static bool operator == (ContactsAddedEvent lhs, ContactsAddedEvent rhs)
        {
            if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
                return true;
            if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
                return false;
            return lhs.Equals (rhs);
        }

        public static bool operator != (ContactsAddedEvent lhs, ContactsAddedEvent rhs) 
        {
            return !(lhs == rhs);
        }

        // Equals
        public override bool Equals(object obj)
        {
            ContactsAddedEvent o = obj as ContactsAddedEvent;

            // Casting null picks the overloaded ==, whose ReferenceEquals checks end without
            // calling Equals again.
            if (o == (ContactsAddedEvent) null)
                return false;

            // Base
            if (!base.Equals(obj))
                return false;

            // Variables: array of objects
            if (contacts == null && o.contacts != null || contacts != null && o.contacts == null)
                return false;

            if (contacts != null && o.contacts != null)
            {
                if (contacts.Length != o.contacts.Length)
                    return false;

                for(int count = 0; count < contacts.Length; count++)
                {
                    // Contact's != compares each record field by field, including its nested
                    // numbers and details.
                    if (contacts[count] != o.contacts[count])
                        return false;
                }
            }


            // Return
            return true;
        }

        // GetHashCode
        public override int GetHashCode()
        {
            // Only the base hash is returned, so the contacts do not affect it.
            return base.GetHashCode();
        }

        // SerializeProperties
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Variables
            if (contacts != null)
            {
	        foreach(Contact item in contacts)
	        {
		        // Null contacts are skipped, so a round trip of [a, null] yields a one-element
		        // array.
		        if (item == null)
		            continue;
		        xmlWriter.WriteStartElement (null, "contacts", null);
		        item.SerializeProperties (xmlWriter);
		        xmlWriter.WriteEndElement ();
            } 
            }
        }
        // DeserializeProperties
        public override void DeserializeProperties(string sXML)
        {
            // Variables
            int index;
            string element = "";
            ArrayList array = new ArrayList();

    	    index = 0;
    	    array.Clear ();
    	    // index carries the position between calls so each call returns the next contacts
    	    // element; an empty string ends the loop.
    	    element = GetElement (sXML, "contacts", ref index);
    	    while (element != "")
    	    {
    		    Contact tempelement = new Contact (); 
    		    tempelement.DeserializeProperties (element);
    		    array.Add (tempelement);
    		    element = GetElement (sXML, "contacts", ref index);
    	    }
    	    // When no contacts elements are found, the field keeps its previous value, which is
    	    // null on a fresh event.
    	    if (array.Count > 0)
    	    {
    		    contacts = new Contact[array.Count];
    		    for (int i=0; i < (array.Count); i++)
    		    {
    			    contacts[i] = (Contact)array[i];
    		    }
    	    }


        }		
    }
}

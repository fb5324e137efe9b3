/*
 * Holds a version string and a list of ContactCache entries for a contact-list request, with value
 * equality and XML serialization built on BaseRequest. Each non-null entry is written as its own
 * contactrequest element directly under the request, with no wrapper. Reading scans the input for
 * successive contactrequest elements and rebuilds one ContactCache per match. Equality compares
 * version and then the entries pairwise with ContactCache's overloaded !=, so two requests are
 * equal only when their entries match field by field in the same order.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;

namespace SparkManager
{
    //
    // CLASS: ContactListRequest
    //
    public class ContactListRequest : BaseRequest
    {
        // Variables
        public string version;
        public ContactCache[] contactrequest;

		
        // Operators
        public static bool operator == (ContactListRequest lhs, ContactListRequest rhs)
        {
            if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
                return true;
            if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
                return false;
            return lhs.Equals (rhs);
        }

        public static bool operator != (ContactListRequest lhs, ContactListRequest rhs) 
        {
            return !(lhs == rhs);
        }

        // Equals
        public override bool Equals(object obj)
        {
            ContactListRequest o = obj as ContactListRequest;

            // Casting null selects the overloaded ==, whose ReferenceEquals checks end the
            // comparison without recursing into Equals.
            if (o == (ContactListRequest) null)
                return false;

            // Base
            if (!base.Equals(obj))
                return false;

            // Variables: strings
            if (version != o.version)
                return false;

            // Variables: array of objects
            if (contactrequest == null && o.contactrequest != null || contactrequest != null && o.contactrequest == null)
                return false;

            if (contactrequest != null && o.contactrequest != null)
            {
                if (contactrequest.Length != o.contactrequest.Length)
                    return false;

                for(int count = 0; count < contactrequest.Length; count++)
                {
                    if (contactrequest[count] != o.contactrequest[count])
                        return false;
                }
            }


            // Return
            return true;
        }
        
        // GetHashCode
        public override int GetHashCode()
        {
            // Only the base hash is returned, so version and the entries do not affect it.
            return base.GetHashCode();
        }

        // SerializeProperties
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Variables
            xmlWriter.WriteElementString("version", version);
            if (contactrequest != null)
            {
	        foreach(ContactCache item in contactrequest)
	        {
		        // Null entries are skipped, so a list [a, null, b] reads back as two entries and
		        // no longer equals the original.
		        if (item == null)
		            continue;
		        xmlWriter.WriteStartElement (null, "contactrequest", null);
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

            // version is assigned on every read, replacing any earlier value with what GetElement
            // returns.
            version = GetElement(sXML, "version");
    	    
    	    index = 0;
    	    array.Clear ();
    	    // index carries the search position between calls so each call returns the next
    	    // contactrequest element; an empty string ends the loop.
    	    element = GetElement (sXML, "contactrequest", ref index);
    	    while (element != "")
    	    {
    		    ContactCache tempelement = new ContactCache (); 
    		    tempelement.DeserializeProperties (element);
    		    array.Add (tempelement);
    		    element = GetElement (sXML, "contactrequest", ref index);
    	    }
    	    // When no contactrequest elements are found the array is not assigned and keeps its
    	    // previous value.
    	    if (array.Count > 0)
    	    {
    		    contactrequest = new ContactCache[array.Count];
    		    for (int i=0; i < (array.Count); i++)
    		    {
    			    contactrequest[i] = (ContactCache)array[i];
    		    }
    	    }
        }		
    }
  }

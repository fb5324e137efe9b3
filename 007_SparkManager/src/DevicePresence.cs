/*
 * Holds eight string fields describing one device entry and moves them to and from XML.
 * SerializeProperties writes each field as a child element of whatever element the caller has
 * already opened, and DeserializeProperties reads the same tag names back with GetElement. The ==
 * operator, != and Equals work together so that two instances match only when base.Equals agrees
 * and every field holds the same text.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class DevicePresence : XMLObject
    {
        public string deviceClass;
        public string modeType;
        public string activity;
        public string contact;
        public string extendedState;
        public string normalizedState;
        public string id;
        public string status;

        #region Operators

        /// <summary>
        /// Casting to object makes these null checks reference tests; comparing the typed operands
        /// here would call this operator again and recurse without end.
        /// </summary>
        public static bool operator ==(DevicePresence lhs, DevicePresence rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(DevicePresence lhs, DevicePresence rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// The as cast yields null for any other type, so such an argument is rejected before any
        /// field is read. String != compares content, so a null field matches only another null and
        /// not an empty string.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as DevicePresence == null)
                return false;

            if (!base.Equals(obj))
                return false;

            DevicePresence derivedObj = (DevicePresence)obj;

            if (deviceClass != derivedObj.deviceClass)
                return false;

            if (modeType != derivedObj.modeType)
                return false;

            if (activity != derivedObj.activity)
                return false;

            if (contact != derivedObj.contact)
                return false;

            if (extendedState != derivedObj.extendedState)
                return false;

            if (normalizedState != derivedObj.normalizedState)
                return false;

            if (id != derivedObj.id)
                return false;

            if (status != derivedObj.status)
                return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			
			// Fields are written in a fixed order, and a null field still yields an element with
			// no text rather than being left out.
			xmlWriter.WriteElementString("deviceClass", this.deviceClass);
			
			xmlWriter.WriteElementString("modeType", this.modeType);
			
			xmlWriter.WriteElementString("activity", this.activity);
			
			xmlWriter.WriteElementString("contact", this.contact);
			
			xmlWriter.WriteElementString("extendedState", this.extendedState);
			
			xmlWriter.WriteElementString("normalizedState", this.normalizedState);
			
			xmlWriter.WriteElementString("id", this.id);
			
			xmlWriter.WriteElementString("status", this.status);
			
        }

        /// <summary>
        /// Every assignment is unconditional, so each field is replaced from sXML and no value from
        /// before this call survives.
        /// </summary>
        public override void DeserializeProperties( string sXML)
        {
            deviceClass = GetElement(sXML, "deviceClass");
			modeType = GetElement(sXML, "modeType");
			activity = GetElement(sXML, "activity");
			contact = GetElement(sXML, "contact");
			extendedState = GetElement(sXML, "extendedState");
			normalizedState = GetElement(sXML, "normalizedState");
			id = GetElement(sXML, "id");
			status = GetElement(sXML, "status");
			
        }
    }
}

/*
 * Combines an optional PersonPresence with an array of DevicePresence entries and moves both to
 * and from XML. The person goes under a single person element, and each non-null device goes under
 * its own devices element, with each nested object writing its own children. Reading finds the
 * person fragment once, then walks repeated devices fragments with a shared position, building a
 * DevicePresence for each fragment. Equals needs base.Equals, a matching person, and devices that
 * are equal in length and field by field at each index.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class UserPresentity : XMLObject
    {
         public PersonPresence person;
public DevicePresence[] devices;

        #region Operators

        public static bool operator ==(UserPresentity lhs, UserPresentity rhs)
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

        public static bool operator !=(UserPresentity lhs, UserPresentity rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as UserPresentity == null)
                return false;

            if (!base.Equals(obj))
                return false;

            UserPresentity derivedObj = (UserPresentity)obj;

            // Devices are compared through the overloaded != of DevicePresence, so entries match
            // by field values rather than by reference.
            if (person != derivedObj.person)
                return false;

            if (devices == null && derivedObj.devices != null)
                return false;

            if (devices != null && derivedObj.devices == null)
                return false;

            if (devices != null && derivedObj.devices != null)
            {
                if (devices.Length != derivedObj.devices.Length)
                    return false;

                for (int i = 0; i < devices.Length; i++)
                {
                    if (devices[i] != derivedObj.devices[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			if (person != null)
            {
				// These wrapper tags must match the ones read back in DeserializeProperties:
				// person here, and devices for each array entry.
				xmlWriter.WriteStartElement(null, "person", null);
                person.SerializeProperties( xmlWriter);
				xmlWriter.WriteEndElement();
            }
			if (devices != null)
            {
				foreach (DevicePresence varVariable in devices)
                {
                    // Null devices are skipped, so [d1, null, d2] writes two devices elements.
                    if (varVariable != null)
                    {
						xmlWriter.WriteStartElement(null, "devices", null);
                        varVariable.SerializeProperties( xmlWriter);
						xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        public override void DeserializeProperties( string sXML)
        {
            String sObjXML, sElementXML;
int nPosn;
var elements = new System.Collections.ArrayList();
			
			sObjXML = GetElement(sXML, "person");
            // An empty result leaves person as it was.
            if (sObjXML != "") 
            {
				person = new PersonPresence();
                person.DeserializeProperties( sObjXML);
            }
			// Reset before the scan; the same nPosn is passed by ref to every GetElement call, and
			// an empty string ends the loop.
			nPosn = 0;
			elements.Clear();
			sElementXML = GetElement(sXML, "devices", ref nPosn);
            while (sElementXML != "") 
            {
				DevicePresence varList = new DevicePresence();
                varList.DeserializeProperties( sElementXML);
				elements.Add(varList);
				sElementXML = GetElement(sXML, "devices", ref nPosn);
            }
            // With no devices elements, devices keeps its previous value.
            if (elements.Count > 0)
            {
				devices = new DevicePresence[elements.Count];
				for (int i=0; i<elements.Count; i++)
				{
					devices[i] = (DevicePresence)elements[i];
				}
            }
        }
    }
}

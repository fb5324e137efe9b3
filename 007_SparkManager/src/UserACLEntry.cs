/*
 * Holds one access-list entry as seven string fields and maps it to and from XML child elements
 * named after those fields. SerializeProperties writes all seven in a fixed order into whatever
 * element the caller has opened. DeserializeProperties reassigns all seven from the given
 * fragment, and Equals requires base.Equals plus identical text in each field.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class UserACLEntry : XMLObject
    {
        public string watcherUserId;
        public string watcherUserURI;
        public string watcherDisplayName;
        public string accessLevel;
        public string accessName;
        public string id;
        public string rowVersion;

        #region Operators

        /// <summary>
        /// The object casts keep the null tests from re-entering this operator.
        /// </summary>
        public static bool operator ==(UserACLEntry lhs, UserACLEntry rhs)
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

        public static bool operator !=(UserACLEntry lhs, UserACLEntry rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Each field is compared by string value, and a null field differs from an empty one, so a
        /// watcherDisplayName of null against "" makes two entries unequal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as UserACLEntry == null)
                return false;

            if (!base.Equals(obj))
                return false;

            UserACLEntry derivedObj = (UserACLEntry)obj;

            if (watcherUserId != derivedObj.watcherUserId)
                return false;

            if (watcherUserURI != derivedObj.watcherUserURI)
                return false;

            if (watcherDisplayName != derivedObj.watcherDisplayName)
                return false;

            if (accessLevel != derivedObj.accessLevel)
                return false;

            if (accessName != derivedObj.accessName)
                return false;

            if (id != derivedObj.id)
                return false;

            if (rowVersion != derivedObj.rowVersion)
                return false;

            return true;
        }
        /// <summary>
        /// Only the base hash is used, so editing a field here leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			
			// Every field is written even when it is null, which gives an element with no text.
			xmlWriter.WriteElementString("watcherUserId", this.watcherUserId);
			
			xmlWriter.WriteElementString("watcherUserURI", this.watcherUserURI);
			
			xmlWriter.WriteElementString("watcherDisplayName", this.watcherDisplayName);
			
			xmlWriter.WriteElementString("accessLevel", this.accessLevel);
			
			xmlWriter.WriteElementString("accessName", this.accessName);
			
			xmlWriter.WriteElementString("id", this.id);
			
			xmlWriter.WriteElementString("rowVersion", this.rowVersion);
			
        }

        /// <summary>
        /// Tag names mirror SerializeProperties. Every field is replaced, so no value from before
        /// this call remains.
        /// </summary>
        public override void DeserializeProperties( string sXML)
        {
            watcherUserId = GetElement(sXML, "watcherUserId");
			watcherUserURI = GetElement(sXML, "watcherUserURI");
			watcherDisplayName = GetElement(sXML, "watcherDisplayName");
			accessLevel = GetElement(sXML, "accessLevel");
			accessName = GetElement(sXML, "accessName");
			id = GetElement(sXML, "id");
			rowVersion = GetElement(sXML, "rowVersion");
			
        }
    }
}

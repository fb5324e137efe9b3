/*
 * Holds access control settings: a default policy, an access type, and optional lists of allowed
 * and blocked user names, which it converts to and from XML through the XMLObject overrides.
 * SerializeProperties writes each enum through GetNameFromType and each non-null list as a wrapper
 * element with one user element per name. DeserializeProperties reverses this with GetTypeFromName
 * and repeated GetElement calls. Equality compares the two enums, then both lists element by
 * element in order.
 */
using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// XML Access Control settings.
	/// </summary>
	public class AccessControlSettings:XMLObject 
	{
		public AccessControlPolicyType.TYPE		defaultPolicy;
		public AccessControlType.TYPE				accessType;
		/// <summary>
		/// Null and an empty array are different states here: Equals treats them as unequal, and
		/// SerializeProperties leaves out the wrapper element only for null.
		/// </summary>
		public string[]					allowedUsers;
		public string[]					blockedUsers;

		public static bool operator==(AccessControlSettings lhs, AccessControlSettings rhs)
		{
			// Casting to object makes these null checks compare references instead of calling this
			// operator again.
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator!=(AccessControlSettings lhs, AccessControlSettings rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is AccessControlSettings))
				return false;
			if(!base.Equals(obj))
				return false;
			AccessControlSettings tmp = (AccessControlSettings)obj;
			if(this.defaultPolicy != tmp.defaultPolicy)
				return false;
			if(this.accessType != tmp.accessType)
				return false;

			// The lists must match in nullness, length and order, so {"a","b"} and {"b","a"} are
			// unequal; string != compares by value.
			if((this.allowedUsers == null && tmp.allowedUsers != null) ||
				(this.allowedUsers != null && tmp.allowedUsers == null))
				return false;
			if(this.allowedUsers != null && tmp.allowedUsers != null)
			{
				if(this.allowedUsers.Length != tmp.allowedUsers.Length)
					return false;
				for(int i = 0; i < this.allowedUsers.Length; i++)
				{
					if(this.allowedUsers[i] != tmp.allowedUsers[i])
						return false;
				}
			}
			if((this.blockedUsers == null && tmp.blockedUsers != null) ||
				(this.blockedUsers != null && tmp.blockedUsers == null))
				return false;
			if(this.blockedUsers != null && tmp.blockedUsers != null)
			{
				if(this.blockedUsers.Length != tmp.blockedUsers.Length)
					return false;
				for(int i = 0; i < this.blockedUsers.Length; i++)
				{
					if(this.blockedUsers[i] != tmp.blockedUsers[i])
						return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#region XMLObject Members

		/// <summary>
		/// Serializes XML properites of the object.
		/// </summary>
		/// <param name="xmlWriter">XML stream to write object's XML to.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write properties.
			xmlWriter.WriteElementString("defaultPolicy", AccessControlPolicyType.GetNameFromType(defaultPolicy));
			xmlWriter.WriteElementString("accessType", AccessControlType.GetNameFromType(accessType));
			if(allowedUsers != null)
			{
				xmlWriter.WriteStartElement(null, "allowedUsers", null);
				foreach(string user in allowedUsers)
				{
					xmlWriter.WriteElementString("user", user);
				}
				xmlWriter.WriteEndElement();
			}
			if(blockedUsers != null)
			{
				xmlWriter.WriteStartElement(null, "blockedUsers", null);
				foreach(string user in blockedUsers)
				{
					xmlWriter.WriteElementString("user", user);
				}
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			// Parse properties.
			int				tempPos;
			string			tempXML = "";
			ArrayList		tempList;

			tempList = new ArrayList();
			defaultPolicy = AccessControlPolicyType.GetTypeFromName(GetElement(sXML, "defaultPolicy"));
			accessType = AccessControlType.GetTypeFromName(GetElement(sXML, "accessType"));
			tempPos = 0;
			tempList.Clear();
			// User elements are searched only inside the extracted allowedUsers text, so users
			// under blockedUsers are not collected here. tempPos carries the position between
			// calls so each call returns the next user, and an empty result ends the loop.
			string tempAllow = GetElement(sXML, "allowedUsers");
			tempXML = GetElement(tempAllow, "user", ref tempPos);
			while(tempXML != "")
			{
				string user = tempXML;
				tempList.Add(user);
				tempXML = GetElement(tempAllow, "user", ref tempPos);
			}
			// If no user is read, allowedUsers is not assigned and keeps its previous value, so an
			// empty wrapper reads back as unassigned.
			if( tempList.Count > 0 )
			{
				allowedUsers = new string[tempList.Count];
				for (int i=0; i<tempList.Count; i++)
				{
					allowedUsers[i] = (string)tempList[i];
				}
			}
			// The cursor and list are reset so the blocked-user scan starts at the beginning of
			// its own fragment.
			tempPos = 0;
			tempList.Clear();
			string tempBlock = GetElement(sXML, "blockedUsers");
			tempXML = GetElement(tempBlock, "user", ref tempPos);
			while(tempXML != "")
			{
				string user = tempXML;
				tempList.Add(user);
				tempXML = GetElement(tempBlock, "user", ref tempPos);
			}
			if( tempList.Count > 0 )
			{
				blockedUsers = new string[tempList.Count];
				for (int i=0; i<tempList.Count; i++)
				{
					blockedUsers[i] = (string)tempList[i];
				}
			}
		}
		#endregion
	}
}

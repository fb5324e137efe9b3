using System;
using System.Xml;

namespace SparkManager
{
	// Summary description for UserProfile.
	public class UserProfile : XMLObject 
	{
		// Members
		public int profileId;
		public bool profileIdSpecified;
		public string name;
		public string bandwidth;
		public QOSParameters qosParameters;

		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(UserProfile lhs, UserProfile rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Object not equal comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator!=(UserProfile lhs, UserProfile rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Compares object with another, returns True if they are equal.
		/// </summary>
		/// <param name="obj">Object to compare with this instance.</param>
		/// <returns>Returns  True if objects are equal, False otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(!(obj is UserProfile))
				return false;
			if(!base.Equals(obj))
				return false;
			UserProfile userProfile = (UserProfile)obj;
			if(this.profileId != userProfile.profileId)
				return false;
			if(this.profileIdSpecified != userProfile.profileIdSpecified)
				return false;
			if(this.name != userProfile.name)
				return false;
			if(this.bandwidth != userProfile.bandwidth)
				return false;
			if(this.qosParameters != userProfile.qosParameters)
				return false;
			return true;
		}

		/// <summary>
		/// Used to identify the object.
		/// </summary>
		/// <returns>Returns unique identifier of the object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#region XMLObject Methods

		/// <summary>
		/// Serializes XML properites of the object.
		/// </summary>
		/// <param name="xmlWriter">XML stream to write object's XML to.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write properties.
			if(profileIdSpecified)
			{
				xmlWriter.WriteElementString("profileId", Convert.ToString(profileId));
			}
			if(name != null)
			{
				xmlWriter.WriteElementString("name", name);
			}
			if(bandwidth != null)
			{
				xmlWriter.WriteElementString("bandwidth", bandwidth);
			}
			if(qosParameters != null)
			{
				xmlWriter.WriteStartElement(null, "qosParameters", null);
				qosParameters.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			bool exists = false;

			// Parse properties.
			profileId = GetElementAsInt(sXML, "profileId", ref exists);
			profileIdSpecified = exists;
			name = GetElement(sXML, "name");
			bandwidth = GetElement(sXML, "bandwidth");
			string tempXML = GetElement(sXML, "qosParameters");
			if(tempXML != "")
			{
				qosParameters = new QOSParameters();
				qosParameters.DeserializeProperties(tempXML);
			}
		}
		#endregion
	}
}

using System;
using System.Xml;

namespace SparkManager
{
	// Summary description for PresenceSettings.
	public class PresenceSettings : XMLObject 
	{
		// Members
		public bool automaticallyIdle;
		public bool automaticallyOnThePhone;
		public int automaticIdleTime;
		
		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(PresenceSettings lhs, PresenceSettings rhs)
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
		public static bool operator!=(PresenceSettings lhs, PresenceSettings rhs)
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
			if(!(obj is PresenceSettings))
				return false;
			if(!base.Equals(obj))
				return false;
			PresenceSettings presenceSettings = (PresenceSettings)obj;
			if(this.automaticallyIdle != presenceSettings.automaticallyIdle)
				return false;
			if(this.automaticallyOnThePhone != presenceSettings.automaticallyOnThePhone)
				return false;
			if(this.automaticIdleTime != presenceSettings.automaticIdleTime)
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
			WriteBoolElement(xmlWriter, "automaticallyIdle", automaticallyIdle);
			WriteBoolElement(xmlWriter, "automaticallyOnThePhone", automaticallyOnThePhone);
			xmlWriter.WriteElementString("automaticIdleTime", Convert.ToString(automaticIdleTime));
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			// Parse properties.
			automaticallyIdle = GetElementAsBool(sXML, "automaticallyIdle");
			automaticallyOnThePhone = GetElementAsBool(sXML, "automaticallyOnThePhone");
			automaticIdleTime = GetElementAsInt(sXML, "automaticIdleTime");
		}
		#endregion
	}
}

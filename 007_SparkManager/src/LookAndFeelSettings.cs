using System;
using System.Xml;

namespace SparkManager
{
	// Summary description for LookAndFeelSettings.
	public class LookAndFeelSettings : XMLObject 
	{
		// Members.
		public bool displayTooltips;
		public bool displayTooltipsSpecified;
		public bool rememberWindowsSettings;
		public bool rememberWindowsSettingsSpecified;
		public string logoURL;

		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(LookAndFeelSettings lhs, LookAndFeelSettings rhs)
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
		public static bool operator!=(LookAndFeelSettings lhs, LookAndFeelSettings rhs)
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
			if(!(obj is LookAndFeelSettings))
				return false;
			if(!base.Equals(obj))
				return false;
			LookAndFeelSettings lookAndFeelSettings = (LookAndFeelSettings)obj;
			if(this.displayTooltips != lookAndFeelSettings.displayTooltips)
				return false;
			if(this.displayTooltipsSpecified != lookAndFeelSettings.displayTooltipsSpecified)
				return false;
			if(this.rememberWindowsSettings != lookAndFeelSettings.rememberWindowsSettings)
				return false;
			if(this.rememberWindowsSettingsSpecified != lookAndFeelSettings.rememberWindowsSettingsSpecified)
				return false;
			if(this.logoURL != lookAndFeelSettings.logoURL)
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
			if(displayTooltipsSpecified)
			{
				WriteBoolElement(xmlWriter, "displayTooltips", displayTooltips);
			}
			if(rememberWindowsSettingsSpecified)
			{
				WriteBoolElement(xmlWriter, "rememberWindowsSettings", rememberWindowsSettings);
			}
			if(logoURL != null)
			{
				xmlWriter.WriteElementString("logoURL", logoURL);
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
			displayTooltips = GetElementAsBool(sXML, "displayTooltips", ref exists);
			displayTooltipsSpecified = exists;
			rememberWindowsSettings = GetElementAsBool(sXML, "rememberWindowsSettings", ref exists);
			rememberWindowsSettingsSpecified = exists;
			logoURL = GetElement(sXML, "logoURL");
		}
		#endregion
	}
}

using System;
using System.Xml;

namespace SparkManager
{
	// Summary description for DesktopIntegrationSettings.
	public class DesktopIntegrationSettings : XMLObject 
	{
		// Members
		public bool integrateWithOutlook;
		public bool integrateWithLotusNotes;
		public bool enableBrowserDialing;
		public bool enableDirectorySearch;
		public bool enableOutlookPop;
		public bool enableLocalContactPop;
		public bool enableOfficeDialing;
		
		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(DesktopIntegrationSettings lhs, DesktopIntegrationSettings rhs)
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
		public static bool operator!=(DesktopIntegrationSettings lhs, DesktopIntegrationSettings rhs)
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
			if(!(obj is DesktopIntegrationSettings))
				return false;
			if(!base.Equals(obj))
				return false;
			DesktopIntegrationSettings desktopSettings = (DesktopIntegrationSettings)obj;
			if(this.integrateWithOutlook != desktopSettings.integrateWithOutlook)
				return false;
			if(this.integrateWithLotusNotes != desktopSettings.integrateWithLotusNotes)
				return false;
			if(this.enableBrowserDialing != desktopSettings.enableBrowserDialing)
				return false;
			if(this.enableDirectorySearch != desktopSettings.enableDirectorySearch)
				return false;
			if(this.enableOutlookPop != desktopSettings.enableOutlookPop)
				return false;
			if(this.enableLocalContactPop != desktopSettings.enableLocalContactPop)
				return false;
			if(this.enableOfficeDialing != desktopSettings.enableOfficeDialing)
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
			WriteBoolElement(xmlWriter, "integrateWithOutlook", integrateWithOutlook);
			WriteBoolElement(xmlWriter, "integrateWithLotusNotes", integrateWithLotusNotes);
			WriteBoolElement(xmlWriter, "enableBrowserDialing", enableBrowserDialing);
			WriteBoolElement(xmlWriter, "enableDirectorySearch", enableDirectorySearch);
			WriteBoolElement(xmlWriter, "enableOutlookPop", enableOutlookPop);
			WriteBoolElement(xmlWriter, "enableLocalContactPop", enableLocalContactPop);
			WriteBoolElement(xmlWriter, "enableOfficeDialing", enableOfficeDialing);
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			// Parse properties.
			integrateWithOutlook = GetElementAsBool(sXML, "integrateWithOutlook");
			integrateWithLotusNotes = GetElementAsBool(sXML, "integrateWithLotusNotes");
			enableBrowserDialing = GetElementAsBool(sXML, "enableBrowserDialing");
			enableDirectorySearch = GetElementAsBool(sXML, "enableDirectorySearch");
			enableOutlookPop = GetElementAsBool(sXML, "enableOutlookPop");
			enableLocalContactPop = GetElementAsBool(sXML, "enableLocalContactPop");
			enableOfficeDialing = GetElementAsBool(sXML, "enableOfficeDialing");
		}
		#endregion
	}
}

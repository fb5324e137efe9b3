/*
 * Holds one component's logging configuration: its name, the categories it offers, the categories
 * chosen and the chosen severity. Equality is by value, comparing every field after first
 * delegating to the XMLObject base. SerializeProperties writes the fields as XML elements and
 * DeserializeProperties reads the same element names back, with each category array stored as one
 * repeated element per entry and the level stored through LogLevel's name mapping.
 */
using System.Collections;
using System.Xml;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using MCSYSLib;

namespace VELNOLIA.XML
{
	public class LoggerSettings : XMLObject {
	    public string componentName;
	    public string[] availableLogCategories;
	    public string[] selectedLogCategories;
	    public LogLevel.TYPE selectedLogLevel;

	    public static bool operator ==(LoggerSettings lhs, LoggerSettings rhs ) {
	        // Casting to Object makes these plain reference null checks, so they do not recurse
	        // into this operator.
	        if ( lhs as Object == null && rhs as Object == null ) {
	            return true;
	        }

	        else if (lhs as Object == null || rhs as Object == null) {
	            return false;
	        }

	        return lhs.Equals(rhs);
	    }

	    public static bool operator !=(LoggerSettings lhs, LoggerSettings rhs) {
	        return !(lhs ==   rhs);
	    }

	    override public bool Equals(Object obj) {
	        // The as-cast test also rejects null and objects of other types before the hard cast
	        // below.
	        if (obj as LoggerSettings == null) {
	            return false;
	        }

	        if (!base.Equals(obj)) {
	            return false;
	        }

	        LoggerSettings compare = (LoggerSettings) obj;

	        if ( componentName != compare.componentName  ) {
	            return false;
	        }

	        // A null array differs from any array, even an empty one.
	        if ( ( availableLogCategories == null && compare.availableLogCategories != null ) ||
	            ( availableLogCategories != null && compare.availableLogCategories == null ) ) {
	                return false;
	        }

	        if (availableLogCategories != null && compare.availableLogCategories != null) {
	            if ( availableLogCategories.Length != compare.availableLogCategories.Length ) {
	                return false;
	            }
	            // Comparison is element by element in order, so the same categories in a different
	            // order are unequal.
	            for (int index = 0; index < availableLogCategories.Length; index++) {
	                if (availableLogCategories[index] != compare.availableLogCategories[index] )
	                return false;
	            }

	        }


	        if ((selectedLogCategories == null && compare.selectedLogCategories != null) ||
	        (selectedLogCategories != null && compare.selectedLogCategories == null)) {
	            return false;
	        }


	        if ( selectedLogCategories != null && compare.selectedLogCategories != null ) {
	            if ( selectedLogCategories.Length != compare.selectedLogCategories.Length ) {
	                return false;
	            }

	            for (int index = 0; index < selectedLogCategories.Length; index++ ) {
	                if (selectedLogCategories[index] != compare.selectedLogCategories[index] )
	                return false;
	            }
	        }

	        if ( selectedLogLevel != compare.selectedLogLevel ) {
	            return false;
	        }

	        return true;
	    }

	    /// <summary>
	    /// Uses only the base hash, so none of the fields compared in Equals feed into it.
	    /// </summary>
	    override public int GetHashCode() {
	        return base.GetHashCode();
	    }

	    public override void SerializeProperties(XmlTextWriter xmlWriter) {
	        xmlWriter.WriteElementString("componentName", componentName);

	        // A null array writes no elements, the same output as an empty array.
	        if (availableLogCategories != null) {
	            foreach (string availableLogCategory in availableLogCategories) {
	                xmlWriter.WriteElementString("availableLogCategories", availableLogCategory);
	            }
	        }

	        if (selectedLogCategories != null ) {
	            foreach (string selectedLogCategory in selectedLogCategories) {
	                xmlWriter.WriteElementString("selectedLogCategories", selectedLogCategory);
	            }
	        }


	        // UNDEFINED is written as an empty element, which reads back as UNDEFINED.
	        xmlWriter.WriteElementString("selectedLogLevel", LogLevel.GetNameFromType( selectedLogLevel ) );
	    }

	    public override void DeserializeProperties(string sXML) {
	        int nIndex;
	        string sElementName = "";
	        ArrayList  list  = new ArrayList();

	        componentName = GetElement(sXML, "componentName");


	        // nIndex is passed by ref and reset before each category list, and collection stops at
	        // the first empty result, so an empty category element ends the list.
	        nIndex = 0;
	        list.Clear();
	        sElementName = GetElement(sXML, "availableLogCategories", ref nIndex);
	        while (sElementName != "") {
	            list.Add(sElementName);
	            sElementName = GetElement(sXML, "availableLogCategories", ref nIndex);
	        }
	        // When no element is found the existing array is left as it was rather than cleared.
	        if (list.Count > 0) {
	            availableLogCategories = new string[list.Count];
	            for (int i = 0; i < list.Count; i++) {
	                availableLogCategories[i] = (string)list[i];
	            }
	        }


	        nIndex = 0;
	        list.Clear();
	        sElementName = GetElement(sXML, "selectedLogCategories", ref nIndex);
	        while (sElementName != "") {
	            list.Add(sElementName);
	            sElementName = GetElement(sXML, "selectedLogCategories", ref nIndex);
	        }
	        if (list.Count > 0) {
	            selectedLogCategories = new string[list.Count];
	            for (int i = 0; i < list.Count; i++) {
	                selectedLogCategories[i] = (string) list[i];
	            }
	        }

	        // Any name LogLevel does not recognize becomes UNDEFINED.
	        selectedLogLevel = LogLevel.GetTypeFromName(GetElement(sXML, "selectedLogLevel"));
	    }
	}
}

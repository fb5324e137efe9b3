/*
 * Carries an array of LoggerSettings in a request and converts it to and from a sequence of
 * loggerSettings XML elements. Writing wraps each non-null entry in its own element and lets the
 * entry fill in its children. Reading walks the XML with one shared position, builds a
 * LoggerSettings for each fragment, and copies the collected objects into a new array in document
 * order. Equals adds an ordered, element-wise comparison of the array to base.Equals.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class SetLoggerComponentSettingsRequest : BaseRequest
    {
        public LoggerSettings[] loggerSettings;

        #region Operators

        public static bool operator ==(SetLoggerComponentSettingsRequest lhs, SetLoggerComponentSettingsRequest rhs)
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

        public static bool operator !=(SetLoggerComponentSettingsRequest lhs, SetLoggerComponentSettingsRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as SetLoggerComponentSettingsRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetLoggerComponentSettingsRequest derivedObj = (SetLoggerComponentSettingsRequest)obj;

            // Two null arrays count as equal, and exactly one null does not. Otherwise order
            // matters: [a, b] and [b, a] differ unless a and b compare equal.
            if (loggerSettings == null && derivedObj.loggerSettings != null)
                return false;

            if (loggerSettings != null && derivedObj.loggerSettings == null)
                return false;

            if (loggerSettings != null && derivedObj.loggerSettings != null)
            {
                if (loggerSettings.Length != derivedObj.loggerSettings.Length)
                    return false;

                for (int i = 0; i < loggerSettings.Length; i++)
                {
                    if (loggerSettings[i] != derivedObj.loggerSettings[i])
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
            
			if (loggerSettings != null)
            {
				foreach (LoggerSettings varVariable in loggerSettings)
                {
                    // Null entries are skipped, so [a, null, b] writes only two elements.
                    if (varVariable != null)
                    {
						xmlWriter.WriteStartElement(null, "loggerSettings", null);
                        varVariable.SerializeProperties( xmlWriter);
						xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        public override void DeserializeProperties( string sXML)
        {
            String sElementXML;
int nPosn;
var elements = new System.Collections.ArrayList();
			// The position starts at 0 and is shared by ref across calls; the loop ends at the
			// first empty string.
			nPosn = 0;
			elements.Clear();
			sElementXML = GetElement(sXML, "loggerSettings", ref nPosn);
            while (sElementXML != "") 
            {
				LoggerSettings varList = new LoggerSettings();
                varList.DeserializeProperties( sElementXML);
				elements.Add(varList);
				sElementXML = GetElement(sXML, "loggerSettings", ref nPosn);
            }
            // No matches leaves loggerSettings as it was. Three matches allocate an array of
            // length 3, filled in the order they were found.
            if (elements.Count > 0)
            {
				loggerSettings = new LoggerSettings[elements.Count];
				for (int i=0; i<elements.Count; i++)
				{
					loggerSettings[i] = (LoggerSettings)elements[i];
				}
            }
        }
    }
}

// The VELNOLIA.XML SetLoggerComponentSettingsRequest, after the SparkManager class of the same name (007 SetLoggerComponentSettingsRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class SetLoggerComponentSettingsRequest : BaseRequest
    {
        /// <summary>
        /// Each non-null entry becomes its own loggerSettings element. Null entries are dropped, so
        /// the array read back can be shorter than the one written.
        /// </summary>
        public LoggerSettings[] loggerSettings;

        #region Operators

        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			if (loggerSettings != null)
            {
				foreach (LoggerSettings varVariable in loggerSettings)
                {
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
			nPosn = 0;
			elements.Clear();
			// nPosn is passed by ref to every lookup, and the same call repeats until it returns
			// an empty string. Each result is parsed into a new LoggerSettings in document order.
			sElementXML = GetElement(sXML, "loggerSettings", ref nPosn);
            while (sElementXML != "") 
            {
				LoggerSettings varList = new LoggerSettings();
                varList.DeserializeProperties( sElementXML);
				elements.Add(varList);
				sElementXML = GetElement(sXML, "loggerSettings", ref nPosn);
            }
            // With no loggerSettings elements the field is not assigned, so it keeps null on a new
            // request or any earlier array.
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

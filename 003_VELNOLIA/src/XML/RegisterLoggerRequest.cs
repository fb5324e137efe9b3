// The VELNOLIA.XML RegisterLoggerRequest, after the SparkManager class of the same name (007 RegisterLoggerRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class RegisterLoggerRequest : BaseRequest
    {
        public LoggerSettings loggerSettings;

        #region Operators

        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			// A null loggerSettings writes nothing, not even an empty wrapper. The reader then
			// finds no loggerSettings element and leaves the field untouched.
			if (loggerSettings != null)
            {
				xmlWriter.WriteStartElement(null, "loggerSettings", null);
                loggerSettings.SerializeProperties( xmlWriter);
				xmlWriter.WriteEndElement();
            }
			
        }

        public override void DeserializeProperties( string sXML)
        {
            String sObjXML;
			sObjXML = GetElement(sXML, "loggerSettings");
            // An empty lookup result means there are no settings to read. The field is then not
            // assigned and keeps its earlier value, which is null on a newly built request.
            if (sObjXML != "") 
            {
				loggerSettings = new LoggerSettings();
                loggerSettings.DeserializeProperties( sObjXML);
            }
			
        }
    }
}

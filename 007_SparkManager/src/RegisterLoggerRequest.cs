/*
 * Wraps a single optional LoggerSettings in a request and moves it to and from one loggerSettings
 * XML element. Serialization opens the wrapper element and lets the settings object write its own
 * children. Deserialization builds a new LoggerSettings only when that element is found.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class RegisterLoggerRequest : BaseRequest
    {
        public LoggerSettings loggerSettings;

        #region Operators

        public static bool operator ==(RegisterLoggerRequest lhs, RegisterLoggerRequest rhs)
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

        public static bool operator !=(RegisterLoggerRequest lhs, RegisterLoggerRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as RegisterLoggerRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            RegisterLoggerRequest derivedObj = (RegisterLoggerRequest)obj;

            // Two null values match here, while exactly one null does not.
            if (loggerSettings != derivedObj.loggerSettings)
                return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			// A null loggerSettings writes nothing at all, not even an empty wrapper element.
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
            // An empty result leaves the current loggerSettings untouched. Otherwise a fresh
            // object replaces it, so no earlier values carry over.
            if (sObjXML != "") 
            {
				loggerSettings = new LoggerSettings();
                loggerSettings.DeserializeProperties( sObjXML);
            }
			
        }
    }
}

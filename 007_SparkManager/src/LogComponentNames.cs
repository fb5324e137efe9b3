/*
 * Groups eight named string values, each with a default text, and moves them to and from XML under
 * tags that match the field names. Serialization writes every field in a fixed order, and
 * deserialization replaces every field from the supplied XML. Equality requires base.Equals and
 * identical text in all eight fields, so both a changed default and a deserialized value affect
 * comparisons.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class LogComponentNames : XMLObject
    {
        /// <summary>
        /// These initial values apply only to new instances. DeserializeProperties reassigns every
        /// field, so after it runs none of these defaults remain.
        /// </summary>
        public string SparkCoreLocal = "Spark::Core::Local";
        public string SparkAudioISPEAC = "Spark::Audio::ISPEAC";
        public string SparkVideoGIPS = "Spark::Video::GIPS";
        public string Onexcui = "onexcui";
        public string MelveTro = "AVC::ClientPanel";
        public string AVCCore = "AVC::Core";
        public string SparkManager = "SparkManager";
        public string Onexcuitab = "oneacuitab";

        #region Operators

        /// <summary>
        /// The object casts force reference null checks, so this operator does not call itself.
        /// </summary>
        public static bool operator ==(LogComponentNames lhs, LogComponentNames rhs)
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

        public static bool operator !=(LogComponentNames lhs, LogComponentNames rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Fields are compared by string value in declaration order, and the first mismatch returns
        /// false. For example, two fresh instances match field for field, but changing AVCCore on
        /// one of them makes them differ.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as LogComponentNames == null)
                return false;

            if (!base.Equals(obj))
                return false;

            LogComponentNames derivedObj = (LogComponentNames)obj;

            if (SparkCoreLocal != derivedObj.SparkCoreLocal)
                return false;

            if (SparkAudioISPEAC != derivedObj.SparkAudioISPEAC)
                return false;

            if (SparkVideoGIPS != derivedObj.SparkVideoGIPS)
                return false;

            if (Onexcui != derivedObj.Onexcui)
                return false;

            if (MelveTro != derivedObj.MelveTro)
                return false;

            if (AVCCore != derivedObj.AVCCore)
                return false;

            if (SparkManager != derivedObj.SparkManager)
                return false;

            if (Onexcuitab != derivedObj.Onexcuitab)
                return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Tag names here are the field names rather than the field values, so the XML carries each
        /// value as element text.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			
			xmlWriter.WriteElementString("SparkCoreLocal", this.SparkCoreLocal);
			
			xmlWriter.WriteElementString("SparkAudioISPEAC", this.SparkAudioISPEAC);
			
			xmlWriter.WriteElementString("SparkVideoGIPS", this.SparkVideoGIPS);
			
			xmlWriter.WriteElementString("Onexcui", this.Onexcui);
			
			xmlWriter.WriteElementString("MelveTro", this.MelveTro);
			
			xmlWriter.WriteElementString("AVCCore", this.AVCCore);
			
			xmlWriter.WriteElementString("SparkManager", this.SparkManager);
			
			xmlWriter.WriteElementString("Onexcuitab", this.Onexcuitab);
			
        }

        /// <summary>
        /// These tag names must stay in step with SerializeProperties for a round trip to restore
        /// the same fields.
        /// </summary>
        public override void DeserializeProperties( string sXML)
        {
            SparkCoreLocal = GetElement(sXML, "SparkCoreLocal");
			SparkAudioISPEAC = GetElement(sXML, "SparkAudioISPEAC");
			SparkVideoGIPS = GetElement(sXML, "SparkVideoGIPS");
			Onexcui = GetElement(sXML, "Onexcui");
			MelveTro = GetElement(sXML, "MelveTro");
			AVCCore = GetElement(sXML, "AVCCore");
			SparkManager = GetElement(sXML, "SparkManager");
			Onexcuitab = GetElement(sXML, "Onexcuitab");
			
        }
    }
}

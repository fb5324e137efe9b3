// The VELNOLIA.XML NumberFormatRule, after the SparkManager class of the same name (007 NumberFormatRule.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class NumberFormatRule: XMLObject
	{
		public NumberFormatRule()
		{

		}

		public int extLength;
		/// <summary>
		/// Records whether extLength carries a value, because a plain int field cannot tell an
		/// absent length from a length of 0.
		/// </summary>
		public bool extLengthSpecified;
		public string interLocation;
		public string intraLocation;


		/// <summary>
		/// Writes only the values that are present: extLength when extLengthSpecified is true, and
		/// each string when it is not null. A rule with nothing set writes no elements.
		/// </summary>
		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (extLengthSpecified == true)
				xmlWriter.WriteElementString("extLength", System.Convert.ToString(extLength));
			if (interLocation != null)
				xmlWriter.WriteElementString("interLocation", interLocation);
			if (intraLocation != null)
				xmlWriter.WriteElementString("intraLocation", intraLocation);
		}

		public override void DeserializeProperties(string sXML)
		{
			// GetElementAsInt sets this ref flag. It is copied into extLengthSpecified so that
			// SerializeProperties writes extLength again only in that case.
			bool extLengthSpecifiedTemp = false;
			extLength = GetElementAsInt(sXML, "extLength", ref extLengthSpecifiedTemp);
			extLengthSpecified = extLengthSpecifiedTemp;
			interLocation = GetElement(sXML, "interLocation");
			intraLocation = GetElement(sXML, "intraLocation");
		}
	}
}

/*
 * Holds an extension length and two location strings, all optional in the XML. extLength is
 * written only when extLengthSpecified is true, and the strings only when non-null. Reading sets
 * extLengthSpecified from whether the element was found, so presence survives a round trip.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class NumberFormatRule: XMLObject
	{
		public NumberFormatRule()
		{

		}

		public int extLength;
		public bool extLengthSpecified;
		public string interLocation;
		public string intraLocation;


		public static bool operator ==(NumberFormatRule lhs, NumberFormatRule rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(NumberFormatRule lhs, NumberFormatRule rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			NumberFormatRule target = obj as NumberFormatRule;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.extLength != target.extLength)
				return false;
			// The flag is compared separately from the value, so rules with equal extLength but
			// different presence flags are unequal.
			if (this.extLengthSpecified != target.extLengthSpecified)
				return false;
			if (this.interLocation != target.interLocation)
				return false;
			if (this.intraLocation != target.intraLocation)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Example: extLength 0 with extLengthSpecified false writes nothing, while the same 0
			// with the flag true writes an extLength element.
			if (extLengthSpecified == true)
				xmlWriter.WriteElementString("extLength", System.Convert.ToString(extLength));
			if (interLocation != null)
				xmlWriter.WriteElementString("interLocation", interLocation);
			if (intraLocation != null)
				xmlWriter.WriteElementString("intraLocation", intraLocation);
		}

		public override void DeserializeProperties(string sXML)
		{
			bool extLengthSpecifiedTemp = false;
			extLength = GetElementAsInt(sXML, "extLength", ref extLengthSpecifiedTemp);
			extLengthSpecified = extLengthSpecifiedTemp;
			interLocation = GetElement(sXML, "interLocation");
			intraLocation = GetElement(sXML, "intraLocation");
		}
	}
}

/*
 * Stores a set of dialing settings: several prefixes, an area code, an optional local dial prefix,
 * two length values and several flags. It maps them to and from flat XML elements.
 * SerializeProperties and DeserializeProperties use the same element names in the same order, with
 * XMLObject's GetElement, GetElementAsBool and GetElementAsInt parsing each value back. Equals
 * compares all thirteen fields one by one and stops at the first difference.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Dialing rules summary.
	/// </summary>
	public class DialingRules:XMLObject 
	{
		public string	outsideLinePrefix;
		public bool		removeOutsideLinePrefix;
		public string	countryCodePrefix;
		public string	areaCode;
		public string	longDistancePrefix;
		public string	internationalPrefix;
		public bool		localDialPrefixSet;
		/// <summary>
		/// localDialPrefix starts null and is the only element written conditionally.
		/// </summary>
		public string	localDialPrefix = null;
		public bool		localDialAreaCodeSet;
		/// <summary>
		/// These initial values (5, 10, and true for requestConfirmation) hold only for objects
		/// that are never deserialized, because DeserializeProperties assigns every field.
		/// </summary>
		public int		internalExtLength = 5;
		public int		nationalNumberLength = 10;
		public bool		convertLettersToDigits;
		public bool		requestConfirmation = true;

		public static bool operator==(DialingRules lhs, DialingRules rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator!=(DialingRules lhs, DialingRules rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is DialingRules))
				return false;
			if(!base.Equals(obj))
				return false;
			// Despite its name, lhs is the other object being compared, not a left operand. String
			// fields compare by value, so null and "" are unequal.
			DialingRules lhs = (DialingRules)obj;
			if(this.outsideLinePrefix != lhs.outsideLinePrefix)
				return false;
			if(this.removeOutsideLinePrefix != lhs.removeOutsideLinePrefix)
				return false;
			if(this.countryCodePrefix != lhs.countryCodePrefix)
				return false;
			if(this.areaCode != lhs.areaCode)
				return false;
			if(this.longDistancePrefix != lhs.longDistancePrefix)
				return false;
			if(this.internationalPrefix != lhs.internationalPrefix)
				return false;
			if(this.localDialPrefixSet != lhs.localDialPrefixSet)
				return false;
			if(this.localDialPrefix != lhs.localDialPrefix)
				return false;
			if(this.localDialAreaCodeSet != lhs.localDialAreaCodeSet)
				return false;
			if(this.internalExtLength != lhs.internalExtLength)
				return false;
			if(this.nationalNumberLength != lhs.nationalNumberLength)
				return false;
			if(this.convertLettersToDigits != lhs.convertLettersToDigits)
				return false;
			if(this.requestConfirmation != lhs.requestConfirmation)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#region XMLObject Members

		/// <summary>
		/// Serializes XML properites of the object.
		/// </summary>
		/// <param name="xmlWriter">XML stream to write object's XML to.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write properties.
			xmlWriter.WriteElementString("outsideLinePrefix", outsideLinePrefix);
			WriteBoolElement(xmlWriter, "removeOutsideLinePrefix", removeOutsideLinePrefix);
			xmlWriter.WriteElementString("countryCodePrefix", countryCodePrefix);
			xmlWriter.WriteElementString("areaCode", areaCode);
			xmlWriter.WriteElementString("longDistancePrefix", longDistancePrefix);
			xmlWriter.WriteElementString("internationalPrefix", internationalPrefix);
			WriteBoolElement(xmlWriter, "localDialPrefixSet", localDialPrefixSet);
			// When localDialPrefix is null no element is written, whereas the other string fields
			// are written whatever their value.
			if( localDialPrefix != null )
				xmlWriter.WriteElementString("localDialPrefix", localDialPrefix);
			WriteBoolElement(xmlWriter, "localDialAreaCodeSet", localDialAreaCodeSet);
			xmlWriter.WriteElementString("internalExtLength", Convert.ToString(internalExtLength));
			xmlWriter.WriteElementString("nationalNumberLength", Convert.ToString(nationalNumberLength));
			WriteBoolElement(xmlWriter, "convertLettersToDigits", convertLettersToDigits);
			WriteBoolElement(xmlWriter, "requestConfirmation", requestConfirmation);
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			outsideLinePrefix = GetElement(sXML, "outsideLinePrefix");
			removeOutsideLinePrefix = GetElementAsBool(sXML, "removeOutsideLinePrefix");
			countryCodePrefix = GetElement(sXML, "countryCodePrefix");
			areaCode = GetElement(sXML, "areaCode");
			longDistancePrefix = GetElement(sXML, "longDistancePrefix");
			internationalPrefix = GetElement(sXML, "internationalPrefix");
			localDialPrefixSet = GetElementAsBool(sXML, "localDialPrefixSet");
			// This element is read unconditionally, so a prefix that was null when written takes
			// whatever GetElement returns for an absent element.
			localDialPrefix = GetElement(sXML, "localDialPrefix");
			localDialAreaCodeSet = GetElementAsBool(sXML, "localDialAreaCodeSet");
			// Integers round-trip as decimal text: internalExtLength 5 is written by
			// Convert.ToString as "5" and parsed back here.
			internalExtLength = GetElementAsInt(sXML, "internalExtLength");
			nationalNumberLength = GetElementAsInt(sXML, "nationalNumberLength");
			convertLettersToDigits = GetElementAsBool(sXML, "convertLettersToDigits");
			requestConfirmation = GetElementAsBool(sXML, "requestConfirmation");
		}

		#endregion
	}
}

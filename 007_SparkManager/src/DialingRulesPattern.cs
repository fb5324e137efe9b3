/*
 * Holds one dialing pattern entry: an integer type, a pattern string, a second string and three
 * integer lengths, with value equality and XML conversion. SerializeProperties and
 * DeserializeProperties use the same six element names. Integers are written as decimal text
 * through Convert.ToString and read back with GetElementAsInt.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Dialing rules summary.
	/// </summary>
	public class DialingRulesPattern:XMLObject 
	{
		public int	type;
		public string	pattern;
		public string	subString;
		/// <summary>
		/// The three lengths start at 0, but DeserializeProperties overwrites them along with every
		/// other field.
		/// </summary>
		public int minLength = 0;
		public int maxLength = 0;
		public int deleteLength = 0;

		public static bool operator==(DialingRulesPattern lhs, DialingRulesPattern rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator!=(DialingRulesPattern lhs, DialingRulesPattern rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is DialingRulesPattern))
				return false;
			if(!base.Equals(obj))
				return false;
			// lhs holds the other pattern. All six fields must match, with strings compared by
			// value, so null and "" count as different.
			DialingRulesPattern lhs = (DialingRulesPattern)obj;
			if(this.type != lhs.type)
				return false;
			if(this.pattern != lhs.pattern)
				return false;
			if(this.subString != lhs.subString)
				return false;
			if(this.minLength != lhs.minLength)
				return false;
			if(this.maxLength != lhs.maxLength)
				return false;
			if(this.deleteLength != lhs.deleteLength)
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
			// type is written as its raw number, so 3 becomes "3", with no name lookup, unlike the
			// enum fields of AccessControlSettings.
			xmlWriter.WriteElementString("type", Convert.ToString(type));
			xmlWriter.WriteElementString("pattern", pattern);
			xmlWriter.WriteElementString("subString", subString);
			xmlWriter.WriteElementString("minLength", Convert.ToString(minLength));
			xmlWriter.WriteElementString("maxLength", Convert.ToString(maxLength));
			xmlWriter.WriteElementString("deleteLength", Convert.ToString(deleteLength));
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			type = GetElementAsInt(sXML, "type");
			pattern = GetElement(sXML, "pattern");
			subString = GetElement(sXML, "subString");
			minLength = GetElementAsInt(sXML, "minLength");
			maxLength = GetElementAsInt(sXML, "maxLength");
			deleteLength = GetElementAsInt(sXML, "deleteLength");
		}

		#endregion
	}
}

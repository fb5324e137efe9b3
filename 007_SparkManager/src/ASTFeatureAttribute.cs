/*
 * Holds one name/value pair, written as a name element plus an optional value element. Equality
 * also requires the base class to agree.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class ASTFeatureAttribute: XMLObject
	{
		public ASTFeatureAttribute()
		{

		}

		public string name;
		public string value;


		public static bool operator ==(ASTFeatureAttribute lhs, ASTFeatureAttribute rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(ASTFeatureAttribute lhs, ASTFeatureAttribute rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			ASTFeatureAttribute target = obj as ASTFeatureAttribute;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.name != target.name)
				return false;
			if (this.value != target.value)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("name", name);
			// value is left out when null, while name is always written.
			if (value != null)
				xmlWriter.WriteElementString("value", value);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Both fields are read with plain lookups in the given fragment, which ASTFeature
			// passes as the contents of a single attribute element.
			name = GetElement(sXML, "name");
			value = GetElement(sXML, "value");
		}
	}
}

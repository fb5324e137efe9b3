/*
 * Request carrying a single showIcon flag, written and read through the base class's bool helpers.
 * Equality requires BaseRequest's Equals to agree before the flag is compared.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class ShowTextInputIconRequest:BaseRequest
	{
		public ShowTextInputIconRequest()
		{

		}

		public bool showIcon;

		public static bool operator ==(ShowTextInputIconRequest lhs, ShowTextInputIconRequest rhs)
		{
			// Casting to object makes these reference checks, so they do not recurse into this
			// operator. Two nulls are equal and one null is not.
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(ShowTextInputIconRequest lhs, ShowTextInputIconRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			ShowTextInputIconRequest target = obj as ShowTextInputIconRequest;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.showIcon != target.showIcon)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			WriteBoolElement(xmlWriter, "showIcon", showIcon);
		}

		public override void DeserializeProperties(string sXML)
		{
			showIcon = GetElementAsBool(sXML, "showIcon");
		}
	}
}

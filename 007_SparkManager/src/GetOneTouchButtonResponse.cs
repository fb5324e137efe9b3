/*
 * Carries one optional one-touch button in a response. When present, it is written as a
 * oneTouchButton element whose content the button writes itself, and reading creates a new button
 * from that element's text. Equality checks the base response and then compares the buttons with
 * !=.
 */
using Logger;
using System;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class GetOneTouchButtonResponse : BaseResponse
	{
		public OneTouchButton oneTouchButton;

		public static bool operator == (GetOneTouchButtonResponse lhs, GetOneTouchButtonResponse rhs)
		{

			if((System.Object) lhs == null && (System.Object) rhs == null)
			{
				return true;
			}

			if((System.Object) lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator != (GetOneTouchButtonResponse lhs, GetOneTouchButtonResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as GetOneTouchButtonResponse == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			GetOneTouchButtonResponse rhs = (GetOneTouchButtonResponse) obj;

			if (oneTouchButton != rhs.oneTouchButton)
			{
				return false;
			}

			return true;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null button writes nothing, so the element is absent rather than empty.
			if(oneTouchButton != (OneTouchButton)null)
			{
				xmlWriter.WriteStartElement(null, "oneTouchButton", null);
				oneTouchButton.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		override public void DeserializeProperties(String sXML)
		{
			String sOneTouchButton = GetElement(sXML, "oneTouchButton");
			// When GetElement returns an empty string, oneTouchButton is left unchanged, which is
			// null on a new object.
			if (sOneTouchButton != "")
			{
				oneTouchButton = new OneTouchButton();
				oneTouchButton.DeserializeProperties(sOneTouchButton);
			}
		}
	}
}

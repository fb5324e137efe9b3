// The VELNOLIA.XML ASTFeature, after the SparkManager class of the same name (007 ASTFeature.cs).
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class ASTFeature: XMLObject
	{
		public ASTFeature()
		{

		}

		public string fnu;
		public string state;
		public string type;
		public string category;
		public bool createsSession;
		public int orderPriority;
		public int location;
		public bool locationSpecified;
		public string[] requiredAttributeList;
		public ASTFeatureAttribute[] attributeList;
		public string label;
		public string address;
		public int featureSource;


		/// <summary>
		/// fnu, type, category, address, orderPriority and featureSource are always written. state
		/// and label are written only when not null, and location only when locationSpecified is
		/// set.
		/// </summary>
		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("fnu", fnu);
			if (state != null)
				xmlWriter.WriteElementString("state", state);

			xmlWriter.WriteElementString("type", type);
			xmlWriter.WriteElementString("category", category);
			WriteBoolElement(xmlWriter, "createsSession", createsSession);
			xmlWriter.WriteElementString("orderPriority", System.Convert.ToString(orderPriority));
			if (locationSpecified == true)
				xmlWriter.WriteElementString("location", System.Convert.ToString(location));

			if (requiredAttributeList != null)
			{
				xmlWriter.WriteStartElement(null, "requiredAttributeList", null);
				foreach(string curRequiredAttribute in requiredAttributeList)
				{
					xmlWriter.WriteElementString("name", curRequiredAttribute);
				}
				xmlWriter.WriteEndElement();
			}
			if (attributeList != null)
			{
				xmlWriter.WriteStartElement(null, "attributeList", null);
				// Null entries are skipped. Each other entry writes its own fields inside an
				// attribute element, which DeserializeProperties reads back one element at a time.
				foreach(ASTFeatureAttribute curAttributeList in attributeList)
				{
					if (curAttributeList != null)
					{
						xmlWriter.WriteStartElement(null, "attribute", null);
						curAttributeList.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			if (label != null)
				xmlWriter.WriteElementString("label", label);

			xmlWriter.WriteElementString("address", address);
			xmlWriter.WriteElementString("featureSource", System.Convert.ToString(featureSource));
		}

		public override void DeserializeProperties(string sXML)
		{
			int index;
			string curNode = "";
            ArrayList objectList = new ArrayList();
			bool locationSpecifiedTemp = false;
			fnu = GetElement(sXML, "fnu");
			state = GetElement(sXML, "state");
			type = GetElement(sXML, "type");
			category = GetElement(sXML, "category");
			createsSession = GetElementAsBool(sXML, "createsSession");
			orderPriority = GetElementAsInt(sXML, "orderPriority");
			// The flag reports whether a location element was present, and becomes
			// locationSpecified, so a feature without a location serializes without one again.
			location = GetElementAsInt(sXML, "location", ref locationSpecifiedTemp);
			locationSpecified = locationSpecifiedTemp;
			index = 0;
			objectList.Clear();
			// Names are searched only inside the requiredAttributeList section. The name elements
			// of the attribute entries therefore never mix into this list.
			string requiredAttributeListSection = GetElement(sXML, "requiredAttributeList");
			curNode = GetElement(requiredAttributeListSection, "name", ref index);
			while (curNode != "")
			{
				string curRequiredAttribute = curNode;
				objectList.Add(curRequiredAttribute);
				curNode = GetElement(requiredAttributeListSection, "name", ref index);
			}
			if (objectList.Count > 0)
			{
				requiredAttributeList = new string[objectList.Count];
				for(int i = 0; i < objectList.Count; i++)
				{
					requiredAttributeList[i] = (string)objectList[i];
				}
			}
			// The position is reset before the second list, because it was left after the last
			// required name.
			index = 0;
			objectList.Clear();
			string attributeListSection = GetElement(sXML, "attributeList");
			curNode = GetElement(attributeListSection, "attribute", ref index);
			while (curNode != "")
			{
				ASTFeatureAttribute curAttributeList = new ASTFeatureAttribute();
				curAttributeList.DeserializeProperties(curNode);
				objectList.Add(curAttributeList);
				curNode = GetElement(attributeListSection, "attribute", ref index);
			}
			// As with the required names, the array is set only when at least one entry was found,
			// so an empty section leaves the field unchanged.
			if (objectList.Count > 0)
			{
				attributeList = new ASTFeatureAttribute[objectList.Count];
				for(int i = 0; i < objectList.Count; i++)
				{
					attributeList[i] = (ASTFeatureAttribute)objectList[i];
				}
			}
			label = GetElement(sXML, "label");
			address = GetElement(sXML, "address");
			featureSource = GetElementAsInt(sXML, "featureSource");
		}
	}
}

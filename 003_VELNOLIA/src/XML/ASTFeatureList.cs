// The VELNOLIA.XML ASTFeatureList, after the SparkManager class of the same name (007 ASTFeatureList.cs).
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class ASTFeatureList: XMLObject
	{
		public ASTFeatureList()
		{

		}

		public ASTFeature[] feature;
		public string state;


		/// <summary>
		/// Each non-null feature is wrapped in its own feature element; null entries are skipped,
		/// and state is always written after the features.
		/// </summary>
		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (feature != null)
			{
				foreach(ASTFeature curFeature in feature)
				{
					if (curFeature != null)
					{
						xmlWriter.WriteStartElement(null, "feature", null);
						curFeature.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			xmlWriter.WriteElementString("state", state);
		}

		public override void DeserializeProperties(string sXML)
		{
			int index;
			string curNode = "";
            ArrayList objectList = new ArrayList();
			index = 0;
			objectList.Clear();
			// index carries the search position, so each call returns the next feature element,
			// which that feature then parses on its own.
			curNode = GetElement(sXML, "feature", ref index);
			while (curNode != "")
			{
				ASTFeature curFeature = new ASTFeature();
				curFeature.DeserializeProperties(curNode);
				objectList.Add(curFeature);
				curNode = GetElement(sXML, "feature", ref index);
			}
			// The search for state starts from index, the position after the last feature found,
			// so a feature's own state element is not taken as the list's state.
			state = GetElement(sXML, "state", ref index);
			// The array is set only when at least one feature was read; otherwise the field keeps
			// its current value.
			if (objectList.Count > 0)
			{
				feature = new ASTFeature[objectList.Count];
				for(int i = 0; i < objectList.Count; i++)
				{
					feature[i] = (ASTFeature)objectList[i];
				}
			}
		}
	}
}

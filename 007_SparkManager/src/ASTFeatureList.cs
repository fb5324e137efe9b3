/*
 * Wraps a sequence of ASTFeature records plus a list-level state string. Each feature is written
 * as a feature element directly under the list's element, followed by one state element. Reading
 * walks the feature elements in order with a shared index and then reads state. Equality compares
 * state and each feature position through ASTFeature's equality.
 */
using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
	public class ASTFeatureList: XMLObject
	{
		public ASTFeatureList()
		{

		}

		public ASTFeature[] feature;
		public string state;


		public static bool operator ==(ASTFeatureList lhs, ASTFeatureList rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(ASTFeatureList lhs, ASTFeatureList rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			ASTFeatureList target = obj as ASTFeatureList;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if ( (this.feature == null) && (target.feature != null) )
				return false;
			if ( (this.feature != null) && (target.feature == null) )
				return false;
			if ( (this.feature != null) && (target.feature != null) )
			{
				if (this.feature.Length != target.feature.Length)
					return false;

				for (int i = 0; i < this.feature.Length; i++)
				{
					// Compares position by position through ASTFeature's ==, so reordered features
					// make the lists unequal.
					if (this.feature[i] != target.feature[i])
						return false;
				}
			}
			if (this.state != target.state)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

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
			// state is written after all features, which matches the read order in
			// DeserializeProperties.
			xmlWriter.WriteElementString("state", state);
		}

		public override void DeserializeProperties(string sXML)
		{
			int index;
			string curNode = "";
            ArrayList objectList = new ArrayList();
			index = 0;
			objectList.Clear();
			curNode = GetElement(sXML, "feature", ref index);
			while (curNode != "")
			{
				ASTFeature curFeature = new ASTFeature();
				curFeature.DeserializeProperties(curNode);
				objectList.Add(curFeature);
				curNode = GetElement(sXML, "feature", ref index);
			}
			// state is looked up with the same index the feature scan moved, not from the top.
			// Each ASTFeature writes its own state element, and a search from the start could
			// match that one instead.
			state = GetElement(sXML, "state", ref index);
			// If no feature elements were found, feature keeps its previous value.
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

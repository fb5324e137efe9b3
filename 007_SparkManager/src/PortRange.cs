using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Port range.
	/// </summary>
	public class PortRange:XMLObject 
	{
		public int minPort = 1024;
		public int maxPort = 65535;

		public static bool operator==(PortRange lhs, PortRange rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator!=(PortRange lhs, PortRange rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is PortRange))
				return false;
			if(!base.Equals(obj))
				return false;
			PortRange tmp = (PortRange)obj;
			if(this.minPort != tmp.minPort)
				return false;
			if(this.maxPort != tmp.maxPort)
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
			xmlWriter.WriteElementString("minPort", Convert.ToString(minPort));
			xmlWriter.WriteElementString("maxPort", Convert.ToString(maxPort));
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			minPort = GetElementAsInt(sXML, "minPort");
			maxPort = GetElementAsInt(sXML, "maxPort");
		}

		#endregion
	}
}

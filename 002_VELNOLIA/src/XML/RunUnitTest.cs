using System;
using System.Xml;
namespace VELNOLIA.XML
{
	/// <summary>
	/// the Run unit test command
	/// </summary>
	public class RunUnitTestRequest : BaseRequest
	{

		#region Data Fields

		public int testNum;

		#endregion Data Fields

		#region Operators

		public static bool operator == (RunUnitTestRequest lhs, RunUnitTestRequest rhs)
		{
			// Handle null referencs
            if(((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
			if(((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}

			return lhs.Equals(rhs);
        }

        public static bool operator !=(RunUnitTestRequest lhs, RunUnitTestRequest rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			RunUnitTestRequest c = obj as RunUnitTestRequest;

			if(c == (RunUnitTestRequest)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.testNum != c.testNum)
			{
				return false;
			}

			return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		#endregion Operators

		#region Serialization/Deserialization
        
		/// <summary>
		/// Serialize the message content
		/// </summary>
        /// <param name="xmlWriter">XML output stream</param>
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("testNum", System.Convert.ToString(this.testNum));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.testNum = GetElementAsInt(sXML, "testNum");
		}

		#endregion Serialization/Deserialization
	}

	/// <summary>
	/// the response to the Run unit test command
	/// </summary>
	public class RunUnitTestResponse : BaseResponse
	{
		#region Data Fields

		public int testNum;

		public bool result;

		#endregion Data Fields

		#region Operators

		public static bool operator == (RunUnitTestResponse lhs, RunUnitTestResponse rhs)
		{
			// Handle null referencs
            if(((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
			if(((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}

			return lhs.Equals(rhs);
        }

        public static bool operator !=(RunUnitTestResponse lhs, RunUnitTestResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			RunUnitTestResponse resp = obj as RunUnitTestResponse;

			if(resp == (RunUnitTestResponse)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.testNum != resp.testNum)
			{
				return false;
			}
			if(this.result != resp.result)
			{
				return false;
			}

			return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		#endregion Operators

		#region Serialization/Deserialization
        
		/// <summary>
		/// Serialize the message content
		/// </summary>
        /// <param name="xmlWriter">XML output stream</param>
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("testNum", System.Convert.ToString(this.testNum));
			WriteBoolElement(xmlWriter, "result", this.result);
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.testNum = GetElementAsInt(sXML, "testNum");
			this.result = GetElementAsBool(sXML, "result");
		}

		#endregion Serialization/Deserialization
	}

	public class GenericErrorResponse : BaseResponse
	{
		#region Operators

		public static bool operator == (GenericErrorResponse lhs, GenericErrorResponse rhs)
		{
			// Handle null referencs
            if(((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
			if(((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}

			return lhs.Equals(rhs);
        }

        public static bool operator !=(GenericErrorResponse lhs, GenericErrorResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			GenericErrorResponse resp = obj as GenericErrorResponse;

			if(resp == (GenericErrorResponse)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		#endregion Operators
	}
}

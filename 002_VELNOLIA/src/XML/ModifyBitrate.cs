/*
 * Pairs a request that carries one integer bitrate with a response that adds nothing to its base
 * response. The request compares that single value and serializes it as a bitrate element. The
 * response's equality depends on the base response alone.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class ModifyBitrateRequest : BaseRequest
	{
		#region Data Fields

		public int bitrate;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Casting to object keeps the null checks as reference tests, avoiding a recursive call
		/// into this operator.
		/// </summary>
		public static bool operator == (ModifyBitrateRequest lhs, ModifyBitrateRequest rhs)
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

        public static bool operator !=(ModifyBitrateRequest lhs, ModifyBitrateRequest rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			ModifyBitrateRequest req = obj as ModifyBitrateRequest;

			// This calls the overloaded ==, which returns true here only when req is null, without
			// reaching Equals again.
			if(req == (ModifyBitrateRequest)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.bitrate != req.bitrate)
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
			// The value is written as decimal text and read back by GetElementAsInt under the same
			// element name, so both names must stay in step.
			xmlWriter.WriteElementString("bitrate", System.Convert.ToString(this.bitrate));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.bitrate = GetElementAsInt(sXML, "bitrate");
		}

		#endregion Serialization/Deserialization
	}

	/// <summary>
	/// Has no fields and no serialization overrides of its own, so its equality and XML content
	/// come from BaseResponse.
	/// </summary>
	public class ModifyBitrateResponse : BaseResponse
	{
		#region Operators

		public static bool operator == (ModifyBitrateResponse lhs, ModifyBitrateResponse rhs)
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

        public static bool operator !=(ModifyBitrateResponse lhs, ModifyBitrateResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			ModifyBitrateResponse resp = obj as ModifyBitrateResponse;

			if(resp == (ModifyBitrateResponse)null)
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

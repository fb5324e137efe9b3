/*
 * Defines a request that sets two unsigned masks, and an empty response. The request checks the
 * base request and then txProfile and rxProfile. It moves both masks to and from XML as decimal
 * text, read with the unsigned reader. The response has no fields of its own, so its equality and
 * content come from the base response.
 */
using System;
using System.Xml;
namespace VELNOLIA.XML
{
	/// <summary>
	/// Set the dratavia profile masks
	/// </summary>
	public class SetDrataviaProfileMaskRequest : BaseRequest
	{

		#region Data Fields

		public uint txProfile;
        
		public uint rxProfile;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Casting to object keeps the null checks from calling this operator again. Two nulls
		/// compare equal and a single null unequal.
		/// </summary>
		public static bool operator == (SetDrataviaProfileMaskRequest lhs, SetDrataviaProfileMaskRequest rhs)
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

        public static bool operator !=(SetDrataviaProfileMaskRequest lhs, SetDrataviaProfileMaskRequest rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			SetDrataviaProfileMaskRequest req = obj as SetDrataviaProfileMaskRequest;

			// The overloaded == with a null right side returns true only when req is null, so this
			// test does not recurse.
			if(req == (SetDrataviaProfileMaskRequest)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.txProfile != req.txProfile)
			{
				return false;
			}
			if(this.rxProfile != req.rxProfile)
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
			// Convert.ToString on a uint gives decimal digits across the full unsigned range, for
			// example 4294967295, which GetElementAsUInt reads back in DeserializeProperties.
			xmlWriter.WriteElementString("txProfile", System.Convert.ToString(this.txProfile));
			xmlWriter.WriteElementString("rxProfile", System.Convert.ToString(this.rxProfile));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.txProfile = GetElementAsUInt(sXML, "txProfile");
			this.rxProfile = GetElementAsUInt(sXML, "rxProfile");
		}

		#endregion Serialization/Deserialization
	}

	/// <summary>
	/// With no fields or serialization overrides of its own, two responses compare equal whenever
	/// the base response does.
	/// </summary>
	public class SetDrataviaProfileMaskResponse : BaseResponse
	{
		#region Operators

		public static bool operator == (SetDrataviaProfileMaskResponse lhs, SetDrataviaProfileMaskResponse rhs)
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

        public static bool operator !=(SetDrataviaProfileMaskResponse lhs, SetDrataviaProfileMaskResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			SetDrataviaProfileMaskResponse resp = obj as SetDrataviaProfileMaskResponse;

			if(resp == (SetDrataviaProfileMaskResponse)null)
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

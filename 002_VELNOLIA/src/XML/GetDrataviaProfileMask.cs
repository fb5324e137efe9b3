/*
 * Defines a request with no fields of its own and a response carrying four unsigned mask values.
 * The request's equality rests entirely on the base request. The response adds a field-by-field
 * comparison of the four masks. It writes each mask as decimal text under its own element and
 * reads it back with the unsigned reader, so values above the signed range, such as 4294967295,
 * stay unsigned.
 */
using System;
using System.Xml;
namespace VELNOLIA.XML
{
	/// <summary>
	/// get the dratavia profile masks
	/// </summary>
	public class GetDrataviaProfileMaskRequest : BaseRequest
	{
		#region Operators

		/// <summary>
		/// The object casts force reference comparison, so the null checks cannot re-enter this
		/// operator.
		/// </summary>
		public static bool operator == (GetDrataviaProfileMaskRequest lhs, GetDrataviaProfileMaskRequest rhs)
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

        public static bool operator !=(GetDrataviaProfileMaskRequest lhs, GetDrataviaProfileMaskRequest rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			GetDrataviaProfileMaskRequest req = obj as GetDrataviaProfileMaskRequest;

			// Goes through the overloaded == with a null right side, which is true only when req
			// is null, so no recursion into Equals occurs.
			if(req == (GetDrataviaProfileMaskRequest)null)
			{
				return false;
			}
			// No fields of its own follow, so two requests are equal exactly when the base check
			// says so.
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

	/// <summary>
	/// response to the get dratavia profile mask command
	/// </summary>
	public class GetDrataviaProfileMaskResponse : BaseResponse
	{
		#region Data Fields

		public uint txProfile;
        
		public uint rxProfile;
        
		public uint txDefaultProfile;
        
		public uint rxDefaultProfile;

		#endregion Data Fields

		#region Operators

		public static bool operator == (GetDrataviaProfileMaskResponse lhs, GetDrataviaProfileMaskResponse rhs)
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

        public static bool operator !=(GetDrataviaProfileMaskResponse lhs, GetDrataviaProfileMaskResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        /// <summary>
        /// Compares the four masks in declaration order after the base check. A single differing
        /// bit, for example rxProfile 0x1 against 0x3, makes the responses unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			GetDrataviaProfileMaskResponse resp = obj as GetDrataviaProfileMaskResponse;

			if(resp == (GetDrataviaProfileMaskResponse)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.txProfile != resp.txProfile)
			{
				return false;
			}
			if(this.rxProfile != resp.rxProfile)
			{
				return false;
			}
			if(this.txDefaultProfile != resp.txDefaultProfile)
			{
				return false;
			}
			if(this.rxDefaultProfile != resp.rxDefaultProfile)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// None of the four masks feed the hash; it comes from the base type alone.
        /// </summary>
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
			// Convert.ToString on a uint gives plain decimal digits, for example 4294967295, which
			// GetElementAsUInt reads back in DeserializeProperties.
			xmlWriter.WriteElementString("txProfile", System.Convert.ToString(this.txProfile));
			xmlWriter.WriteElementString("rxProfile", System.Convert.ToString(this.rxProfile));
			xmlWriter.WriteElementString("txDefaultProfile", System.Convert.ToString(this.txDefaultProfile));
			xmlWriter.WriteElementString("rxDefaultProfile", System.Convert.ToString(this.rxDefaultProfile));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.txProfile = GetElementAsUInt(sXML, "txProfile");
			this.rxProfile = GetElementAsUInt(sXML, "rxProfile");
			this.txDefaultProfile = GetElementAsUInt(sXML, "txDefaultProfile");
			this.rxDefaultProfile = GetElementAsUInt(sXML, "rxDefaultProfile");
		}

		#endregion Serialization/Deserialization
	}
}

/*
 * Pairs a request carrying one integer frame rate with a response that adds no fields of its own.
 * The request compares that value after the base check and maps it to a frameRate element in both
 * directions. The response's equality rests on the base response alone.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class ModifyFrameRateRequest : BaseRequest
	{
		#region Data Fields

		public int frameRate;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Object casts make the null checks reference comparisons, so this operator is not
		/// re-entered. Equals runs only for two non-null sides.
		/// </summary>
		public static bool operator == (ModifyFrameRateRequest lhs, ModifyFrameRateRequest rhs)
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

        public static bool operator !=(ModifyFrameRateRequest lhs, ModifyFrameRateRequest rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			ModifyFrameRateRequest req = obj as ModifyFrameRateRequest;

			// Uses the overloaded == with null on the right, which is true only when req is null.
			if(req == (ModifyFrameRateRequest)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.frameRate != req.frameRate)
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
			// The element name frameRate is shared with DeserializeProperties; changing one
			// without the other leaves the field unread.
			xmlWriter.WriteElementString("frameRate", System.Convert.ToString(this.frameRate));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.frameRate = GetElementAsInt(sXML, "frameRate");
		}

		#endregion Serialization/Deserialization
	}

	/// <summary>
	/// No fields and no serialization overrides appear here, so comparison and content fall to
	/// BaseResponse.
	/// </summary>
	public class ModifyFrameRateResponse : BaseResponse
	{
		#region Operators

		public static bool operator == (ModifyFrameRateResponse lhs, ModifyFrameRateResponse rhs)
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

        public static bool operator !=(ModifyFrameRateResponse lhs, ModifyFrameRateResponse rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			ModifyFrameRateResponse resp = obj as ModifyFrameRateResponse;

			if(resp == (ModifyFrameRateResponse)null)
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

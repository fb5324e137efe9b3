using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	// acceptconference

  	public class AcceptConferenceRequest : BaseRequest
  	{
		public int				conferenceId;	//	0


		public static bool operator==(AcceptConferenceRequest lhs, AcceptConferenceRequest rhs)
		{
			if ((object) lhs == null && (object) rhs == null)
			{
				return true;
			}
			if ((object) lhs == null || (object) rhs == null)
			{
				return false;
			}
			return lhs.Equals(rhs);
		}

		public static bool operator!=(AcceptConferenceRequest lhs, AcceptConferenceRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as AcceptConferenceRequest == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			AcceptConferenceRequest rhs = (AcceptConferenceRequest) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode() 
		{ 
			// we're going to leave it as this.. and hope that someone will never place
			// this into a hashtable or dictionary. 
			return base.GetHashCode(); 
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// serialize our properties

			xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
		}

	}

	// acceptconference

  	public class AcceptConferenceResponse : BaseResponse
  	{
		public int				conferenceId;	//	0


		public static bool operator==(AcceptConferenceResponse lhs, AcceptConferenceResponse rhs)
		{
			if ((object) lhs == null && (object) rhs == null)
			{
				return true;
			}
			if ((object) lhs == null || (object) rhs == null)
			{
				return false;
			}
			return lhs.Equals(rhs);
		}

		public static bool operator!=(AcceptConferenceResponse lhs, AcceptConferenceResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as AcceptConferenceResponse == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			AcceptConferenceResponse rhs = (AcceptConferenceResponse) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode() 
		{ 
			// we're going to leave it as this.. and hope that someone will never place
			// this into a hashtable or dictionary. 
			return base.GetHashCode(); 
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// serialize our properties

			xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
		}

	}

}

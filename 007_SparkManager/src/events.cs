using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	// ConferenceFailedEvent

  	public class ConferenceFailedEvent : BaseMessage
  	{
		public int				conferenceId;	//	0
		public Conference		conference;		//	0


		public static bool operator==(ConferenceFailedEvent lhs, ConferenceFailedEvent rhs)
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

		public static bool operator!=(ConferenceFailedEvent lhs, ConferenceFailedEvent rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as ConferenceFailedEvent == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			ConferenceFailedEvent rhs = (ConferenceFailedEvent) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}
			if (conference != rhs.conference)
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

			if (conference != null)
			{
				xmlWriter.WriteStartElement(null,"conference",null);
				conference.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			// complex types
			string sComplexType = GetElement(sXML, "conference");
			if (sComplexType != "")
			{
				conference = new Conference();
				conference.DeserializeProperties(sComplexType);
			}
		}

	}
	// ConferenceHeldEvent

  	public class ConferenceHeldEvent : BaseMessage
  	{
		public int				conferenceId;	//	0


		public static bool operator==(ConferenceHeldEvent lhs, ConferenceHeldEvent rhs)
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

		public static bool operator!=(ConferenceHeldEvent lhs, ConferenceHeldEvent rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as ConferenceHeldEvent == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			ConferenceHeldEvent rhs = (ConferenceHeldEvent) obj;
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
	// IncomingConferenceEvent

  	public class IncomingConferenceEvent : BaseMessage
  	{
		public int				conferenceId;	//	0
		public string			remoteAddress;	//	0
		public string			conferenceServerURI;	//	0


		public static bool operator==(IncomingConferenceEvent lhs, IncomingConferenceEvent rhs)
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

		public static bool operator!=(IncomingConferenceEvent lhs, IncomingConferenceEvent rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as IncomingConferenceEvent == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			IncomingConferenceEvent rhs = (IncomingConferenceEvent) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}
			if (remoteAddress != rhs.remoteAddress)
			{
				return false;
			}
			if (conferenceServerURI != rhs.conferenceServerURI)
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
			xmlWriter.WriteElementString("remoteAddress", remoteAddress);
			if (conferenceServerURI != null)
			{
				xmlWriter.WriteElementString("conferenceServerURI", conferenceServerURI);
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			// strings
			remoteAddress = GetElement(sXML, "remoteAddress");
			conferenceServerURI = GetElement(sXML, "conferenceServerURI");
		}

	}
	// ConferenceCreatedEvent

  	public class ConferenceCreatedEvent : BaseMessage
  	{
		public int				conferenceId;	//	0
		public string			conferenceServerURI;	//	0
		public int				lineAppearanceId;	//	0
		public bool				lineAppearanceIdSpecified;  //  0
		public string			lineAppearanceOwner;	//	0
		public Conference		conference;		//	0


		public static bool operator==(ConferenceCreatedEvent lhs, ConferenceCreatedEvent rhs)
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

		public static bool operator!=(ConferenceCreatedEvent lhs, ConferenceCreatedEvent rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as ConferenceCreatedEvent == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			ConferenceCreatedEvent rhs = (ConferenceCreatedEvent) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}
			if (conferenceServerURI != rhs.conferenceServerURI)
			{
				return false;
			}
			if (lineAppearanceId != rhs.lineAppearanceId)
			{
				return false;
			}
			if (lineAppearanceIdSpecified != rhs.lineAppearanceIdSpecified)
			{
				return false;
			}
			if (lineAppearanceOwner != rhs.lineAppearanceOwner)
			{
				return false;
			}
			if (conference != rhs.conference)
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
			if (conferenceServerURI != null)
			{
				xmlWriter.WriteElementString("conferenceServerURI", conferenceServerURI);
			}
			if (lineAppearanceIdSpecified)
			{
				xmlWriter.WriteElementString("lineAppearanceId", System.Convert.ToString(lineAppearanceId));
			}
			if (lineAppearanceOwner != null)
			{
				xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
			}
			if (conference != null)
			{
				xmlWriter.WriteStartElement(null,"conference",null);
				conference.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties
			bool bElement_ = false;

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			// strings
			conferenceServerURI = GetElement(sXML, "conferenceServerURI");
			lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId",ref bElement_);
			lineAppearanceIdSpecified = bElement_;
			lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
			// complex types
			string sComplexType = GetElement(sXML, "conference");
			if (sComplexType != "")
			{
				conference = new Conference();
				conference.DeserializeProperties(sComplexType);
			}
		}

	}
	// ConferenceUpdatedEvent

  	public class ConferenceUpdatedEvent : BaseMessage
  	{
		public int				conferenceId;	//	0
		public string			conferenceServerURI;	//	0
		public int				lineAppearanceId;	//	0
		public bool				lineAppearanceIdSpecified;  //  0
		public string			lineAppearanceOwner;	//	0
		public Conference		conference;		//	0


		public static bool operator==(ConferenceUpdatedEvent lhs, ConferenceUpdatedEvent rhs)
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

		public static bool operator!=(ConferenceUpdatedEvent lhs, ConferenceUpdatedEvent rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as ConferenceUpdatedEvent == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			ConferenceUpdatedEvent rhs = (ConferenceUpdatedEvent) obj;
			if (conferenceId != rhs.conferenceId)
			{
				return false;
			}
			if (conferenceServerURI != rhs.conferenceServerURI)
			{
				return false;
			}
			if (lineAppearanceId != rhs.lineAppearanceId)
			{
				return false;
			}
			if (lineAppearanceIdSpecified != rhs.lineAppearanceIdSpecified)
			{
				return false;
			}
			if (lineAppearanceOwner != rhs.lineAppearanceOwner)
			{
				return false;
			}
			if (conference != rhs.conference)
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
			if (conferenceServerURI != null)
			{
				xmlWriter.WriteElementString("conferenceServerURI", conferenceServerURI);
			}
			if (lineAppearanceIdSpecified)
			{
				xmlWriter.WriteElementString("lineAppearanceId", System.Convert.ToString(lineAppearanceId));
			}
			if (lineAppearanceOwner != null)
			{
				xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
			}
			if (conference != null)
			{
				xmlWriter.WriteStartElement(null,"conference",null);
				conference.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties
			bool bElement_ = false;

			// integers
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			// strings
			conferenceServerURI = GetElement(sXML, "conferenceServerURI");
			lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId",ref bElement_);
			lineAppearanceIdSpecified = bElement_;
			lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
			// complex types
			string sComplexType = GetElement(sXML, "conference");
			if (sComplexType != "")
			{
				conference = new Conference();
				conference.DeserializeProperties(sComplexType);
			}
		}

	}

}

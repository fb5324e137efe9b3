using System;
using System.Collections;
using System.Xml;

//! SparkManager namespace.
/*!
  The SparkManager namespace contains all the definitions for
  passing messags between the Communications Manager and 
  the Spark Manager.  The API is designed around an asynchronous
  message request/response architecture.  Each request is a 
  subclass of BaseRequest.  Responses to requests are subclasses
  of BaseResponse.  All messes to and from the Communications
  Manager are subclasses of BaseMessage
*/
namespace SparkManager
{
	//! InstantMessageLoginStatus class defines the API for specifying the login status to the IM service
	public class InstantMessageLoginStatusEvent : BaseMessage
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(InstantMessageLoginStatusEvent lhs, InstantMessageLoginStatusEvent rhs)
		{
			if ((System.Object)lhs == null && (System.Object)rhs == null)
			{
				return true;
			}

			if ((System.Object)lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		/*! 
		  \param lhs Left Hand Side of the != operator.
		  \param rhs Right Hand Side of the != operator.
		  \return false if the messages are the same true otherwise
		  \sa Equals
		*/
		public static bool operator!=(InstantMessageLoginStatusEvent lhs, InstantMessageLoginStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		/*!
			Used to compare this object value with another object.
			\param obj Object to compare with.
			\return true if obj is equivalent to this, false otherwise
			\sa GetHashCode
		*/
		public override bool Equals(object obj)
		{
			//! root not equal if wrong type
			if (obj as InstantMessageLoginStatusEvent == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on InstantMessageLoginStatusEvent
			InstantMessageLoginStatusEvent toCompareWith = (InstantMessageLoginStatusEvent)obj;
			if (userId != toCompareWith.userId)
				return false;

			if (registered != toCompareWith.registered)
				return false;

			if ((contactList == null && toCompareWith.contactList != null) ||
				(contactList != null && toCompareWith.contactList == null))
				return false;

			if (contactList != null && toCompareWith.contactList != null)
			{
				if (contactList.Length != toCompareWith.contactList.Length)
					return false;

				for (int i = 0; i < contactList.Length; ++i)
				{
					if (contactList[i] != toCompareWith.contactList[i])
						return false;
				}
			}
			if (statusCode != toCompareWith.statusCode)
				return false;

			if (reason != toCompareWith.reason)
				return false;

			//! if we've gotten here, all equivalence checks have passed except for
			//! class type which we don't have any user-defined data for.
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/*!
		  This method is used when serializing the message to send to the Spark framework.
		  It should not need to be called by anyone else.
		  \param xmlWriter An xmlWriter to serialize the object values into.

		  \sa InstantMessageLoginStatusEvent
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			xmlWriter.WriteElementString("userId", userId);
			WriteBoolElement(xmlWriter, "registered", registered);

			if (contactList != null)
			{
				xmlWriter.WriteStartElement(null, "contactList", null);
				foreach (InstantMessageContact contactInfo in contactList)
				{
					if (contactInfo != null)
					{
						xmlWriter.WriteStartElement(null, "Contact", null);
						contactInfo.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}			
			xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
			xmlWriter.WriteElementString("reason", reason);
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa InstantMessageLoginStatusEvent
		*/
		public override void DeserializeProperties(string sXML)
		{
			int startSearchingAt;
		
			String element = "";
			String subElement;
			ArrayList tempArray = new ArrayList();
			
			userId = GetElement(sXML, "userId");
			registered = GetElementAsBool(sXML, "registered");

			startSearchingAt = 0;
			tempArray.Clear();
			subElement = GetElement(sXML, "contactList");
			element = GetElement(subElement, "Contact", ref startSearchingAt);
			while (element != "")
			{
				InstantMessageContact contactInfo = new InstantMessageContact();
				contactInfo.DeserializeProperties(element);
				tempArray.Add(contactInfo);
				element = GetElement(subElement, "Contact", ref startSearchingAt);
			}
			if (tempArray.Count > 0)
			{
				contactList = new InstantMessageContact[tempArray.Count];
				for (int i = 0; i < tempArray.Count; ++i)
				{
					contactList[i] = (InstantMessageContact)tempArray[i];
				}
			}
			statusCode = GetElementAsInt(sXML, "statusCode");
			reason = GetElement(sXML, "reason");
		}
		
		//! The id the user is registered with
		public string userId;
		//! Whether the user is registered or not
		public bool registered;
		//! List of contacts currently known to the user
		public InstantMessageContact[] contactList;
		//! Status code for logon attempt
		public int statusCode;
		//! Status message for logon attempt
		public string reason;
	}
}

using System;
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
	//! AddInstantMessageContactRequest class defines the API for adding a contact to the spark IM clients's IM contact list
	/*! The AddInstantMessageConcatRequest can be sent asynchronously to the Spark front-end
	 *  but its the responsibility of the caller for blocking if the response is required.
	*/
	public class AddInstantMessageContactRequest : BaseRequest
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(AddInstantMessageContactRequest lhs, AddInstantMessageContactRequest rhs)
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
		public static bool operator!=(AddInstantMessageContactRequest lhs, AddInstantMessageContactRequest rhs)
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
			if (obj as AddInstantMessageContactRequest == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on AddInstantMessageContactRequest
			AddInstantMessageContactRequest toCompareWith = (AddInstantMessageContactRequest)obj;
			if (userId != toCompareWith.userId)
				return false;

			if (userName != toCompareWith.userName)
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

		  \sa AddInstantMessageContactRequest
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("userName", userName);
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa AddInstantMessageContactRequest
		*/
		public override void DeserializeProperties(string sXML)
		{
			userId = GetElement(sXML, "userId");
			userName = GetElement(sXML, "userName");
		}
		
		//! Id of contact to add
		public string userId;
		//! Name of contact to add
		public string userName;
	}
}

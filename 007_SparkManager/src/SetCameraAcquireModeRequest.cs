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
	//! SetCameraAcquireModeRequest class defines the API for acquiring or releasing the local camera
	/*! The SetCameraAcquireModeRequest can be sent asynchronously to the Spark framework but its the
	 *  responsibility of the caller for blocking if the response is required.
	 *  The camera must be acquired from Spark once per platform session before it can be displayed.
	 *  The camera can be acquired once per user session after it has been acquired for the first time.
	*/
	public class SetCameraAcquireModeRequest : BaseRequest
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(SetCameraAcquireModeRequest lhs, SetCameraAcquireModeRequest rhs)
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
		public static bool operator!=(SetCameraAcquireModeRequest lhs, SetCameraAcquireModeRequest rhs)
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
			if (obj as SetCameraAcquireModeRequest == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on SetCameraAcquireModeRequest
			SetCameraAcquireModeRequest toCompareWith = (SetCameraAcquireModeRequest)obj;
			if (acquireCamera != toCompareWith.acquireCamera)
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

		  \sa SetCameraAcquireModeRequest
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			WriteBoolElement(xmlWriter, "acquireCamera", acquireCamera);
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa SetCameraAcquireModeRequest
		*/
		public override void DeserializeProperties(string sXML)
		{
			acquireCamera = GetElementAsBool(sXML, "acquireCamera");
		}
		
		//! Whether to acquire or release the camera
		public bool acquireCamera = false;
	}
}

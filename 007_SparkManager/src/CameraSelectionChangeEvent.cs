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
	//! CameraSelectionChanged class defines the API for specifying the selected camera used by the spark framework.
	/*! When this message is received on the SparkManager.Spark handle an optional delegate callback can
	 *  be called for reflecting the new state.  If the Spark framework receives this request because the user manually switch the
	 *  camera then the application should release and re-acquire the newly selected camera.  If the platform switched the
	 *  camera such that it wasn't acquired then the application should acquire it.
	*/
	public class CameraSelectionChangeEvent : BaseMessage
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(CameraSelectionChangeEvent lhs, CameraSelectionChangeEvent rhs)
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
		public static bool operator!=(CameraSelectionChangeEvent lhs, CameraSelectionChangeEvent rhs)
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
			if (obj as CameraSelectionChangeEvent == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on CameraSelectionChangeEvent
			CameraSelectionChangeEvent toCompareWith = (CameraSelectionChangeEvent)obj;
			if (acquireCameraMode != toCompareWith.acquireCameraMode)
				return false;

			if (selectedCamera != toCompareWith.selectedCamera)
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

		  \sa CameraSelectionChangeEvent
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			WriteBoolElement(xmlWriter, "acquireCameraMode", acquireCameraMode);
			xmlWriter.WriteElementString("selectedCamera", selectedCamera);
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa CameraSelectionChangeEvent
		*/
		public override void DeserializeProperties(string sXML)
		{							
			acquireCameraMode = GetElementAsBool(sXML, "acquireCameraMode");
			selectedCamera = GetElement(sXML, "selectedCamera");
		}
		
		//! Whether platform is operating in a mode where the camera is shared by clients on the machine (false) or whether the client needs to acquire the camera (true)
		public bool acquireCameraMode = false;
		//! Name of the currently selected camera. An empty string if acquireCameraMode is false indicates no camera should be displayed.
		public string selectedCamera;
	}
}

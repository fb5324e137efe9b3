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
	//! GetVideoInfoResponse class defines the API for specifing returning the local camera description
	/*! The GetVideoInfoResponse class encapsulates the response form the Spark framework to the video camera
	  information request.  It returns the list of available cameras on the system and the currently selected camera.
	*/
	public class GetVideoCameraInfoResponse : BaseResponse
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(GetVideoCameraInfoResponse lhs, GetVideoCameraInfoResponse rhs)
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
		public static bool operator!=(GetVideoCameraInfoResponse lhs, GetVideoCameraInfoResponse rhs)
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
			if (obj as GetVideoCameraInfoResponse == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on GetVideoCameraInfoResponse
			GetVideoCameraInfoResponse toCompareWith = (GetVideoCameraInfoResponse)obj;
			if (selectedCamera != toCompareWith.selectedCamera)
				return false;

			if ((cameraList == null && toCompareWith.cameraList != null) ||
				(cameraList != null && toCompareWith.cameraList == null))
				return false;

			if (cameraList != null && toCompareWith.cameraList != null)
			{
				if (cameraList.Length != toCompareWith.cameraList.Length)
					return false;

				for (int i = 0; i < cameraList.Length; ++i)
				{
					if (cameraList[i] != toCompareWith.cameraList[i])
						return false;
				}
			}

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

		  \sa GetVideoCameraInfoResponse
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			xmlWriter.WriteElementString("selectedCamera", selectedCamera);

			if (cameraList != null)
			{
				foreach (string camera in cameraList)
				{
					xmlWriter.WriteElementString("cameraList", camera);
				}
            }			
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa GetVideoCameraInfoResponse
		*/
		public override void DeserializeProperties(string sXML)
		{
			int startSearchingAt;

			String element = "";
			ArrayList tempArray = new ArrayList();
			
			selectedCamera = GetElement(sXML, "selectedCamera");

			startSearchingAt = 0;
			tempArray.Clear();
			element = GetElement(sXML, "cameraList", ref startSearchingAt);
			while (element != "")
			{
				string s = element;

				tempArray.Add(s);
				element = GetElement(sXML, "cameraList", ref startSearchingAt);
			}
			if (tempArray.Count > 0)
			{
				cameraList = new string[tempArray.Count];
				for (int i = 0; i < tempArray.Count; ++i)
				{
					cameraList[i] = (string)tempArray[i];
				}
			}
		}
		
		//! The currently selected camera on the platform
		public string selectedCamera;
		//! List of cameras available on the platform
		public string[] cameraList = null;
	}
}

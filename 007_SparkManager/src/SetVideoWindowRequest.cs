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
	//! SetVideoWindowRequest class defines the API for specifing the local and remote video rendering windows
	/*! The SetVideoWindowRequest can be sent asynchronously to the Spark framework but its the
	 *  responsibility of the caller for blocking if the response is required.
	 *  The Local Video window can be shown as a Picture-In-Picture by specifying its bounds
	 *  as less than the Remote Video Window bounds.  In this case a Z-Order should also be
	 *  specified to place the local window in front of the Remote Video window.
	*/
	public class SetVideoWindowRequest : BaseRequest
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(SetVideoWindowRequest lhs, SetVideoWindowRequest rhs)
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
		public static bool operator!=(SetVideoWindowRequest lhs, SetVideoWindowRequest rhs)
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
			if (obj as SetVideoWindowRequest == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on SetVideoWindowRequest
			SetVideoWindowRequest toCompareWith = (SetVideoWindowRequest)obj;
			if (localWindow != toCompareWith.localWindow)
				return false;

			if (remoteWindow != toCompareWith.remoteWindow)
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

		  \sa SetVideoWindowRequest
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			if (localWindow != null)
			{
			   xmlWriter.WriteStartElement(null, "localWindow", null);
			   localWindow.SerializeProperties(xmlWriter);
			   xmlWriter.WriteEndElement();
			}
			
			if (remoteWindow != null)
			{
			   xmlWriter.WriteStartElement(null, "remoteWindow", null);
			   remoteWindow.SerializeProperties(xmlWriter);
			   xmlWriter.WriteEndElement();
			}
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa SetVideoWindowRequest
		*/
		public override void DeserializeProperties(string sXML)
		{				
			String element = GetElement(sXML, "localWindow");
			if (element != "")
			{
				localWindow = new VideoWindow();
				localWindow.DeserializeProperties(element);
			}
			
			element = GetElement(sXML, "remoteWindow");
			if (element != "")
			{
				remoteWindow = new VideoWindow();
				remoteWindow.DeserializeProperties(element);
			}
		}
		
		//! The local video window
		public VideoWindow localWindow = null;
		//! The remote video window
		public VideoWindow remoteWindow = null;
	}
}

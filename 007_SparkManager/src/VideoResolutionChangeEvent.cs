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
	//! VideoResolutionChanged class defines the API for specifying the resolution of the remote video window
	public class VideoResolutionChangeEvent : BaseMessage
	{
		/*! 
		  \param lhs Left Hand Side of the == operator.
		  \param rhs Right Hand Side of the == operator.
		  \return true if the messages are the same false otherwise
		  \sa Equals
		*/
		public static bool operator==(VideoResolutionChangeEvent lhs, VideoResolutionChangeEvent rhs)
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
		public static bool operator!=(VideoResolutionChangeEvent lhs, VideoResolutionChangeEvent rhs)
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
			if (obj as VideoResolutionChangeEvent == null) return false;

			//! root not equal if base class not equal
			if (!base.Equals(obj))
				return false;

			//! all other equivalence checks are on VideoResolutionChangeEvent
			VideoResolutionChangeEvent toCompareWith = (VideoResolutionChangeEvent)obj;
			if (width != toCompareWith.width)
				return false;

			if (height != toCompareWith.height)
				return false;

			if (isRemote != toCompareWith.isRemote)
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

		  \sa VideoResolutionChangeEvent
		*/
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			//! root class first
			xmlWriter.WriteElementString("width", Convert.ToString(width));
			xmlWriter.WriteElementString("height", Convert.ToString(height));
			WriteBoolElement(xmlWriter, "isRemote", isRemote);
		}

		/*!
		  This method is used when deserializing messages received from the Spark framework.
		  It should not need to be called by anyone else.
		  \param sXML An xml string used for deserializing object values.

		  \sa VideoResolutionChangeEvent
		*/
		public override void DeserializeProperties(string sXML)
		{
			width = GetElementAsInt(sXML, "width");
			height = GetElementAsInt(sXML, "height");
			isRemote = GetElementAsBool(sXML, "isRemote");
		}
		
		//! the width of the remote  window
		public int width  = 0;
		//! the height of the remote window
		public int height = 0;
		//! if true the resolution indicated is that of the remote window, if false the resolution indicated is that of the local window
		public bool isRemote = false;		
	}
}

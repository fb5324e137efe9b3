using System;
using System.Xml;

//! SparkManager namespace.
/*!
 The SparkManager namespace contains all the definitions for
 passing messages between the Communications Manager and 
 the Spark Manager.  The API is designed around an asynchronous
 message request/response architecture.  Each request is a 
 subclass of BaseRequest.  Responses to requests are subclasses
 of BaseResponse.  All messages to and from the Communications
 Manager are subclasses of BaseMessage
*/
namespace SparkManager
{
	public class VideoWindow : SparkManager.XMLObject
	{
		public static bool operator==(SparkManager.VideoWindow lhs, SparkManager.VideoWindow rhs)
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
		public static bool operator!=(SparkManager.VideoWindow lhs, SparkManager.VideoWindow rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
        {
		    //! root not equal if wrong type
		    if (obj as SparkManager.VideoWindow == null) return false;

		    //! root not equal if base class not equal
		    if (!base.Equals(obj))
			    return false;

		    //! all other equivalence checks are on VideoWindow
		    SparkManager.VideoWindow toCompareWith = (SparkManager.VideoWindow)obj;
		    if (handle != toCompareWith.handle)
			    return false;

		    if (zOrder != toCompareWith.zOrder)
			    return false;

		    if (left != toCompareWith.left)
			    return false;

		    if (top != toCompareWith.top)
			    return false;

		    if (right != toCompareWith.right)
			    return false;

		    if (bottom != toCompareWith.bottom)
			    return false;

		    //! if we've gotten here, all equivalence checks have passed except for
		    //! class type which we don't have any user-defined data for.
		    return true;
	    }

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    xmlWriter.WriteElementString("handle", this.handle);
		    xmlWriter.WriteElementString("zOrder", this.zOrder);
		    xmlWriter.WriteElementString("left", this.left);
		    xmlWriter.WriteElementString("top", this.top);
		    xmlWriter.WriteElementString("right", this.right);
		    xmlWriter.WriteElementString("bottom", this.bottom);
        }
	
		public override void DeserializeProperties(string sXML)
		{
			this.handle = GetElement(sXML, "handle");
			this.zOrder = GetElement(sXML, "zOrder");
			this.left = GetElement(sXML, "left");
			this.top = GetElement(sXML, "top");
			this.right = GetElement(sXML, "right");
			this.bottom = GetElement(sXML, "bottom");
		}
		
		public string handle = "0";
		public string zOrder = "0";
		public string left   = "0";
		public string top    = "0";
		public string right  = "1.0";
		public string bottom = "1.0";		
	}
}

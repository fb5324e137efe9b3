/*
 * Carries a connection id and a session id as XML elements for a video key frame request. Both ids
 * are always written, read back under the same names, and compared in Equals after the base
 * request matches.
 */
using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  /// Ask an endpoint to send a new video key frame
  /// </summary>
  public class RequestSendVideoKeyFrameRequest : BaseRequest
  {
    /// <summary>
    /// Gets the connectionId. (required)
    /// </summary>
    public int connectionId;
    
    /// <summary>
    /// Gets the sessionId. (required)
    /// </summary>
    public int sessionId;
    
    public static bool operator ==(RequestSendVideoKeyFrameRequest lhs, RequestSendVideoKeyFrameRequest rhs)
    {
      // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(lhs, rhs))
        {
            return true;
        }

        // Casting to object makes these null tests by reference, avoiding another call into this
        // operator.
        if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }

      return lhs.Equals(rhs);
    }
    
    public static bool operator !=(RequestSendVideoKeyFrameRequest lhs, RequestSendVideoKeyFrameRequest rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      RequestSendVideoKeyFrameRequest cObj = obj as RequestSendVideoKeyFrameRequest;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      if (this.connectionId != cObj.connectionId)
      {
        return false;
      }
      if (this.sessionId != cObj.sessionId)
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Both ids are left out of the hash, so requests that differ only in their ids share one.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      // Convert.ToString turns each int into decimal text, so a sessionId of 42 is written as the
      // element content 42.
      xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
      xmlWriter.WriteElementString("sessionId", System.Convert.ToString(this.sessionId));
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      // Read with the overload that takes no presence flag, so a missing element is not reported
      // here.
      this.connectionId = GetElementAsInt(sXML, "connectionId");
      this.sessionId = GetElementAsInt(sXML, "sessionId");
    }
  }
}

/*
 * Holds an alert request with a string id, an integer value and three booleans, all written as XML
 * elements on every serialization, with no presence flags. DeserializeProperties reads each
 * element back under the same name. Equals checks the base request and then all five fields, and
 * == and != build on Equals.
 */
using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  /// Play Alert.
  /// </summary>
  public class PlayAlertRequest : BaseRequest
  {
    /// <summary>
    /// Alert id. (required)
    /// </summary>
    public string alertId;
    
    /// <summary>
    /// Alert value. (required)
    /// </summary>
    public int alertValue;
    
    /// <summary>
    /// Play alert on audio.
    /// </summary>
    public bool audio;
    
    /// <summary>
    /// Play alert on video.
    /// </summary>
    public bool video;
    
    /// <summary>
    /// Play alert continuously until session is removed.
    /// </summary>
    public bool continuous;
    
    public static bool operator ==(PlayAlertRequest lhs, PlayAlertRequest rhs)
    {
      // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(lhs, rhs))
        {
            return true;
        }

        if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }

      return lhs.Equals(rhs);
    }
    
    public static bool operator !=(PlayAlertRequest lhs, PlayAlertRequest rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      PlayAlertRequest cObj = obj as PlayAlertRequest;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      // With two string operands, != compares text rather than references, so separately parsed
      // ids with the same characters count as equal, and so do two null ids.
      if (this.alertId != cObj.alertId)
      {
        return false;
      }
      if (this.alertValue != cObj.alertValue)
      {
        return false;
      }
      if (this.audio != cObj.audio)
      {
        return false;
      }
      if (this.video != cObj.video)
      {
        return false;
      }
      if (this.continuous != cObj.continuous)
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The hash comes only from the base class; alertId, alertValue, audio, video and continuous do
    /// not feed it.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// All five elements are written every time, false booleans included, in the order alertId,
    /// alertValue, audio, video, continuous.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      xmlWriter.WriteElementString("alertId", this.alertId);
      xmlWriter.WriteElementString("alertValue", System.Convert.ToString(this.alertValue));
      WriteBoolElement(xmlWriter, "audio", this.audio);
      WriteBoolElement(xmlWriter, "video", this.video);
      WriteBoolElement(xmlWriter, "continuous", this.continuous);
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      this.alertId = GetElement(sXML, "alertId");
      this.alertValue = GetElementAsInt(sXML, "alertValue");
      // These reads use the overloads without a presence flag, so a missing element cannot be told
      // apart from one that was sent; whatever the helper returns is stored.
      this.audio = GetElementAsBool(sXML, "audio");
      this.video = GetElementAsBool(sXML, "video");
      this.continuous = GetElementAsBool(sXML, "continuous");
    }
  }
}

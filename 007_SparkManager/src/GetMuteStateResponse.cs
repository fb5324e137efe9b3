using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  ///  Gets Audio and Video Mute states
  /// </summary>
  public class GetMuteStateResponse : BaseResponse
  {
    /// <summary>
    /// Gets the audioMuted
    /// </summary>
    public bool audioMuted;
    
    /// <summary>
    /// Specifies whether the audioMuted field is indeed set by the request
    /// </summary>
    public bool audioMutedSpecified;
    
    /// <summary>
    /// Gets the videoMuted
    /// </summary>
    public bool videoMuted;
    
    /// <summary>
    /// Specifies whether the videoMuted field is indeed set by the request
    /// </summary>
    public bool videoMutedSpecified;
    
    public static bool operator ==(GetMuteStateResponse lhs, GetMuteStateResponse rhs)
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
    
    public static bool operator !=(GetMuteStateResponse lhs, GetMuteStateResponse rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      GetMuteStateResponse cObj = obj as GetMuteStateResponse;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      if (this.audioMuted != cObj.audioMuted)
      {
        return false;
      }
      if (this.audioMutedSpecified != cObj.audioMutedSpecified)
      {
        return false;
      }
      if (this.videoMuted != cObj.videoMuted)
      {
        return false;
      }
      if (this.videoMutedSpecified != cObj.videoMutedSpecified)
      {
        return false;
      }
      return true;
    }
    
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      if (this.audioMutedSpecified)
      {
        WriteBoolElement(xmlWriter, "audioMuted", this.audioMuted);
      }
      if (this.videoMutedSpecified)
      {
        WriteBoolElement(xmlWriter, "videoMuted", this.videoMuted);
      }
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      bool isPresent = false;
     
      this.audioMuted = GetElementAsBool(sXML, "audioMuted", ref isPresent);
     
      this.audioMutedSpecified = isPresent;
      
     
      this.videoMuted = GetElementAsBool(sXML, "videoMuted", ref isPresent);
     
      this.videoMutedSpecified = isPresent;
    }
  }
}

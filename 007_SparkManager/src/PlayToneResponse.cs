using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  /// Return status of request
  /// </summary>
  public class PlayToneResponse : BaseResponse
  {
    /// <summary>
    /// Gets the reasonAudio.This may contain the following values. <ul> <li> 0 (Operation succeeded) </li> <li> 10009 (The requested service is temporarily unavailable.) </li> <li> 10012 (The requested connection does not exist.) </li> <li> 20240 (Call failed.) </li> </ul>
    /// </summary>
    public int reasonAudio;
    
    /// <summary>
    /// Specifies whether the reasonAudio field is indeed set by the request
    /// </summary>
    public bool reasonAudioSpecified;
    
    /// <summary>
    /// Gets the reasonVideo.This may contain the following values. <ul> <li> 0 (Operation succeeded) </li> <li> 10009 (The requested service is temporarily unavailable.) </li> <li> 10012 (The requested connection does not exist.) </li> <li> 20240 (Call failed.) </li> </ul>
    /// </summary>
    public int reasonVideo;
    
    /// <summary>
    /// Specifies whether the reasonVideo field is indeed set by the request
    /// </summary>
    public bool reasonVideoSpecified;
    
    /// <summary>
    /// audio tone id. Used for stopping audio play-out of tone before completion.</summary>
    public int audioToneId;
    
    /// <summary>
    /// Specifies whether the audioToneId field is indeed set by the request
    /// </summary>
    public bool audioToneIdSpecified;
    
    /// <summary>
    /// video tone id. Used for stopping video play-out of tone before completion.</summary>
    public int videoToneId;
    
    /// <summary>
    /// Specifies whether the videoToneId field is indeed set by the request
    /// </summary>
    public bool videoToneIdSpecified;
    
    public static bool operator ==(PlayToneResponse lhs, PlayToneResponse rhs)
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
    
    public static bool operator !=(PlayToneResponse lhs, PlayToneResponse rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      PlayToneResponse cObj = obj as PlayToneResponse;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      if (this.reasonAudio != cObj.reasonAudio)
      {
        return false;
      }
      if (this.reasonAudioSpecified != cObj.reasonAudioSpecified)
      {
        return false;
      }
      if (this.reasonVideo != cObj.reasonVideo)
      {
        return false;
      }
      if (this.reasonVideoSpecified != cObj.reasonVideoSpecified)
      {
        return false;
      }
      if (this.audioToneId != cObj.audioToneId)
      {
        return false;
      }
      if (this.audioToneIdSpecified != cObj.audioToneIdSpecified)
      {
        return false;
      }
      if (this.videoToneId != cObj.videoToneId)
      {
        return false;
      }
      if (this.videoToneIdSpecified != cObj.videoToneIdSpecified)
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
      if (this.reasonAudioSpecified)
      {
        xmlWriter.WriteElementString("reasonAudio", System.Convert.ToString(this.reasonAudio));
      }
      if (this.reasonVideoSpecified)
      {
        xmlWriter.WriteElementString("reasonVideo", System.Convert.ToString(this.reasonVideo));
      }
      if (this.audioToneIdSpecified)
      {
        xmlWriter.WriteElementString("audioToneId", System.Convert.ToString(this.audioToneId));
      }
      if (this.videoToneIdSpecified)
      {
        xmlWriter.WriteElementString("videoToneId", System.Convert.ToString(this.videoToneId));
      }
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      bool isPresent = false;
      this.reasonAudio = GetElementAsInt(sXML, "reasonAudio",ref isPresent);
      this.reasonAudioSpecified = isPresent;
      this.reasonVideo = GetElementAsInt(sXML, "reasonVideo",ref isPresent);
      this.reasonVideoSpecified = isPresent;
      this.audioToneId = GetElementAsInt(sXML, "audioToneId",ref isPresent);
      this.audioToneIdSpecified = isPresent;
      this.videoToneId = GetElementAsInt(sXML, "videoToneId",ref isPresent);
      this.videoToneIdSpecified = isPresent;
    }
  }
}

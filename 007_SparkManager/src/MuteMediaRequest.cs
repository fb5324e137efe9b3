using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  ///  Used to mute the audio from/ video from with the session/ conference.
  /// </summary>
  public class MuteMediaRequest : BaseRequest
  {
    /// <summary>
    /// If true, then audio is muted. Note that atleast one of the audio/ video arguments must be provided. If one is not provided, then the corresponding unmute media operation is performed. So audio = false will unmute audio.
    /// </summary>
    public bool audio;
    
    /// <summary>
    /// Specifies whether the audio field is indeed set by the request
    /// </summary>
    public bool audioSpecified;
    
    /// <summary>
    /// If true, then video is muted. Note that atleast one of the audio/ video arguments must be provided. If one is not provided, then the corresponding unmute media operation is performed. So video = false will unmute video.
    /// </summary>
    public bool video;
    
    /// <summary>
    /// Specifies whether the video field is indeed set by the request
    /// </summary>
    public bool videoSpecified;
    
    public static bool operator ==(MuteMediaRequest lhs, MuteMediaRequest rhs)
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
    
    public static bool operator !=(MuteMediaRequest lhs, MuteMediaRequest rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      MuteMediaRequest cObj = obj as MuteMediaRequest;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      if (this.audio != cObj.audio)
      {
        return false;
      }
      if (this.audioSpecified != cObj.audioSpecified)
      {
        return false;
      }
      if (this.video != cObj.video)
      {
        return false;
      }
      if (this.videoSpecified != cObj.videoSpecified)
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
      if (this.audioSpecified)
      {
        WriteBoolElement(xmlWriter, "audio", this.audio);
      }
      if (this.videoSpecified)
      {
        WriteBoolElement(xmlWriter, "video", this.video);
      }
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      bool isPresent = false;
     
      this.audio = GetElementAsBool(sXML, "audio", ref isPresent);
     
      this.audioSpecified = isPresent;
      
     
      this.video = GetElementAsBool(sXML, "video", ref isPresent);
     
      this.videoSpecified = isPresent;
    }
  }
}

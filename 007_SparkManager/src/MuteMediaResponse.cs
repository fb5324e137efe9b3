using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  ///  Return status of request
  /// </summary>
  public class MuteMediaResponse : BaseResponse
  {
    /// <summary>
    /// Gets the reasonAudio.  This may contain the following values. <ul> <li> 0 (Operation succeeded) </li> <li> 10009 (The requested service is temporarily unavailable.) </li> <li> 10012 (The requested connection does not exist.) </li> <li> 20240 (Call failed.) </li> </ul>
    /// </summary>
    public int reasonAudio;
    
    /// <summary>
    /// Specifies whether the reasonAudio field is indeed set by the request
    /// </summary>
    public bool reasonAudioSpecified;
    
    /// <summary>
    /// Gets the reasonVideo.  This may contain the following values. <ul> <li> 0 (Operation succeeded) </li> <li> 10009 (The requested service is temporarily unavailable.) </li> <li> 10012 (The requested connection does not exist.) </li> <li> 20240 (Call failed.) </li> </ul>
    /// </summary>
    public int reasonVideo;
    
    /// <summary>
    /// Specifies whether the reasonVideo field is indeed set by the request
    /// </summary>
    public bool reasonVideoSpecified;
    
    public static bool operator ==(MuteMediaResponse lhs, MuteMediaResponse rhs)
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
    
    public static bool operator !=(MuteMediaResponse lhs, MuteMediaResponse rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      MuteMediaResponse cObj = obj as MuteMediaResponse;      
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
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      bool isPresent = false;
      this.reasonAudio = GetElementAsInt(sXML, "reasonAudio",ref isPresent);
      this.reasonAudioSpecified = isPresent;
      this.reasonVideo = GetElementAsInt(sXML, "reasonVideo",ref isPresent);
      this.reasonVideoSpecified = isPresent;
    }
  }
}

/*
 * Holds a tone request with a tone id, audio and video booleans and a repeat count, serialized as
 * XML elements that are always written and read back under the same names. Equals checks the base
 * request and then all four fields, and the == and != operators build on it.
 */
using System;
using System.Xml;

namespace SparkManager
{
  /// <summary>
  /// Play Tone.
  /// </summary>
  public class PlayToneRequest : BaseRequest
  {
    /// <summary>
    /// Tone id. (required)
    /// </summary>
    public string tone;
    
    /// <summary>
    /// Play tone on audio.
    /// </summary>
    public bool audio;
    
    /// <summary>
    /// Play tone on video.
    /// </summary>
    public bool video;
    
    /// <summary>
    /// Repeat Tone times. Default 1.
    /// </summary>
    public int repeat = 1;
    
    public static bool operator ==(PlayToneRequest lhs, PlayToneRequest rhs)
    {
      // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(lhs, rhs))
        {
            return true;
        }

        // Casting to object keeps these null tests by reference instead of recursing into this
        // operator.
        if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }

      return lhs.Equals(rhs);
    }
    
    public static bool operator !=(PlayToneRequest lhs, PlayToneRequest rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      PlayToneRequest cObj = obj as PlayToneRequest;      
      if (cObj == null)
      {
        return false;
      }

      if (!base.Equals(obj))
      {
        return false;
      }

      if (this.tone != cObj.tone)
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
      if (this.repeat != cObj.repeat)
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The hash comes only from the base class; tone, audio, video and repeat do not feed it.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      xmlWriter.WriteElementString("tone", this.tone);
      WriteBoolElement(xmlWriter, "audio", this.audio);
      WriteBoolElement(xmlWriter, "video", this.video);
      xmlWriter.WriteElementString("repeat", System.Convert.ToString(this.repeat));
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      this.tone = GetElement(sXML, "tone");
      this.audio = GetElementAsBool(sXML, "audio");
      this.video = GetElementAsBool(sXML, "video");
      // This assignment always runs, so the initializer's 1 is replaced by whatever
      // GetElementAsInt returns; the default of 1 holds only for requests built in code.
      this.repeat = GetElementAsInt(sXML, "repeat");
    }
  }
}

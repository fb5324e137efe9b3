/*
 * Carries a remote mute event for a session: connection and session ids that are always sent, plus
 * audio and video mute values that each travel with a Specified field. SerializeProperties writes
 * the ids and then only the specified mute values. DeserializeProperties reads the same names and
 * sets each Specified field from the element's presence. Equals compares the base message first,
 * then ids, values and flags.
 */
using System;
using System.Xml;


namespace SparkManager
{
  public class SessionRemoteMuteEvent : BaseMessage
  {    
    /// Gets the connectionId. (required)
    public int connectionId;    
    /// Gets the sessionId. (required)
    public int sessionId;    
    /// Gets the audioMuted
    public bool audioMuted;    
    /// Specifies whether the audioMuted field is indeed set by the request
    public bool audioMutedSpecified;    
    /// Gets the videoMuted
    public bool videoMuted;    
    /// Specifies whether the videoMuted field is indeed set by the request
    public bool videoMutedSpecified;
    
    public static bool operator ==(SessionRemoteMuteEvent lhs, SessionRemoteMuteEvent rhs)
    {
      // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(lhs, rhs))
        {
            return true;
        }

        // Casting to object makes these tests by reference, so this overloaded operator is not
        // re-entered.
        if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }

      return lhs.Equals(rhs);
    }
    
    public static bool operator !=(SessionRemoteMuteEvent lhs, SessionRemoteMuteEvent rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      SessionRemoteMuteEvent cObj = obj as SessionRemoteMuteEvent;      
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
      // The value is compared even when audioMutedSpecified is false, so events with identical XML
      // can still be unequal if their unsent values differ.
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
      // Only the base hash is returned; the ids and mute fields do not feed it.
      return base.GetHashCode();
    }    
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
      xmlWriter.WriteElementString("sessionId", System.Convert.ToString(this.sessionId));
      // Leaving the element out when the flag is unset lets a reader tell an unsent value from an
      // explicit false.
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
      this.connectionId = GetElementAsInt(sXML, "connectionId");
      this.sessionId = GetElementAsInt(sXML, "sessionId");
     
      this.audioMuted = GetElementAsBool(sXML, "audioMuted", ref isPresent);
     
      // Copied immediately, since the video lookup below receives the same isPresent variable by
      // ref.
      this.audioMutedSpecified = isPresent;
      
     
      this.videoMuted = GetElementAsBool(sXML, "videoMuted", ref isPresent);
     
      this.videoMutedSpecified = isPresent;
    }
  }
}

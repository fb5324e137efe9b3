/*
 * Carries video activity for a session: a connection id, a session id and a videoActive flag that
 * are always sent, plus local and remote video mute values that each have a Specified field.
 * SerializeProperties writes the optional values only when specified. DeserializeProperties sets
 * each Specified field from whether its element was found, so an absent value stays absent through
 * a round trip. Equals checks the base message and then all seven fields.
 */
using System;
using System.Xml;


namespace SparkManager
{
  public class SessionMediaVideoActivityEvent : BaseMessage
  {    
    /// Gets the connectionId. (required)
    public int connectionId;    
    /// Gets the sessionId. (required)
    public int sessionId;    
    /// Gets the videoActive. (required)
    public bool videoActive;    
    /// Gets the videoLocalMuted
    public bool videoLocalMuted;    
    /// Specifies whether the videoLocalMuted field is indeed set by the request
    public bool videoLocalMutedSpecified;    
    /// Gets the videoRemoteMuted
    public bool videoRemoteMuted;    
    /// Specifies whether the videoRemoteMuted field is indeed set by the request
    public bool videoRemoteMutedSpecified;
    
    public static bool operator ==(SessionMediaVideoActivityEvent lhs, SessionMediaVideoActivityEvent rhs)
    {
      // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(lhs, rhs))
        {
            return true;
        }

        // Casting to object makes these null tests by reference instead of calling this operator
        // again.
        if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }

      return lhs.Equals(rhs);
    }
    
    public static bool operator !=(SessionMediaVideoActivityEvent lhs, SessionMediaVideoActivityEvent rhs)
    {
      return !(lhs == rhs);
    }

    public override bool Equals(object obj)
    {
      SessionMediaVideoActivityEvent cObj = obj as SessionMediaVideoActivityEvent;      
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
      if (this.videoActive != cObj.videoActive)
      {
        return false;
      }
      // Mute values are compared even when their Specified field is false, so two events that
      // produce the same XML are unequal if their unsent videoLocalMuted values differ.
      if (this.videoLocalMuted != cObj.videoLocalMuted)
      {
        return false;
      }
      if (this.videoLocalMutedSpecified != cObj.videoLocalMutedSpecified)
      {
        return false;
      }
      if (this.videoRemoteMuted != cObj.videoRemoteMuted)
      {
        return false;
      }
      if (this.videoRemoteMutedSpecified != cObj.videoRemoteMutedSpecified)
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The hash comes only from the base class; the seven fields here do not feed it.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }    
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
      xmlWriter.WriteElementString("sessionId", System.Convert.ToString(this.sessionId));
      // videoActive has no Specified field and is always written, false included.
      WriteBoolElement(xmlWriter, "videoActive", this.videoActive);
      if (this.videoLocalMutedSpecified)
      {
        WriteBoolElement(xmlWriter, "videoLocalMuted", this.videoLocalMuted);
      }
      if (this.videoRemoteMutedSpecified)
      {
        WriteBoolElement(xmlWriter, "videoRemoteMuted", this.videoRemoteMuted);
      }
    }
    
    public override void DeserializeProperties(string  sXML)
    {
      bool isPresent = false;
      this.connectionId = GetElementAsInt(sXML, "connectionId");
      this.sessionId = GetElementAsInt(sXML, "sessionId");
      // Read without a presence flag, matching the unconditional write of videoActive.
      this.videoActive = GetElementAsBool(sXML, "videoActive");
     
      this.videoLocalMuted = GetElementAsBool(sXML, "videoLocalMuted", ref isPresent);
     
      // Copied at once because the same isPresent variable is passed by ref to the remote lookup
      // next, which would overwrite it.
      this.videoLocalMutedSpecified = isPresent;
      
     
      this.videoRemoteMuted = GetElementAsBool(sXML, "videoRemoteMuted", ref isPresent);
     
      this.videoRemoteMutedSpecified = isPresent;
    }
  }
}

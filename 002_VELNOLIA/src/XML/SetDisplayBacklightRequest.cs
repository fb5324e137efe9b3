/*
 * Asks for the display backlight to be turned on or off through one enabled flag. The flag is
 * written and read with the base bool element helpers and compared after the base fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// turn display backlight on/off for supported hardware device types.
    /// </summary>
    public class SetDisplayBacklightRequest : VELNOLIA.XML.BaseRequest
    {
        /// <summary>
        /// true to enable backlight, false to disable backlight
        /// </summary>
        public bool enabled;
      
        /// <summary>
        /// Casting to object makes the null checks compare references instead of re-entering this
        /// operator. Two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(SetDisplayBacklightRequest lhs, SetDisplayBacklightRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(SetDisplayBacklightRequest lhs, SetDisplayBacklightRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as SetDisplayBacklightRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            SetDisplayBacklightRequest m = (SetDisplayBacklightRequest) obj;
            if(enabled != m.enabled)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // enabled has no Specified flag, so it is always sent, and false is sent as a real
            // value rather than left out.
            WriteBoolElement(xmlWriter, "enabled", enabled);
        }
        public override void DeserializeProperties(string sXML)
        {
            // If the element is absent, enabled takes whatever GetElementAsBool returns for it,
            // and no flag records the absence.
            enabled = GetElementAsBool(sXML, "enabled");
        }
    }
}

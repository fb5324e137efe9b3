/*
 * Carries a batch of capability settings as XML: optional numbers and flags, strings, and six
 * arrays of settings objects or strings. Each value-type field has a paired Specified flag, which
 * decides whether the field is written and is set on reading from whether the field was found.
 * Serialization writes fields in a fixed order and wraps most arrays in a container element with
 * one child per item. Deserialization reads the same names back, reusing one ArrayList and one
 * position cursor for each array. Equals walks every field and compares arrays item by item.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class CapabilitiesUpdatedEvent : BaseMessage
    {
        /// <summary>
        /// maxConferenceParties is written only when maxConferencePartiesSpecified is true. The
        /// same pairing holds for conferenceServerAvailable, labelsUpdated and minPortRange below.
        /// </summary>
        public int maxConferenceParties;
        public bool maxConferencePartiesSpecified;
        public bool conferenceServerAvailable;
        public bool conferenceServerAvailableSpecified;
        public bool labelsUpdated;
        public bool labelsUpdatedSpecified;
        public string conferenceServerAddress;
        /// <summary>
        /// Unlike the other arrays, these items are written as sibling lineAppearance elements with
        /// no container element around them.
        /// </summary>
        public LineAppearance[] lineAppearance;
        public int minPortRange;
        public bool minPortRangeSpecified;
        public string[] dialPlan;
        public ASTFeatureButton[] astFeatureButtons;
        public ASTFNUFeature[] astFNUFeatures;
        public ProxyServer[] proxyServices;
        public NumberFormatRule[] listOfNumberFormatRules;
        public string longFormUserID;
        public string shortFormUserID;

        public static bool operator ==(CapabilitiesUpdatedEvent lhs, CapabilitiesUpdatedEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CapabilitiesUpdatedEvent lhs, CapabilitiesUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Compares every field in declaration order and returns false at the first difference.
        /// Value fields are compared even when their Specified flag is false, so two events that
        /// would serialize identically can still be unequal if their unwritten values differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CapabilitiesUpdatedEvent))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            CapabilitiesUpdatedEvent updatedEvent = (CapabilitiesUpdatedEvent) obj;
            if (this.maxConferenceParties != updatedEvent.maxConferenceParties)
            {
                return false;
            }
            if (this.maxConferencePartiesSpecified != updatedEvent.maxConferencePartiesSpecified)
            {
                return false;
            }
            if (this.conferenceServerAvailable != updatedEvent.conferenceServerAvailable)
            {
                return false;
            }
            if (this.conferenceServerAvailableSpecified != updatedEvent.conferenceServerAvailableSpecified)
            {
                return false;
            }
            if (this.labelsUpdated != updatedEvent.labelsUpdated)
            {
                return false;
            }
            if (this.labelsUpdatedSpecified != updatedEvent.labelsUpdatedSpecified)
            {
                return false;
            }
            if (this.conferenceServerAddress != updatedEvent.conferenceServerAddress)
            {
                return false;
            }
            // Arrays match only if both are null, or both are non-null with the same length and
            // pairwise-equal items. A null array and an empty one count as different.
            if ((this.lineAppearance == null) && (updatedEvent.lineAppearance != null))
            {
                return false;
            }
            if ((this.lineAppearance != null) && (updatedEvent.lineAppearance == null))
            {
                return false;
            }
            if ((this.lineAppearance != null) && (updatedEvent.lineAppearance != null))
            {
                if (this.lineAppearance.Length != updatedEvent.lineAppearance.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.lineAppearance.Length; i++)
                {
                    // Items are compared with LineAppearance's != operator, so whether this is a
                    // value or a reference check depends on that type. The other object arrays
                    // below work the same way.
                    if (this.lineAppearance[i] != updatedEvent.lineAppearance[i])
                    {
                        return false;
                    }
                }
            }
            if (this.minPortRange != updatedEvent.minPortRange)
            {
                return false;
            }
            if (this.minPortRangeSpecified != updatedEvent.minPortRangeSpecified)
            {
                return false;
            }
            if ((this.dialPlan == null) && (updatedEvent.dialPlan != null))
            {
                return false;
            }
            if ((this.dialPlan != null) && (updatedEvent.dialPlan == null))
            {
                return false;
            }
            if ((this.dialPlan != null) && (updatedEvent.dialPlan != null))
            {
                if (this.dialPlan.Length != updatedEvent.dialPlan.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.dialPlan.Length; i++)
                {
                    // String items compare by value, ordinal and case-sensitive.
                    if (this.dialPlan[i] != updatedEvent.dialPlan[i])
                    {
                        return false;
                    }
                }
            }
            if ((this.astFeatureButtons == null) && (updatedEvent.astFeatureButtons != null))
            {
                return false;
            }
            if ((this.astFeatureButtons != null) && (updatedEvent.astFeatureButtons == null))
            {
                return false;
            }
            if ((this.astFeatureButtons != null) && (updatedEvent.astFeatureButtons != null))
            {
                if (this.astFeatureButtons.Length != updatedEvent.astFeatureButtons.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.astFeatureButtons.Length; i++)
                {
                    if (this.astFeatureButtons[i] != updatedEvent.astFeatureButtons[i])
                    {
                        return false;
                    }
                }
            }
            if ((this.astFNUFeatures == null) && (updatedEvent.astFNUFeatures != null))
            {
                return false;
            }
            if ((this.astFNUFeatures != null) && (updatedEvent.astFNUFeatures == null))
            {
                return false;
            }
            if ((this.astFNUFeatures != null) && (updatedEvent.astFNUFeatures != null))
            {
                if (this.astFNUFeatures.Length != updatedEvent.astFNUFeatures.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.astFNUFeatures.Length; i++)
                {
                    if (this.astFNUFeatures[i] != updatedEvent.astFNUFeatures[i])
                    {
                        return false;
                    }
                }
            }
            if ((this.proxyServices == null) && (updatedEvent.proxyServices != null))
            {
                return false;
            }
            if ((this.proxyServices != null) && (updatedEvent.proxyServices == null))
            {
                return false;
            }
            if ((this.proxyServices != null) && (updatedEvent.proxyServices != null))
            {
                if (this.proxyServices.Length != updatedEvent.proxyServices.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.proxyServices.Length; i++)
                {
                    if (this.proxyServices[i] != updatedEvent.proxyServices[i])
                    {
                        return false;
                    }
                }
            }
            if ((this.listOfNumberFormatRules == null) && (updatedEvent.listOfNumberFormatRules != null))
            {
                return false;
            }
            if ((this.listOfNumberFormatRules != null) && (updatedEvent.listOfNumberFormatRules == null))
            {
                return false;
            }
            if ((this.listOfNumberFormatRules != null) && (updatedEvent.listOfNumberFormatRules != null))
            {
                if (this.listOfNumberFormatRules.Length != updatedEvent.listOfNumberFormatRules.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.listOfNumberFormatRules.Length; i++)
                {
                    if (this.listOfNumberFormatRules[i] != updatedEvent.listOfNumberFormatRules[i])
                    {
                        return false;
                    }
                }
            }
            // The two user IDs are compared last, by ordinal string value.
            if (this.longFormUserID != updatedEvent.longFormUserID)
            {
                return false;
            }
            if (this.shortFormUserID != updatedEvent.shortFormUserID)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes from the base type alone, and none of the fields compared in Equals feed
        /// into it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Omitting the element when the flag is false lets a reader tell "not sent" apart from
            // a default 0 or false.
            if (this.maxConferencePartiesSpecified)
            {
                // For example, a value of 8 with its flag set becomes an element whose text is 8
                // via Convert.ToString. With the flag cleared, the 8 is left out of the output
                // entirely.
                xmlWriter.WriteElementString("maxConferenceParties", Convert.ToString(this.maxConferenceParties));
            }
            if (this.conferenceServerAvailableSpecified)
            {
                WriteBoolElement(xmlWriter, "conferenceServerAvailable", this.conferenceServerAvailable);
            }
            if (this.labelsUpdatedSpecified)
            {
                WriteBoolElement(xmlWriter, "labelsUpdated", this.labelsUpdated);
            }
            // Strings are written only when non-null, whereas an empty string still produces an
            // element.
            if (this.conferenceServerAddress != null)
            {
                xmlWriter.WriteElementString("conferenceServerAddress", this.conferenceServerAddress);
            }
            if (this.lineAppearance != null)
            {
                foreach (LineAppearance ch in this.lineAppearance)
                {
                    // Null items are skipped, so the written count can be lower than the array
                    // length. For example, [a, null, b] yields two lineAppearance elements and
                    // reads back as a two-item array.
                    if (ch != null)
                    {
                        xmlWriter.WriteStartElement(null, "lineAppearance", null);
                        ch.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if (this.minPortRangeSpecified)
            {
                xmlWriter.WriteElementString("minPortRange", Convert.ToString(this.minPortRange));
            }
            // Even an empty dialPlan array writes an empty container, but it reads back as null on
            // a new instance because no array is built when nothing is found.
            if (this.dialPlan != null)
            {
                xmlWriter.WriteStartElement(null, "dialPlan", null);
                foreach (string str in this.dialPlan)
                {
                    // Unlike in the object arrays, null strings are not skipped; each one produces
                    // an entry element with no text.
                    xmlWriter.WriteElementString("entry", str);
                }
                xmlWriter.WriteEndElement();
            }
            if (this.astFeatureButtons != null)
            {
                // The container is written even if every button is null, which produces an empty
                // astFeatureButtons element.
                xmlWriter.WriteStartElement(null, "astFeatureButtons", null);
                foreach (ASTFeatureButton button in this.astFeatureButtons)
                {
                    if (button != null)
                    {
                        xmlWriter.WriteStartElement(null, "button", null);
                        button.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
            if (this.astFNUFeatures != null)
            {
                xmlWriter.WriteStartElement(null, "astFNUFeatures", null);
                foreach (ASTFNUFeature feature in this.astFNUFeatures)
                {
                    if (feature != null)
                    {
                        xmlWriter.WriteStartElement(null, "feature", null);
                        feature.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
            if (this.proxyServices != null)
            {
                xmlWriter.WriteStartElement(null, "proxyServices", null);
                foreach (ProxyServer server in this.proxyServices)
                {
                    if (server != null)
                    {
                        xmlWriter.WriteStartElement(null, "proxyServer", null);
                        server.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
            if (this.listOfNumberFormatRules != null)
            {
                xmlWriter.WriteStartElement(null, "listOfNumberFormatRules", null);
                foreach (NumberFormatRule rule in this.listOfNumberFormatRules)
                {
                    if (rule != null)
                    {
                        // Each rule is tagged NumberFormatList rather than after the rule type.
                        // DeserializeProperties searches for the same tag, so a rename must change
                        // both places.
                        xmlWriter.WriteStartElement(null, "NumberFormatList", null);
                        rule.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
            // Each user ID is optional on the wire and appears only when non-null.
            if (this.longFormUserID != null)
            {
                xmlWriter.WriteElementString("longFormUserID", this.longFormUserID);
            }
            if (this.shortFormUserID != null)
            {
                xmlWriter.WriteElementString("shortFormUserID", this.shortFormUserID);
            }
        }

        /// <summary>
        /// Reads each field by name from sXML. Arrays are rebuilt only when at least one item is
        /// found; otherwise the field keeps its current value. The plain strings are always
        /// overwritten.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            string element = "";
            var arrayList = new System.Collections.ArrayList();
            // specified is passed by ref to each typed read and copied into its flag straight
            // after that call, before the next read reuses it.
            bool specified = false;

            // The int and its flag are read together. maxConferenceParties takes whatever
            // GetElementAsInt returns even when the element is missing, so check the flag before
            // trusting the value.
            this.maxConferenceParties = this.GetElementAsInt(sXML, "maxConferenceParties", ref specified);
            this.maxConferencePartiesSpecified = specified;

            this.conferenceServerAvailable = this.GetElementAsBool(sXML, "conferenceServerAvailable", ref specified);
            this.conferenceServerAvailableSpecified = specified;

            this.labelsUpdated = this.GetElementAsBool(sXML, "labelsUpdated", ref specified);
            this.labelsUpdatedSpecified = specified;

            // conferenceServerAddress is always assigned here, unlike on the write side, which
            // skips it when null.
            this.conferenceServerAddress = this.GetElement(sXML, "conferenceServerAddress");

            // pos tracks where the next search starts, so each call returns the following
            // lineAppearance element until an empty string ends the loop. The loop relies on
            // GetElement moving pos past each match.
            int pos = 0;
            arrayList.Clear();
            element = this.GetElement(sXML, "lineAppearance", ref pos);
            // An element whose content comes back as "" also stops the loop, so any items after it
            // are not read.
            while (element != "")
            {
                // Each match is parsed into a fresh LineAppearance from the string GetElement
                // returned.
                var value = new LineAppearance();
                value.DeserializeProperties(element);
                arrayList.Add(value);
                element = this.GetElement(sXML, "lineAppearance", ref pos);
            }
            // The ArrayList collects an unknown number of items, and the typed array is allocated
            // once the count is known.
            if (arrayList.Count > 0)
            {
                this.lineAppearance = new LineAppearance[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.lineAppearance[i] = (LineAppearance)arrayList[i];
                }
            }

            this.minPortRange = this.GetElementAsInt(sXML, "minPortRange", ref specified);
            this.minPortRangeSpecified = specified;

            // pos and the list are reset because the previous loop left pos at an offset into sXML
            // and the list full of LineAppearance items, while this search runs over a different
            // string.
            pos = 0;
            arrayList.Clear();
            // Entries are searched only inside the dialPlan container's content, so entry elements
            // elsewhere in sXML are not picked up.
            string sub = this.GetElement(sXML, "dialPlan");
            element = this.GetElement(sub, "entry", ref pos);
            while (element != "")
            {
                string item = element;
                arrayList.Add(item);
                element = this.GetElement(sub, "entry", ref pos);
            }
            if (arrayList.Count > 0)
            {
                this.dialPlan = new string[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.dialPlan[i] = (string)arrayList[i];
                }
            }

            // Follows the same reset-and-collect pattern as dialPlan: the container first, then
            // each button child, with pos now an offset into the new sub string.
            pos = 0;
            arrayList.Clear();
            sub = this.GetElement(sXML, "astFeatureButtons");
            element = this.GetElement(sub, "button", ref pos);
            while (element != "")
            {
                var item = new ASTFeatureButton();
                item.DeserializeProperties(element);
                arrayList.Add(item);
                element = this.GetElement(sub, "button", ref pos);
            }
            // With no buttons found, astFeatureButtons is left as it was, which is null on a new
            // instance.
            if (arrayList.Count > 0)
            {
                this.astFeatureButtons = new ASTFeatureButton[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.astFeatureButtons[i] = (ASTFeatureButton)arrayList[i];
                }
            }

            // Resets again before reading astFNUFeatures; each feature child becomes a new
            // ASTFNUFeature.
            pos = 0;
            arrayList.Clear();
            sub = this.GetElement(sXML, "astFNUFeatures");
            element = this.GetElement(sub, "feature", ref pos);
            while (element != "")
            {
                var item = new ASTFNUFeature();
                item.DeserializeProperties(element);
                arrayList.Add(item);
                element = this.GetElement(sub, "feature", ref pos);
            }
            if (arrayList.Count > 0)
            {
                this.astFNUFeatures = new ASTFNUFeature[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.astFNUFeatures[i] = (ASTFNUFeature)arrayList[i];
                }
            }

            // proxyServer children inside proxyServices follow the same steps.
            pos = 0;
            arrayList.Clear();
            sub = this.GetElement(sXML, "proxyServices");
            element = this.GetElement(sub, "proxyServer", ref pos);
            while (element != "")
            {
                var item = new ProxyServer();
                item.DeserializeProperties(element);
                arrayList.Add(item);
                element = this.GetElement(sub, "proxyServer", ref pos);
            }
            if (arrayList.Count > 0)
            {
                this.proxyServices = new ProxyServer[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.proxyServices[i] = (ProxyServer)arrayList[i];
                }
            }

            // The number format rules are gathered from NumberFormatList children, matching the
            // tag used when writing.
            pos = 0;
            arrayList.Clear();
            sub = this.GetElement(sXML, "listOfNumberFormatRules");
            element = this.GetElement(sub, "NumberFormatList", ref pos);
            while (element != "")
            {
                var item = new NumberFormatRule();
                item.DeserializeProperties(element);
                arrayList.Add(item);
                element = this.GetElement(sub, "NumberFormatList", ref pos);
            }
            if (arrayList.Count > 0)
            {
                this.listOfNumberFormatRules = new NumberFormatRule[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.listOfNumberFormatRules[i] = (NumberFormatRule)arrayList[i];
                }
            }

            // Assigned unconditionally, so absent IDs overwrite earlier values with GetElement's
            // result for a missing element.
            this.longFormUserID = this.GetElement(sXML, "longFormUserID");
            this.shortFormUserID = this.GetElement(sXML, "shortFormUserID");
        }
    }
}

/*
 * Holds call-quality figures in a tree of XMLObject subclasses. Leaf classes keep plain int, bool
 * or enum fields. VideoMediaMetrics and AudioMediaMetrics sit at the top and hold session, receive
 * and transmit parts, which in turn reuse shared blocks such as CommonRxMediaMetrics and
 * SpecificVideoRxTxMetrics. Each class pairs SerializeProperties, which writes its fields as child
 * elements into an element the caller has already opened, with DeserializeProperties, which reads
 * the same element names back from an XML string. A parent wraps each child object in an element
 * named after its field and reads it back by passing that element's text to a new child instance.
 * Equality follows the same tree: == screens out nulls, Equals checks the base and then each
 * field, recursing through the nested types' != operators.
 */
#region Usings

using System;
using System.Xml;

#endregion

namespace VELNOLIA.XML
{
    // ========  COMMON RX MEDIA METRICS ========
    public class CommonRxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Receive-side figures shared by VideoRxMediaMetrics and AudioRxMediaMetrics as their
        /// commonRx part; all five are plain ints, written as decimal text under elements named
        /// exactly like the fields.
        /// </summary>
        public int packetLossTotal;
        public int oneWayNetworkDelay;
        public int packetizationDelay;
        public int jitter;
        public int jitterBufferSize;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(CommonRxMediaMetrics lhs, CommonRxMediaMetrics rhs)
        {
            // The casts to object make these plain reference tests, so they never call back into
            // this operator and recurse. Both null counts as equal, exactly one null as unequal,
            // and only two real objects reach Equals.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(CommonRxMediaMetrics lhs, CommonRxMediaMetrics rhs)
        {
            // Defined as the exact negation of ==, so the null rules there hold here as well.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an CommonRxMediaMetrics we are not equal
            if (obj as CommonRxMediaMetrics == null)
                return false;
            // The type test above goes through this class's == with a null right side, which
            // returns on a null branch before reaching Equals, so it cannot loop. Any difference
            // found by XMLObject's own Equals ends the comparison before the fields are looked at.
            if (!base.Equals(obj))
                return false;

            // The cast cannot fail here: anything that is not this type or a subclass has already
            // returned false.
            CommonRxMediaMetrics rhs = (CommonRxMediaMetrics)obj;
            // Fields are checked one by one and the first mismatch returns false; a field added to
            // the class must be added here and to both serializers, or equality and the XML will
            // silently ignore it.
            if (this.packetLossTotal != rhs.packetLossTotal)
                return false;
            if (this.oneWayNetworkDelay != rhs.oneWayNetworkDelay)
                return false;
            if (this.packetizationDelay != rhs.packetizationDelay)
                return false;
            if (this.jitter != rhs.jitter)
                return false;
            if (this.jitterBufferSize != rhs.jitterBufferSize)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // The hash comes from XMLObject alone; none of the metric fields compared in Equals
            // are mixed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes only the child elements, with no wrapper of its own, so the caller must already
        /// have opened the enclosing element; VideoRxMediaMetrics and AudioRxMediaMetrics open one
        /// named commonRx. The names written here must match the ones DeserializeProperties looks
        /// up.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("packetLossTotal", System.Convert.ToString(this.packetLossTotal));
            xmlWriter.WriteElementString("oneWayNetworkDelay", System.Convert.ToString(this.oneWayNetworkDelay));
            xmlWriter.WriteElementString("packetizationDelay", System.Convert.ToString(this.packetizationDelay));
            xmlWriter.WriteElementString("jitter", System.Convert.ToString(this.jitter));
            xmlWriter.WriteElementString("jitterBufferSize", System.Convert.ToString(this.jitterBufferSize));
        }
        /// <summary>
        /// Receives the string a parent got from GetElement for this object's element and looks
        /// each field up by the same name used when writing; the lookups are independent, so their
        /// order does not matter.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // Common Rx elements
            this.packetLossTotal = GetElementAsInt(sXML, "packetLossTotal");
            this.oneWayNetworkDelay = GetElementAsInt(sXML, "oneWayNetworkDelay");
            this.packetizationDelay = GetElementAsInt(sXML, "packetizationDelay");
            this.jitter = GetElementAsInt(sXML, "jitter");
            this.jitterBufferSize = GetElementAsInt(sXML, "jitterBufferSize");
        }

        #endregion
    }

    // ========  COMMON TX MEDIA METRICS ========
    public class CommonTxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Transmit-side values shared by VideoTxMediaMetrics and AudioTxMediaMetrics as their
        /// commonTx part; both are kept as ints and no range is checked when writing or reading
        /// them.
        /// </summary>
        public int rtp8021pTag;
        public int rtpDSCPVal;
               
        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(CommonTxMediaMetrics lhs, CommonTxMediaMetrics rhs)
        {
            // Reference tests through object avoid re-entering this operator; null with null is
            // equal, null with an instance is not.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(CommonTxMediaMetrics lhs, CommonTxMediaMetrics rhs)
        {
            // Negation of ==, so != between two null references is false.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an CommonTxMediaMetrics we are not equal
            if (obj as CommonTxMediaMetrics == null)
                return false;
            // Reached only for a non-null instance of this type; a base mismatch returns before
            // the two fields are compared.
            if (!base.Equals(obj))
                return false;

            // Safe cast, since the type test above has already filtered out every other type.
            CommonTxMediaMetrics rhs = (CommonTxMediaMetrics)obj;
            // A new field needs a line here as well as in both serializers to take part in
            // equality and the XML.
            if (this.rtp8021pTag != rhs.rtp8021pTag)
                return false;
            if (this.rtpDSCPVal != rhs.rtpDSCPVal)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // Hash taken from XMLObject only; rtp8021pTag and rtpDSCPVal do not affect it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Emits two sibling elements into the element the caller opened; VideoTxMediaMetrics and
        /// AudioTxMediaMetrics wrap them in commonTx.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("rtp8021pTag", System.Convert.ToString(this.rtp8021pTag));
            xmlWriter.WriteElementString("rtpDSCPVal", System.Convert.ToString(this.rtpDSCPVal));
        }
        public override void DeserializeProperties(string sXML)
        {
            // Common Media metrics
            this.rtp8021pTag = GetElementAsInt(sXML, "rtp8021pTag");
            // Read by the same element name it was written under, from the text of the enclosing
            // commonTx element.
            this.rtpDSCPVal = GetElementAsInt(sXML, "rtpDSCPVal");
        }

        #endregion
    }

    // ========  SPECIFIC VIDEO RX/TX MEDIA METRICS ========
    public class SpecificVideoRxTxMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Figures common to both directions of a video stream; both VideoRxMediaMetrics and
        /// VideoTxMediaMetrics hold one as videoOnlyRxTx, so the four ints are written and read the
        /// same way on either side.
        /// </summary>
        public int targetFrameRate;
		public int actualFrameRate;
        public int fastUpdateCount;
        public int octetCount;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(SpecificVideoRxTxMetrics lhs, SpecificVideoRxTxMetrics rhs)
        {
            // Object casts keep the null tests from calling this operator again; only two non-null
            // references go on to Equals.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(SpecificVideoRxTxMetrics lhs, SpecificVideoRxTxMetrics rhs)
        {
            // Plain negation of ==, so the nested comparisons in the video classes use these null
            // rules.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an SpecificVideoRxTxMetrics we are not equal
            if (obj as SpecificVideoRxTxMetrics == null)
                return false;
            // A difference seen by the XMLObject base ends the comparison before any frame figure
            // is checked.
            if (!base.Equals(obj))
                return false;

            // The type check above guarantees this cast succeeds.
            SpecificVideoRxTxMetrics rhs = (SpecificVideoRxTxMetrics)obj;
            // Compared field by field, first mismatch wins; keep this list in step with the two
            // serializers.
            if (this.targetFrameRate != rhs.targetFrameRate)
                return false;
            if (this.actualFrameRate != rhs.actualFrameRate)
                return false;
            if (this.fastUpdateCount != rhs.fastUpdateCount)
                return false;
            if (this.octetCount != rhs.octetCount)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // Only XMLObject's hash is used; the four counters do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes four sibling elements into the videoOnlyRxTx element opened by the calling video
        /// class.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("targetFrameRate", System.Convert.ToString(this.targetFrameRate));
            xmlWriter.WriteElementString("actualFrameRate", System.Convert.ToString(this.actualFrameRate));
            xmlWriter.WriteElementString("fastUpdateCount", System.Convert.ToString(this.fastUpdateCount));
            xmlWriter.WriteElementString("octetCount", System.Convert.ToString(this.octetCount));
        }
        /// <summary>
        /// Each field is looked up by name in the videoOnlyRxTx text handed down by the parent.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // Specific Video elements
            this.targetFrameRate = GetElementAsInt(sXML, "targetFrameRate");
            this.actualFrameRate = GetElementAsInt(sXML, "actualFrameRate");
            this.fastUpdateCount = GetElementAsInt(sXML, "fastUpdateCount");
            this.octetCount = GetElementAsInt(sXML, "octetCount");
        }

        #endregion
    }

    // ========  VIDEO RX MEDIA METRICS ========
    public class VideoRxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

		/// <summary>
		/// Receive side of a video stream: three nested parts plus octetLoss. The part references
		/// are null on a new instance and are filled only by DeserializeProperties or by the
		/// caller.
		/// </summary>
		public CommonRxTxMediaMetrics commonRxTx;
		public SpecificVideoRxTxMetrics videoOnlyRxTx;
		public CommonRxMediaMetrics commonRx;
        public int octetLoss;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(VideoRxMediaMetrics lhs, VideoRxMediaMetrics rhs)
        {
            // Reference-only null tests through object; two nulls are equal, one null is unequal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(VideoRxMediaMetrics lhs, VideoRxMediaMetrics rhs)
        {
            // Negation of ==; VideoMediaMetrics uses this when comparing its rxMetrics.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an VideoRxMediaMetrics we are not equal
            if (obj as VideoRxMediaMetrics == null)
                return false;
            // Base comparison first; a mismatch there skips every part comparison below.
            if (!base.Equals(obj))
                return false;

            // The type test above makes this cast safe.
            VideoRxMediaMetrics rhs = (VideoRxMediaMetrics)obj;
            // Parts are compared through their types' != operators rather than by reference; for
            // the shown part types that is a field-by-field comparison, and two null parts count
            // as equal.
            if (this.commonRxTx != rhs.commonRxTx)
                return false;
			if (this.videoOnlyRxTx != rhs.videoOnlyRxTx)
				return false;
			if (this.commonRx != rhs.commonRx)
				return false;
			if (this.octetLoss != rhs.octetLoss)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Precondition: commonRxTx, videoOnlyRxTx and commonRx must all be non-null, since each is
        /// dereferenced without a check; a null part throws NullReferenceException after its start
        /// element has already been written.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // dump the derived classes
			xmlWriter.WriteStartElement(null,"commonRxTx",null);
			// The part writes only its children, so the wrapper opened just before gives them
			// their field name; the end element must follow straight away or the next part would
			// be nested inside this one.
			this.commonRxTx.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
			// Same wrapping pattern for the video-only part; the name must match the videoOnlyRxTx
			// lookup in DeserializeProperties.
			xmlWriter.WriteStartElement(null,"videoOnlyRxTx",null);
			this.videoOnlyRxTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
			// The commonRx wrapper is what lets CommonRxMediaMetrics' element names be told apart
			// from the other parts' names.
			xmlWriter.WriteStartElement(null,"commonRx",null);
            this.commonRx.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();

			// octetLoss is written after the parts, directly inside this object's own element.
			xmlWriter.WriteElementString("octetLoss", System.Convert.ToString(this.octetLoss));
        }
        public override void DeserializeProperties(string sXML)
        {
            // Common RxTx , derived type
			string sCommonRxTx = this.GetElement(sXML, "commonRxTx");
			// An empty string from GetElement leaves the field as it was, null on a fresh
			// instance, instead of creating an empty part; SerializeProperties then needs the part
			// set before it can run.
			if (sCommonRxTx != "")
            {
				// A new instance is made whenever the element is found, so an existing part is
				// replaced rather than updated in place.
				this.commonRxTx = new XML.CommonRxTxMediaMetrics();
				this.commonRxTx.DeserializeProperties(sCommonRxTx);
			}

			// Parts are read independently by name, so their order in the XML does not matter.
			string sVideoOnlyRxTx = this.GetElement(sXML, "videoOnlyRxTx");
            if (sVideoOnlyRxTx != "")
            {
				this.videoOnlyRxTx = new XML.SpecificVideoRxTxMetrics();
				this.videoOnlyRxTx.DeserializeProperties(sVideoOnlyRxTx);
            }

			// The commonRx text is handed to a fresh CommonRxMediaMetrics, which reads its five
			// ints from it.
			string sCommonRx = this.GetElement(sXML, "commonRx");
            if (sCommonRx != "")
            {
				this.commonRx = new XML.CommonRxMediaMetrics();
				this.commonRx.DeserializeProperties(sCommonRx);
            }

			// Video Rx specific
			this.octetLoss = GetElementAsInt(sXML, "octetLoss");
		}

        #endregion
    }

    // ========  VIDEO TX MEDIA METRICS ========
    public class VideoTxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

		/// <summary>
		/// Transmit side of a video stream: the same first two parts as the receive side, with
		/// commonTx in place of commonRx and no octetLoss.
		/// </summary>
		public CommonRxTxMediaMetrics commonRxTx;
		public SpecificVideoRxTxMetrics videoOnlyRxTx;
		public CommonTxMediaMetrics commonTx;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(VideoTxMediaMetrics lhs, VideoTxMediaMetrics rhs)
        {
            // Object casts keep the null tests from recursing; two null references are equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(VideoTxMediaMetrics lhs, VideoTxMediaMetrics rhs)
        {
            // Negation of ==; used by VideoMediaMetrics for its txMetrics.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an VideoTxMediaMetrics we are not equal
            if (obj as VideoTxMediaMetrics == null)
                return false;
            // A base mismatch returns before any part is compared.
            if (!base.Equals(obj))
                return false;

            // Cast guaranteed by the type test above.
            VideoTxMediaMetrics rhs = (VideoTxMediaMetrics)obj;
			// Each part is compared with its own type's != operator, so null on both sides passes
			// and null on one side fails.
			if (this.commonRxTx != rhs.commonRxTx)
				return false;
			if (this.videoOnlyRxTx != rhs.videoOnlyRxTx)
				return false;
			if (this.commonTx != rhs.commonTx)
				return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // XMLObject supplies the whole hash; the three parts do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Precondition: all three parts must be set, since none is checked for null before being
        /// written.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// dump the derived classes
			xmlWriter.WriteStartElement(null,"commonRxTx",null);
			// Each part is written inside an element named after the field; the names must match
			// the lookups in DeserializeProperties.
			this.commonRxTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement(null,"videoOnlyRxTx",null);
			this.videoOnlyRxTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
			// commonTx comes last; there is no loose element in this class after the parts.
			xmlWriter.WriteStartElement(null,"commonTx",null);
			this.commonTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
        /// <summary>
        /// Every part is optional when reading; a missing element leaves that field unchanged.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
			// Common RxTx , derived type
			string sCommonRxTx = this.GetElement(sXML, "commonRxTx");
			// Only a non-empty element text creates a new commonRxTx; otherwise the previous
			// reference, possibly null, is kept.
			if (sCommonRxTx != "")
			{
				this.commonRxTx = new XML.CommonRxTxMediaMetrics();
				this.commonRxTx.DeserializeProperties(sCommonRxTx);
			}

			string sVideoOnlyRxTx = this.GetElement(sXML, "videoOnlyRxTx");
			if (sVideoOnlyRxTx != "")
			{
				this.videoOnlyRxTx = new XML.SpecificVideoRxTxMetrics();
				this.videoOnlyRxTx.DeserializeProperties(sVideoOnlyRxTx);
			}

			// The commonTx text is handed to a new CommonTxMediaMetrics, replacing any part held
			// before.
			string sCommonTx = this.GetElement(sXML, "commonTx");
			if (sCommonTx != "")
			{
				this.commonTx = new XML.CommonTxMediaMetrics();
				this.commonTx.DeserializeProperties(sCommonTx);
			}
		}

        #endregion
    }

    // ========  AUDIO RX MEDIA METRICS ========
    public class AudioRxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

		/// <summary>
		/// Receive side of an audio stream. Unlike the video classes, the audio-only part is a
		/// single int, audioOnlyRxTx, written as a loose element between the two nested parts, and
		/// the rest are audio-receive figures.
		/// </summary>
		public CommonRxTxMediaMetrics commonRxTx;
        public int audioOnlyRxTx;
        public CommonRxMediaMetrics commonRx;
        /// <summary>
        /// Stored in the XML as a text name through RemoteSilenceSupState.GetNameFromType and read
        /// back through GetTypeFromName, so those two must map each value both ways for a round
        /// trip to keep it.
        /// </summary>
        public RemoteSilenceSupState.TYPE remoteSilenceSupp;
        public int recvNetworkQuality;
        public int recvSamplesPerPkt;
        public int droppedPackets;
        public int discardedPackets;
        public int catchupPackets;
        public int corruptPackets;
        public int queuedBuffersMR;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(AudioRxMediaMetrics lhs, AudioRxMediaMetrics rhs)
        {
            // Null tests via object casts so they do not call this operator again; only two
            // instances reach Equals.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(AudioRxMediaMetrics lhs, AudioRxMediaMetrics rhs)
        {
            // Negation of ==; AudioMediaMetrics relies on this when comparing rxMetrics.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an AudioRxMediaMetrics we are not equal
            if (obj as AudioRxMediaMetrics == null)
                return false;
            // A base mismatch returns false before the eleven fields are checked.
            if (!base.Equals(obj))
                return false;

            // Safe cast after the type test above.
            AudioRxMediaMetrics rhs = (AudioRxMediaMetrics)obj;
            // Nested parts go through their types' != operators; the int and enum fields below are
            // compared by value.
            if (this.commonRxTx != rhs.commonRxTx)
                return false;
            if (this.audioOnlyRxTx != rhs.audioOnlyRxTx)
                return false;
            if (this.commonRx != rhs.commonRx)
                return false;
            // Enum values compare by their underlying value, not by the text names written to XML.
            if (this.remoteSilenceSupp != rhs.remoteSilenceSupp)
                return false;
            if (this.recvNetworkQuality != rhs.recvNetworkQuality)
                return false;
            if (this.recvSamplesPerPkt != rhs.recvSamplesPerPkt)
                return false;
            if (this.droppedPackets != rhs.droppedPackets)
                return false;
            if (this.discardedPackets != rhs.discardedPackets)
                return false;
            if (this.catchupPackets != rhs.catchupPackets)
                return false;
            if (this.corruptPackets != rhs.corruptPackets)
                return false;
            if (this.queuedBuffersMR != rhs.queuedBuffersMR)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // The hash comes from XMLObject only, whatever the eleven fields hold.
            return base.GetHashCode();
        }

        /// <summary>
        /// Precondition: commonRxTx and commonRx must be non-null, as both are written without a
        /// null check.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // dump the derived classes
			xmlWriter.WriteStartElement(null,"commonRxTx",null);
			this.commonRxTx.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();

			// A loose int element between the two wrapped parts; the reader finds it by name, so
			// its position is only a matter of layout.
			xmlWriter.WriteElementString("audioOnlyRxTx", System.Convert.ToString(this.audioOnlyRxTx));
			
			// Wrapped in commonRx so CommonRxMediaMetrics' children are grouped under the field
			// name the reader looks for.
			xmlWriter.WriteStartElement(null,"commonRx",null);
			this.commonRx.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            
            // Written as a name rather than a number; the reader converts it back with
            // GetTypeFromName.
            xmlWriter.WriteElementString("remoteSilenceSupp", RemoteSilenceSupState.GetNameFromType(this.remoteSilenceSupp));
            xmlWriter.WriteElementString("recvNetworkQuality", System.Convert.ToString(this.recvNetworkQuality));
            xmlWriter.WriteElementString("recvSamplesPerPkt", System.Convert.ToString(this.recvSamplesPerPkt));
            xmlWriter.WriteElementString("droppedPackets", System.Convert.ToString(this.droppedPackets));
            xmlWriter.WriteElementString("discardedPackets", System.Convert.ToString(this.discardedPackets));
            xmlWriter.WriteElementString("catchupPackets", System.Convert.ToString(this.catchupPackets));
            xmlWriter.WriteElementString("corruptPackets", System.Convert.ToString(this.corruptPackets));
            xmlWriter.WriteElementString("queuedBuffersMR", System.Convert.ToString(this.queuedBuffersMR));
        }
        /// <summary>
        /// Reads each part and field by element name from the rxMetrics text passed down by
        /// AudioMediaMetrics.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {

			// Common RxTx , derived type
			string sCommonRxTx = this.GetElement(sXML, "commonRxTx");
			// An empty element text keeps the existing commonRxTx reference instead of building an
			// empty part.
			if (sCommonRxTx != "")
			{
				this.commonRxTx = new XML.CommonRxTxMediaMetrics();
				this.commonRxTx.DeserializeProperties(sCommonRxTx);
			}
			
			// Audio only Rx/Tx
			this.audioOnlyRxTx = GetElementAsInt(sXML, "audioOnlyRxTx");

			// Same optional pattern: commonRx is replaced only when its element is present.
			string sCommonRx = this.GetElement(sXML, "commonRx");
			if (sCommonRx != "")
			{
				this.commonRx = new XML.CommonRxMediaMetrics();
				this.commonRx.DeserializeProperties(sCommonRx);
			}


            // Audio Rx specific
            this.remoteSilenceSupp = RemoteSilenceSupState.GetTypeFromName(GetElement(sXML,"remoteSilenceSupp"));
            // Each remaining count is read independently by name, so their order in the XML does
            // not matter.
            this.recvNetworkQuality = GetElementAsInt(sXML, "recvNetworkQuality");
            this.recvSamplesPerPkt = GetElementAsInt(sXML, "recvSamplesPerPkt");
            this.droppedPackets = GetElementAsInt(sXML, "droppedPackets");
            this.discardedPackets = GetElementAsInt(sXML, "discardedPackets");
            this.catchupPackets = GetElementAsInt(sXML, "catchupPackets");
            this.corruptPackets = GetElementAsInt(sXML, "corruptPackets");
            this.queuedBuffersMR = GetElementAsInt(sXML, "queuedBuffersMR");
        }

        #endregion
    }

    // ========  AUDIO TX MEDIA METRICS ========
    public class AudioTxMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

		/// <summary>
		/// Transmit side of an audio stream: the shared parts plus the single audio-only int, with
		/// no transmit-only audio figures of its own.
		/// </summary>
		public CommonRxTxMediaMetrics commonRxTx;
		public int audioOnlyRxTx;
		public CommonTxMediaMetrics commonTx;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(AudioTxMediaMetrics lhs, AudioTxMediaMetrics rhs)
        {
            // Reference-only null tests through object; two nulls are equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(AudioTxMediaMetrics lhs, AudioTxMediaMetrics rhs)
        {
            // Negation of ==; AudioMediaMetrics compares its txMetrics with this.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an AudioTxMediaMetrics we are not equal
            if (obj as AudioTxMediaMetrics == null)
                return false;
            // A base mismatch ends the comparison before the three fields are checked.
            if (!base.Equals(obj))
                return false;

            // Cast made safe by the type test above.
            AudioTxMediaMetrics rhs = (AudioTxMediaMetrics)obj;
            // The parts use their own != operators; audioOnlyRxTx is a plain int comparison.
            if (this.commonRxTx != rhs.commonRxTx)
                return false;
            if (this.audioOnlyRxTx != rhs.audioOnlyRxTx)
                return false;
            if (this.commonTx != rhs.commonTx)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // XMLObject provides the whole hash; the fields do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Precondition: commonRxTx and commonTx must both be set, since neither is checked for
        /// null before being written.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// dump the derived classes
			xmlWriter.WriteStartElement(null,"commonRxTx",null);
			this.commonRxTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();

			// Written as a loose element between the two wrapped parts, matching the receive
			// side's layout.
			xmlWriter.WriteElementString("audioOnlyRxTx", System.Convert.ToString(this.audioOnlyRxTx));
			
			xmlWriter.WriteStartElement(null,"commonTx",null);
			this.commonTx.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Every part is optional on reading; a missing element leaves that field as it was.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
			// Common RxTx , derived type
			string sCommonRxTx = this.GetElement(sXML, "commonRxTx");
			if (sCommonRxTx != "")
			{
				this.commonRxTx = new XML.CommonRxTxMediaMetrics();
				this.commonRxTx.DeserializeProperties(sCommonRxTx);
			}
			
			// Audio only Rx/Tx
			this.audioOnlyRxTx = GetElementAsInt(sXML, "audioOnlyRxTx");

			// A new CommonTxMediaMetrics is built only when the commonTx element has content.
			string sCommonTx = this.GetElement(sXML, "commonTx");
			if (sCommonTx != "")
			{
				this.commonTx = new XML.CommonTxMediaMetrics();
				this.commonTx.DeserializeProperties(sCommonTx);
			}
        }

        #endregion
    }

    // ========  Audio Real Time MEDIA METRICS ========
    public class AudioRealTimeMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Each value is paired with a Specified flag: the flag decides whether the element is
        /// written at all, and on reading it is set from whether the element was found. recordPower
        /// and playPower follow the same scheme with ints.
        /// </summary>
        public bool localVAD;
        public bool localVADSpecified;	

        public bool remoteVAD;
        public bool remoteVADSpecified;	  

        public bool playStarved; 
        public bool playStarvedSpecified;		  

        public bool suppSilence; 
        public bool suppSilenceSpecified;                

        public bool remoteSilence;
        public bool remoteSilenceSpecified;

        public int recordPower;
        public bool recordPowerSpecified;

        public int playPower;
        public bool playPowerSpecified;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(AudioRealTimeMediaMetrics lhs, AudioRealTimeMediaMetrics rhs)
        {
            // Object casts keep the null tests from recursing; only two instances go on to Equals.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(AudioRealTimeMediaMetrics lhs, AudioRealTimeMediaMetrics rhs)
        {
            // Negation of ==; AudioMediaMetrics compares realTimeMetrics with this.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an AudioRealTimeMediaMetrics we are not equal
			if (obj as AudioRealTimeMediaMetrics == null)
                return false;
            // A base mismatch returns before the values and flags are checked.
            if (!base.Equals(obj))
                return false;

            // Safe cast after the type test above.
            AudioRealTimeMediaMetrics rhs = (AudioRealTimeMediaMetrics)obj;
            // Values and flags are both compared, even when the flag is false. Example:
            // localVADSpecified false in both objects, localVAD true in one and false in the
            // other, gives false here, though both write identical XML because neither writes
            // localVAD.
            if (this.localVAD != rhs.localVAD)
                return false;
            if (this.localVADSpecified != rhs.localVADSpecified)
                return false;
            if (this.remoteVAD != rhs.remoteVAD)
                return false;
            if (this.remoteVADSpecified != rhs.remoteVADSpecified)
                return false;
            if (this.playStarved != rhs.playStarved)
                return false;
            if (this.playStarvedSpecified != rhs.playStarvedSpecified)
                return false;
            if (this.suppSilence != rhs.suppSilence)
                return false;
            if (this.suppSilenceSpecified != rhs.suppSilenceSpecified)
                return false;
            if (this.remoteSilence != rhs.remoteSilence)
                return false;
            if (this.remoteSilenceSpecified != rhs.remoteSilenceSpecified)
                return false;
            if (this.recordPower != rhs.recordPower)
                return false;
            if (this.recordPowerSpecified != rhs.recordPowerSpecified)
                return false;
            if (this.playPower != rhs.playPower)
                return false;
            if (this.playPowerSpecified != rhs.playPowerSpecified)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // The hash is XMLObject's alone; the values and flags do not feed into it.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // offer an option to write out the elements
            // so we don't bother to much with the unimportant items
            if (this.localVADSpecified)
                WriteBoolElement(xmlWriter, "localVAD", this.localVAD);
            if (this.remoteVADSpecified)
                WriteBoolElement(xmlWriter, "remoteVAD", this.remoteVAD);
            if (this.playStarvedSpecified)
                WriteBoolElement(xmlWriter, "playStarved", this.playStarved);
            if (this.suppSilenceSpecified)
                WriteBoolElement(xmlWriter, "suppSilence", this.suppSilence);
            if (this.remoteSilenceSpecified)
                WriteBoolElement(xmlWriter, "remoteSilence", this.remoteSilence);
			// The ints are written only under their flags too; an element left out is read back
			// with its flag false.
			if (this.recordPowerSpecified)
				xmlWriter.WriteElementString("recordPower",System.Convert.ToString(this.recordPower));
			if (this.playPowerSpecified)
				xmlWriter.WriteElementString("playPower",System.Convert.ToString(this.playPower));
        }
        /// <summary>
        /// bWasSpecified is shared by all seven calls: each call receives it by ref and the next
        /// line copies it into the matching flag, so each Specified assignment must stay directly
        /// after its own Get call, before the next call overwrites it.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // grab all the fields
            bool bWasSpecified = false;
            this.localVAD = GetElementAsBool(sXML, "localVAD", ref bWasSpecified);
            this.localVADSpecified = bWasSpecified;
            this.remoteVAD = GetElementAsBool(sXML, "remoteVAD", ref bWasSpecified);
            this.remoteVADSpecified = bWasSpecified;
            this.playStarved = GetElementAsBool(sXML, "playStarved", ref bWasSpecified);
            this.playStarvedSpecified = bWasSpecified;
            this.suppSilence = GetElementAsBool(sXML, "suppSilence", ref bWasSpecified);
            this.suppSilenceSpecified = bWasSpecified;
            this.remoteSilence = GetElementAsBool(sXML, "remoteSilence", ref bWasSpecified);
            this.remoteSilenceSpecified = bWasSpecified;
                        
            // some integers
            this.recordPower = GetElementAsInt(sXML, "recordPower", ref bWasSpecified);
            // Uses the int overload with the same ref flag, so recordPower's presence is copied
            // out before playPower is read.
            this.recordPowerSpecified = bWasSpecified;
            this.playPower = GetElementAsInt(sXML, "playPower", ref bWasSpecified);
            // The last flag copy; a field added here needs its own Get call followed straight away
            // by its flag assignment.
            this.playPowerSpecified = bWasSpecified;
        }

        #endregion
    }

    // ========  SESSION MEDIA METRICS ========
    public class SessionMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Per-session values held as sessionMetrics by both VideoMediaMetrics and
        /// AudioMediaMetrics; the element names are the upper-case field names and must be spelled
        /// exactly VLAN and RTT on both sides.
        /// </summary>
        public int VLAN;
        public int RTT;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(SessionMediaMetrics lhs, SessionMediaMetrics rhs)
        {
            // Reference-only null tests; two nulls count as equal, so a pair of media objects
            // without session parts can still match.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(SessionMediaMetrics lhs, SessionMediaMetrics rhs)
        {
            // Negation of ==; both top-level classes compare sessionMetrics through this.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an SessionMediaMetrics we are not equal
            if (obj as SessionMediaMetrics == null)
                return false;
            // A base mismatch returns before VLAN and RTT are compared.
            if (!base.Equals(obj))
                return false;

            // The type test above makes this cast safe.
            SessionMediaMetrics rhs = (SessionMediaMetrics)obj;
            if (this.VLAN != rhs.VLAN)
                return false;
            if (this.RTT != rhs.RTT)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // XMLObject's hash only; VLAN and RTT do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes two sibling elements into the sessionMetrics element opened by the top-level
        /// class.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			xmlWriter.WriteElementString("VLAN", System.Convert.ToString(this.VLAN));
			xmlWriter.WriteElementString("RTT", System.Convert.ToString(this.RTT));
        }
        public override void DeserializeProperties(string sXML)
        {
            // Both values are looked up by name in the sessionMetrics text passed down by the
            // parent.
            this.VLAN = GetElementAsInt(sXML, "VLAN");
            this.RTT = GetElementAsInt(sXML, "RTT");
        }

        #endregion
    }

    // ========  VIDEO MEDIA METRICS ========
    public class VideoMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Top of the video tree. All three parts are optional: they start null, are written only
        /// when set, and are created on reading only when their element is present.
        /// </summary>
        public SessionMediaMetrics sessionMetrics = null;
        public VideoRxMediaMetrics rxMetrics = null;
        public VideoTxMediaMetrics txMetrics = null;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(VideoMediaMetrics lhs, VideoMediaMetrics rhs)
        {
            // Object casts keep the null tests from calling this operator again; two null
            // references are equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(VideoMediaMetrics lhs, VideoMediaMetrics rhs)
        {
            // Negation of ==, with the same null rules.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an VideoMediaMetrics we are not equal
            if (obj as VideoMediaMetrics == null)
                return false;
            // A base mismatch returns before any part is compared.
            if (!base.Equals(obj))
                return false;

            // Cast guaranteed by the type test above.
            VideoMediaMetrics rhs = (VideoMediaMetrics)obj;
            // Compared through the parts' != operators, so null against null passes and null
            // against a set part fails.
            if (this.sessionMetrics != rhs.sessionMetrics)
                return false;
            if (this.rxMetrics != rhs.rxMetrics)
                return false;
            if (this.txMetrics != rhs.txMetrics)
                return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // The hash comes from XMLObject only; the three parts do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Unlike the receive and transmit classes, every part is null-checked here, so a partly
        /// filled object writes only the parts it has.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // figure out if video session
            if (this.sessionMetrics != null)
			{
				// The wrapper name must match the sessionMetrics lookup in DeserializeProperties.
				xmlWriter.WriteStartElement(null,"sessionMetrics",null);
                this.sessionMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			if (this.rxMetrics != null)
			{
				// rxMetrics is itself a wrapper whose children are further wrapped parts, giving
				// nested elements three levels deep.
				xmlWriter.WriteStartElement(null,"rxMetrics",null);
				this.rxMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (this.txMetrics != null)
			{
				// txMetrics is written last; its own SerializeProperties needs all three of its
				// parts set.
				xmlWriter.WriteStartElement(null,"txMetrics",null);
				this.txMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
        }
        /// <summary>
        /// Each part is read on its own, so an XML string holding only some of them fills just
        /// those fields and leaves the rest as they were.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // get the sessionMetrics
            string sSessionMetrics = this.GetElement(sXML, "sessionMetrics");
            // A non-empty sessionMetrics element produces a new SessionMediaMetrics; an empty one
            // leaves the field alone.
            if (sSessionMetrics != "")
            {

                this.sessionMetrics = new XML.SessionMediaMetrics();
                this.sessionMetrics.DeserializeProperties(sSessionMetrics);
            }

			// rxMetrics and txMetrics are the same element names in the audio class; which type
			// gets built depends only on which top-level class is reading.
			string sVideoRxMetrics = this.GetElement(sXML, "rxMetrics");
            if (sVideoRxMetrics != "")
            {
				this.rxMetrics = new XML.VideoRxMediaMetrics();
				this.rxMetrics.DeserializeProperties(sVideoRxMetrics);
            }
			// The txMetrics text goes to a new VideoTxMediaMetrics, which reads its three parts
			// from it.
			string sVideoTxMetrics = this.GetElement(sXML, "txMetrics");
			if (sVideoTxMetrics != "")
			{
				this.txMetrics = new XML.VideoTxMediaMetrics();
				this.txMetrics.DeserializeProperties(sVideoTxMetrics);
			}
        }

        #endregion
    }

    // ========  AUDIO MEDIA METRICS ========
    public class AudioMediaMetrics : XMLObject
    {
        #region == Public Member Variables ==

        /// <summary>
        /// Top of the audio tree: four optional parts, null until set, plus three audio values that
        /// are always written and read.
        /// </summary>
        public SessionMediaMetrics sessionMetrics = null;
		public AudioRxMediaMetrics rxMetrics = null;
		public AudioTxMediaMetrics txMetrics = null;
		public AudioRealTimeMediaMetrics realTimeMetrics = null;
        /// <summary>
        /// Stored as a text name through EchoCancellationState.GetNameFromType and read back
        /// through GetTypeFromName, so the two must agree on every value.
        /// </summary>
        public EchoCancellationState.TYPE echoCancellation;
        public int echoReturnLoss;
        public int playRecordRate;

        #endregion

        #region == Hash Code, Equality, and Serialization ==

        //Operator overloading for equality for compatibility with the == operator
        //Per MSFT guidelines, we also need to override System.ValueType.Equals and GetHashCode
        public static bool operator ==(AudioMediaMetrics lhs, AudioMediaMetrics rhs)
        {
            // Reference-only null tests; two nulls are equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            else if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        // override not equal to
        public static bool operator !=(AudioMediaMetrics lhs, AudioMediaMetrics rhs)
        {
            // Negation of ==, with the same null rules.
            return !(lhs == rhs);
        }
        //Override for Equals() that does a deep comparison
        public override bool Equals(object obj)
        {
            //if the object is null or not an AudioMediaMetrics we are not equal
            if (obj as AudioMediaMetrics == null)
                return false;
            // A base mismatch returns before any part or value is compared.
            if (!base.Equals(obj))
                return false;

			// Cast made safe by the type test above.
			AudioMediaMetrics rhs = (AudioMediaMetrics)obj;
            // The four parts use their own != operators, so null pairs match and a null against a
            // set part does not.
            if (this.sessionMetrics != rhs.sessionMetrics)
                return false;
            if (this.rxMetrics != rhs.rxMetrics)
                return false;
            if (this.txMetrics != rhs.txMetrics)
                return false;
            if (this.realTimeMetrics != rhs.realTimeMetrics)
                return false;
			// The enum compares by its underlying value, not by the name written to the XML.
			if (this.echoCancellation != rhs.echoCancellation)
				return false;
			if (this.echoReturnLoss != rhs.echoReturnLoss)
				return false;
			if (this.playRecordRate != rhs.playRecordRate)
				return false;

            return true;
        }

        //Override for GetHashCode()
        public override int GetHashCode()
        {
            // XMLObject supplies the whole hash; none of the seven fields feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Null parts are skipped rather than written empty, so the output holds only the parts
        /// that are set.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
            // check if audio session
            if (this.sessionMetrics != null)
			{
				xmlWriter.WriteStartElement(null,"sessionMetrics",null);
				this.sessionMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			if (this.rxMetrics != null)
			{
				xmlWriter.WriteStartElement(null,"rxMetrics",null);
				this.rxMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (this.txMetrics != null)
			{
				xmlWriter.WriteStartElement(null,"txMetrics",null);
				this.txMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			// realTimeMetrics writes only the values whose Specified flags are set, so its element
			// can end up empty.
			if (this.realTimeMetrics != null)
			{
				xmlWriter.WriteStartElement(null,"realTimeMetrics",null);
				this.realTimeMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			// These three are written whether or not any part is present, after all the parts.
			xmlWriter.WriteElementString("echoCancellation", EchoCancellationState.GetNameFromType(this.echoCancellation));
			xmlWriter.WriteElementString("echoReturnLoss", System.Convert.ToString(this.echoReturnLoss));
            xmlWriter.WriteElementString("playRecordRate", System.Convert.ToString(this.playRecordRate));
        }
        /// <summary>
        /// Each part is optional and read by name; a missing element leaves the existing field
        /// unchanged.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // A non-empty sessionMetrics element builds a new SessionMediaMetrics, replacing any
            // earlier one.
            string sSessionMetrics = this.GetElement(sXML, "sessionMetrics");
			if (sSessionMetrics != "")
            {
                this.sessionMetrics = new XML.SessionMediaMetrics();
                this.sessionMetrics.DeserializeProperties(sSessionMetrics);
            }
			
			// Builds AudioRxMediaMetrics here, whereas the same element name builds
			// VideoRxMediaMetrics in VideoMediaMetrics.
			string sAudioRxMetrics = this.GetElement(sXML, "rxMetrics");
			if (sAudioRxMetrics != "")
			{
				this.rxMetrics = new XML.AudioRxMediaMetrics();
				this.rxMetrics.DeserializeProperties(sAudioRxMetrics);
			}
			// The txMetrics text goes to a new AudioTxMediaMetrics, which reads its two parts and
			// audioOnlyRxTx from it.
			string sAudioTxMetrics = this.GetElement(sXML, "txMetrics");
			if (sAudioTxMetrics != "")
			{
				this.txMetrics = new XML.AudioTxMediaMetrics();
				this.txMetrics.DeserializeProperties(sAudioTxMetrics);
			}
			// The realTimeMetrics text gives the new object its values and sets its Specified
			// flags from which elements are present.
			string sRealTimeMetrics = this.GetElement(sXML, "realTimeMetrics");
			if (sRealTimeMetrics != "")
			{
				this.realTimeMetrics = new XML.AudioRealTimeMediaMetrics();
				this.realTimeMetrics.DeserializeProperties(sRealTimeMetrics);
			}

            // Audio  specific
			this.echoCancellation = EchoCancellationState.GetTypeFromName(this.GetElement(sXML, "echoCancellation"));
			// Read directly from this object's own element text, outside any nested part.
			this.echoReturnLoss = GetElementAsInt(sXML, "echoReturnLoss");
			this.playRecordRate = GetElementAsInt(sXML, "playRecordRate");
        }

        #endregion
    }
}

/*
 * Defines message types that each carry a few public fields and can be compared by value and
 * written to or read from XML. Every type gives ==, != and Equals: the operators handle null and
 * then call Equals, which first requires base.Equals to succeed and then compares each field, byte
 * arrays byte by byte. SerializeProperties writes one XML element per scalar field and one
 * repeated element per byte of each array field. DeserializeProperties reads the same element
 * names back from an XML string through the GetElement helpers inherited from BaseMessage or
 * BaseRequest. GetHashCode is taken from the base class alone.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters.Binary;

using Lgr;

namespace SparkManager
{
    /// <summary>
    /// Logoff complete REQ message.
    /// </summary>
    public class LogoffCompleteRequest : BaseRequest
    {
        /// <summary>
        /// Written to XML as the userId element text and read back with GetElement, so it
        /// round-trips as text.
        /// </summary>
        public string userId;
        /// <summary>
        /// Written with Convert.ToString and parsed back by GetElementAsInt; a value of 5 is
        /// written as the element text "5".
        /// </summary>
        public int returnCode;

        /// <summary>
        /// The casts to object force reference comparison, so the null checks do not call this
        /// operator again and recurse.
        /// </summary>
        public static bool operator ==( LogoffCompleteRequest lhs, LogoffCompleteRequest rhs )
        {
            // Two nulls count as equal. Exactly one null counts as unequal, so Equals below only
            // ever runs with two live instances.
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            // Both sides are non-null here, so lhs.Equals cannot throw a NullReferenceException.
            return lhs.Equals(rhs);
        }
        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=( LogoffCompleteRequest lhs, LogoffCompleteRequest rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Value equality: the object must be this type or derive from it, the base class must
        /// judge it equal, and both fields must match.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // The as-cast yields null for null or for another type. The comparison then runs the
            // overloaded ==, which returns at its null checks without calling Equals, so there is
            // no recursion.
            if(obj as LogoffCompleteRequest == null)
                return false;
            // The base class compares its own state first; a mismatch there ends the check before
            // any field here is read.
            if(!base.Equals(obj))
                return false;
            // This direct cast cannot fail, because the as-check above already passed.
            LogoffCompleteRequest rhs = (LogoffCompleteRequest)obj;
            // String inequality compares contents, and two null userId values count as equal.
            if(this.userId != rhs.userId)
                return false;
            if(this.returnCode != rhs.returnCode)
                return false;
            return true;
        }
        /// <summary>
        /// Only base.GetHashCode is used. Neither userId nor returnCode is combined into the hash
        /// here, so instances that differ only in those fields share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes the fields as child elements through the writer it is given. Surrounding elements
        /// are left to the caller.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("userId", (string) this.userId);
            // The int is turned into its decimal text; returnCode 0 becomes "0".
            xmlWriter.WriteElementString("returnCode", Convert.ToString(this.returnCode));
        }

        /// <summary>
        /// The reverse of SerializeProperties. Each field is looked up by the same element name it
        /// was written under.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            // Takes the element text as it stands, with no conversion.
            this.userId = GetElement(sXML, "userId");
            // The element is parsed as an int by the inherited helper.
            this.returnCode = GetElementAsInt(sXML, "returnCode");
        }
    }
    /// <summary>
    /// PushButtonPressed Push button
    /// </summary>
    public class SBMButtonPressEvent : BaseMessage
    {
        /// <summary>
        /// Both fields are plain ints written as decimal text. MailBox 3 and SbmButtonNr 1 give the
        /// elements "3" and "1".
        /// </summary>
        public int MailBox;
        public int SbmButtonNr;

        /// <summary>
        /// Null handling matches the other types here. Both null is true, one null is false, and
        /// otherwise Equals decides.
        /// </summary>
        public static bool operator ==( SBMButtonPressEvent lhs, SBMButtonPressEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( SBMButtonPressEvent lhs, SBMButtonPressEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Equal only when base.Equals agrees and both MailBox and SbmButtonNr match.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as SBMButtonPressEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            SBMButtonPressEvent rhs = (SBMButtonPressEvent)obj;
            if(this.MailBox != rhs.MailBox)
                return false;
            if(this.SbmButtonNr != rhs.SbmButtonNr)
                return false;
            return true;
        }
        /// <summary>
        /// The hash comes from the base class only, as in every type in this file.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes MailBox and then SbmButtonNr as two elements.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("MailBox", Convert.ToString(this.MailBox));
            xmlWriter.WriteElementString("SbmButtonNr", Convert.ToString(this.SbmButtonNr));
        }

        /// <summary>
        /// Reads both values back as ints by element name.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.MailBox = GetElementAsInt(sXML, "MailBox");
            this.SbmButtonNr = GetElementAsInt(sXML, "SbmButtonNr");
        }
    }
    /// <summary>
    /// Inform L2 on what we want from L3.
    /// </summary>
    public class MsgModuleL3ToL2InfoEvent : BaseMessage
    {
        /// <summary>
        /// Address sent along with the byte payload. It is serialized as decimal text.
        /// </summary>
        public int Addr;
        /// <summary>
        /// Byte payload. On the wire it is a run of repeated L3Info elements, one per byte. Null
        /// and empty both produce no elements.
        /// </summary>
        public byte[] L3Info;

        public static bool operator ==( MsgModuleL3ToL2InfoEvent lhs, MsgModuleL3ToL2InfoEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL3ToL2InfoEvent lhs, MsgModuleL3ToL2InfoEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Compares Addr and then the L3Info arrays by content rather than by reference.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL3ToL2InfoEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL3ToL2InfoEvent rhs = (MsgModuleL3ToL2InfoEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            // A null array equals only another null array. A null array and a zero-length array
            // count as different.
            if((this.L3Info == null && rhs.L3Info != null) || (this.L3Info != null && rhs.L3Info == null))
                return false;
            else if(this.L3Info != null && rhs.L3Info != null)
            {
                // Arrays of different length are unequal, so the loop below never indexes past the
                // shorter one.
                if(this.L3Info.Length != rhs.L3Info.Length)
                    return false;
                // Stops at the first differing byte. {1,2} against {1,3} returns false at index 1.
                for(int i = 0; i < this.L3Info.Length; i++)
                {
                    if(this.L3Info[i] != rhs.L3Info[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// The address is written first, then each payload byte in array order. {7,200} becomes two
        /// L3Info elements with the texts "7" and "200".
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
            // A null payload writes no L3Info elements at all, and neither does a zero-length one.
            if(this.L3Info != null)
            {
                // Each byte goes out as its own element in decimal form, so element order carries
                // the array order.
                foreach( byte entry in this.L3Info)
                    xmlWriter.WriteElementString("L3Info", Convert.ToString(entry));
            }
        }

        /// <summary>
        /// Rebuilds Addr and the L3Info array from the XML. The bytes are gathered in a list first,
        /// because their count is unknown until the scan ends.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
            // The index is passed by ref, so each GetElement call can continue from where the
            // previous one stopped and return the next L3Info element.
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            sElm = GetElement(sXML, "L3Info", ref index);
            // An empty result ends the scan. The same happens for an element whose returned text
            // is empty, so any bytes after it are not read.
            while(sElm != "")
            {
                // Convert.ToByte accepts decimal text from 0 to 255. Text such as "256" or "x"
                // throws, and the partial list is dropped.
                byte elm = Convert.ToByte(sElm);
                // The byte is boxed into the ArrayList. This is why the copy below unboxes it with
                // a (byte) cast.
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "L3Info", ref index);
            }
            // When no L3Info elements are found, the field is not assigned and keeps whatever it
            // already held, null on a fresh instance.
            if(arlstElm.Count > 0)
            {
                // The array is sized to the number of bytes found. Two elements give a byte[2]
                // holding 7 and 200 in document order.
                this.L3Info = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.L3Info[i] = (byte) arlstElm[i];
            }


        }
    }
    /// <summary>
    /// Inform L2 on drivers wants
    /// </summary>
    public class MsgModuleDriverToL2InfoEvent : BaseMessage
    {
        /// <summary>
        /// Address sent with the L2Info bytes, written as decimal text.
        /// </summary>
        public int Addr;
        /// <summary>
        /// Byte payload carried as repeated L2Info elements, one per byte.
        /// </summary>
        public byte[] L2Info;

        public static bool operator ==( MsgModuleDriverToL2InfoEvent lhs, MsgModuleDriverToL2InfoEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleDriverToL2InfoEvent lhs, MsgModuleDriverToL2InfoEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Same scheme as the other array messages: base state, then Addr, then L2Info by length
        /// and content.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleDriverToL2InfoEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleDriverToL2InfoEvent rhs = (MsgModuleDriverToL2InfoEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            // Null matches only null. A null array never equals an allocated array, even an empty
            // one.
            if((this.L2Info == null && rhs.L2Info != null) || (this.L2Info != null && rhs.L2Info == null))
                return false;
            else if(this.L2Info != null && rhs.L2Info != null)
            {
                if(this.L2Info.Length != rhs.L2Info.Length)
                    return false;
                // Byte-by-byte comparison. It is reached only when both arrays exist and have the
                // same length.
                for(int i = 0; i < this.L2Info.Length; i++)
                {
                    if(this.L2Info[i] != rhs.L2Info[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes Addr, then one L2Info element per byte. A null array adds nothing.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
            if(this.L2Info != null)
            {
                foreach( byte entry in this.L2Info)
                    xmlWriter.WriteElementString("L2Info", Convert.ToString(entry));
            }
        }

        /// <summary>
        /// Reads Addr, then collects every L2Info element in order into a new array.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            // The index starts at 0, so the scan begins at the start of the XML string and
            // advances on each call.
            sElm = GetElement(sXML, "L2Info", ref index);
            while(sElm != "")
            {
                // Throws for text that is not a decimal value from 0 to 255.
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "L2Info", ref index);
            }
            // With no L2Info elements found, the existing field value is left in place.
            if(arlstElm.Count > 0)
            {
                this.L2Info = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.L2Info[i] = (byte) arlstElm[i];
            }


        }
    }
    /// <summary>
    /// 2.0 TestMessage -> [MsgModuleL3ToL2Disconnect]
    /// <description>
    /// Set the module into the off state.
    /// </description>
    /// </summary>
    public class MsgModuleL3ToL2DisconnectEvent : BaseMessage
    {
        /// <summary>
        /// Both fields are bytes. They are written as decimal text and read back with
        /// GetElementAsByte.
        /// </summary>
        public byte ModuleID;
        public byte Arg;

        /// <summary>
        /// Null-aware equality. It delegates to Equals only when both sides are non-null.
        /// </summary>
        public static bool operator ==( MsgModuleL3ToL2DisconnectEvent lhs, MsgModuleL3ToL2DisconnectEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL3ToL2DisconnectEvent lhs, MsgModuleL3ToL2DisconnectEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Equal when the base state, ModuleID and Arg all match.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL3ToL2DisconnectEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL3ToL2DisconnectEvent rhs = (MsgModuleL3ToL2DisconnectEvent)obj;
            if(this.ModuleID != rhs.ModuleID)
                return false;
            if(this.Arg != rhs.Arg)
                return false;
            return true;
        }
        /// <summary>
        /// Only the base hash is used. ModuleID and Arg are not combined into it here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// ModuleID 12 and Arg 0 are written as the element texts "12" and "0".
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("ModuleID", Convert.ToString(this.ModuleID));
            xmlWriter.WriteElementString("Arg", Convert.ToString(this.Arg));
        }

        /// <summary>
        /// Reads the two byte fields back by name with the inherited byte helper.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.ModuleID = GetElementAsByte(sXML, "ModuleID");
            this.Arg = GetElementAsByte(sXML, "Arg");
        }
    }
    /// <summary>
    /// Message to the driver specific data from the first wakeup cycle
    /// as delivered by the module.
    /// </summary>
    public class MsgModuleL2ToDriverL2InfoEvent : BaseMessage
    {
        /// <summary>
        /// Address paired with the L2Info bytes.
        /// </summary>
        public int Addr;
        /// <summary>
        /// Repeated L2Info elements on the wire. Null and zero-length arrays serialize identically,
        /// as no elements.
        /// </summary>
        public byte[] L2Info;

        public static bool operator ==( MsgModuleL2ToDriverL2InfoEvent lhs, MsgModuleL2ToDriverL2InfoEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL2ToDriverL2InfoEvent lhs, MsgModuleL2ToDriverL2InfoEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Compares Addr and then L2Info by content, treating null as distinct from any array.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL2ToDriverL2InfoEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL2ToDriverL2InfoEvent rhs = (MsgModuleL2ToDriverL2InfoEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            // One null and one non-null array end the comparison as unequal.
            if((this.L2Info == null && rhs.L2Info != null) || (this.L2Info != null && rhs.L2Info == null))
                return false;
            else if(this.L2Info != null && rhs.L2Info != null)
            {
                // The length check guards the indexed loop that follows.
                if(this.L2Info.Length != rhs.L2Info.Length)
                    return false;
                for(int i = 0; i < this.L2Info.Length; i++)
                {
                    if(this.L2Info[i] != rhs.L2Info[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Addr first, then one element per byte in array order.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
            if(this.L2Info != null)
            {
                foreach( byte entry in this.L2Info)
                    xmlWriter.WriteElementString("L2Info", Convert.ToString(entry));
            }
        }

        /// <summary>
        /// The byte list is rebuilt from every L2Info element in document order.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            sElm = GetElement(sXML, "L2Info", ref index);
            // The scan continues while GetElement returns non-empty text for the next L2Info
            // element.
            while(sElm != "")
            {
                // Out-of-range or non-numeric text throws here and ends deserialization.
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "L2Info", ref index);
            }
            // Zero matches leave L2Info unassigned, so a serialized empty array comes back as the
            // field's prior value.
            if(arlstElm.Count > 0)
            {
                this.L2Info = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.L2Info[i] = (byte) arlstElm[i];
            }


        }
    }
    /// <summary>
    /// Request adapter from the driver. L2 responds with [MsgModuleConnectReply] with addr == INVALID
    /// if the request can not be fullfilled.
    /// </summary>
    public class MsgModuleDriverRequestAdapterEvent : BaseMessage
    {
        /// <summary>
        /// The only field, written and read as a decimal int.
        /// </summary>
        public int Addr;

        public static bool operator ==( MsgModuleDriverRequestAdapterEvent lhs, MsgModuleDriverRequestAdapterEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleDriverRequestAdapterEvent lhs, MsgModuleDriverRequestAdapterEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Equal when base.Equals succeeds and Addr matches.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleDriverRequestAdapterEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleDriverRequestAdapterEvent rhs = (MsgModuleDriverRequestAdapterEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            return true;
        }
        /// <summary>
        /// The hash does not include Addr here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes a single Addr element.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
        }

        /// <summary>
        /// Reads Addr back as an int by element name.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
        }
    }
    /// <summary>
    /// Request disconnect based on addr.
    /// </summary>
    public class MsgModuleL2ToDriverDisconnectEvent : BaseMessage
    {
        /// <summary>
        /// Single int field carried as the Addr element.
        /// </summary>
        public int Addr;

        public static bool operator ==( MsgModuleL2ToDriverDisconnectEvent lhs, MsgModuleL2ToDriverDisconnectEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL2ToDriverDisconnectEvent lhs, MsgModuleL2ToDriverDisconnectEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Compares base state and then Addr.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL2ToDriverDisconnectEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL2ToDriverDisconnectEvent rhs = (MsgModuleL2ToDriverDisconnectEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// A single Addr element. Addr 4 is written as "4".
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
        }

        /// <summary>
        /// Parses the Addr element as an int.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
        }
    }
    /// <summary>
    /// 2.0 TestMessage -> [MsgModuleL2ToL3Disconnect]
    /// <description>
    /// Set the module into the off state.
    /// </description>
    /// </summary>
    public class MsgModuleL2ToL3DisconnectEvent : BaseMessage
    {
        /// <summary>
        /// Two byte fields with the same layout as MsgModuleL3ToL2DisconnectEvent: ModuleID and
        /// then Arg.
        /// </summary>
        public byte ModuleID;
        public byte Arg;

        public static bool operator ==( MsgModuleL2ToL3DisconnectEvent lhs, MsgModuleL2ToL3DisconnectEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL2ToL3DisconnectEvent lhs, MsgModuleL2ToL3DisconnectEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Equal when base state, ModuleID and Arg all match.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL2ToL3DisconnectEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL2ToL3DisconnectEvent rhs = (MsgModuleL2ToL3DisconnectEvent)obj;
            if(this.ModuleID != rhs.ModuleID)
                return false;
            if(this.Arg != rhs.Arg)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes ModuleID, then Arg, each as decimal text.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("ModuleID", Convert.ToString(this.ModuleID));
            xmlWriter.WriteElementString("Arg", Convert.ToString(this.Arg));
        }

        /// <summary>
        /// Reads both fields back as bytes.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.ModuleID = GetElementAsByte(sXML, "ModuleID");
            this.Arg = GetElementAsByte(sXML, "Arg");
        }

    }
    /// <summary>
    /// 2.0 TestMessage -> [MsgModuleL2ToL3Connect]
    /// </summary>
    public class MsgModuleL2ToL3ConnectEvent : BaseMessage
    {
        /// <summary>
        /// Two byte fields, ModuleID and Arg, written in that order.
        /// </summary>
        public byte ModuleID;
        public byte Arg;

        public static bool operator ==( MsgModuleL2ToL3ConnectEvent lhs, MsgModuleL2ToL3ConnectEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL2ToL3ConnectEvent lhs, MsgModuleL2ToL3ConnectEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Base state first, then ModuleID, then Arg. The first mismatch returns false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL2ToL3ConnectEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL2ToL3ConnectEvent rhs = (MsgModuleL2ToL3ConnectEvent)obj;
            if(this.ModuleID != rhs.ModuleID)
                return false;
            if(this.Arg != rhs.Arg)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Each byte is written as decimal text under its own element name.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("ModuleID", Convert.ToString(this.ModuleID));
            xmlWriter.WriteElementString("Arg", Convert.ToString(this.Arg));
        }

        /// <summary>
        /// Both fields are parsed back with GetElementAsByte.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.ModuleID = GetElementAsByte(sXML, "ModuleID");
            this.Arg = GetElementAsByte(sXML, "Arg");
        }

    }
    /// <summary>
    /// Message with an int address and a byte payload in repeated L3Info elements. Equality,
    /// hashing and XML handling follow the same pattern as MsgModuleL3ToL2InfoEvent.
    /// </summary>
    public class MsgModuleL2ToL3InfoEvent : BaseMessage
    {
        /// <summary>
        /// Address written as decimal text ahead of the payload.
        /// </summary>
        public int Addr;
        public byte[] L3Info;

        public static bool operator ==( MsgModuleL2ToL3InfoEvent lhs, MsgModuleL2ToL3InfoEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL2ToL3InfoEvent lhs, MsgModuleL2ToL3InfoEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Compares Addr and then L3Info by content. Null equals only null.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL2ToL3InfoEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL2ToL3InfoEvent rhs = (MsgModuleL2ToL3InfoEvent)obj;
            if(this.Addr != rhs.Addr)
                return false;
            // A null array against an allocated one is unequal, even when the allocated one is
            // empty.
            if((this.L3Info == null && rhs.L3Info != null) || (this.L3Info != null && rhs.L3Info == null))
                return false;
            else if(this.L3Info != null && rhs.L3Info != null)
            {
                if(this.L3Info.Length != rhs.L3Info.Length)
                    return false;
                // Returns false at the first byte that differs.
                for(int i = 0; i < this.L3Info.Length; i++)
                {
                    if(this.L3Info[i] != rhs.L3Info[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// The payload becomes one L3Info element per byte. A null or empty array writes none.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("Addr", Convert.ToString(this.Addr));
            if(this.L3Info != null)
            {
                foreach( byte entry in this.L3Info)
                    xmlWriter.WriteElementString("L3Info", Convert.ToString(entry));
            }
        }

        /// <summary>
        /// Gathers the L3Info bytes in order and builds the array only when at least one was found.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.Addr = GetElementAsInt(sXML, "Addr");
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            sElm = GetElement(sXML, "L3Info", ref index);
            // An empty string from GetElement ends the loop.
            while(sElm != "")
            {
                // Throws for text outside 0 to 255 or text that is not a number.
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "L3Info", ref index);
            }
            // With no elements found, L3Info stays as it was before the call.
            if(arlstElm.Count > 0)
            {
                this.L3Info = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.L3Info[i] = (byte) arlstElm[i];
            }


        }
    }
    /// <summary>
    /// Notify the L2 and the L3 that drivers are currently choosing a module.
    /// </summary>
    public class MsgModuleL3InfoEvent : BaseMessage
    {
        /// <summary>
        /// A byte rather than an int. It is written as decimal text and parsed with
        /// GetElementAsByte.
        /// </summary>
        public byte ModuleID;
        /// <summary>
        /// Byte payload sent as repeated L3Info elements.
        /// </summary>
        public byte[] L3Info;

        public static bool operator ==( MsgModuleL3InfoEvent lhs, MsgModuleL3InfoEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgModuleL3InfoEvent lhs, MsgModuleL3InfoEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Base state first, then ModuleID, then L3Info by length and content.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgModuleL3InfoEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgModuleL3InfoEvent rhs = (MsgModuleL3InfoEvent)obj;
            if(this.ModuleID != rhs.ModuleID)
                return false;
            // Null and non-null arrays never match. Two null arrays pass this check.
            if((this.L3Info == null && rhs.L3Info != null) || (this.L3Info != null && rhs.L3Info == null))
                return false;
            else if(this.L3Info != null && rhs.L3Info != null)
            {
                if(this.L3Info.Length != rhs.L3Info.Length)
                    return false;
                for(int i = 0; i < this.L3Info.Length; i++)
                {
                    if(this.L3Info[i] != rhs.L3Info[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// ModuleID first, then one L3Info element per payload byte.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("ModuleID", Convert.ToString(this.ModuleID));
            if(this.L3Info != null)
            {
                foreach( byte entry in this.L3Info)
                    xmlWriter.WriteElementString("L3Info", Convert.ToString(entry));
            }
        }

        /// <summary>
        /// Reads ModuleID as a byte, then scans every L3Info element into a new array.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.ModuleID = GetElementAsByte(sXML, "ModuleID");
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            sElm = GetElement(sXML, "L3Info", ref index);
            // The loop advances through repeated L3Info elements through the shared ref index.
            while(sElm != "")
            {
                // Text above 255 or text that is not a number throws.
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "L3Info", ref index);
            }
            // An absent payload leaves L3Info untouched rather than setting it to an empty array.
            if(arlstElm.Count > 0)
            {
                this.L3Info = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.L3Info[i] = (byte) arlstElm[i];
            }


        }
    }
    /// <summary>
    /// Message that combines an int address, four byte arrays and an int state. Each array is
    /// written as its own run of repeated elements, and the runs are separated by element name.
    /// </summary>
    public class MsgPowerManagerConnectRequestEvent : BaseMessage
    {
        /// <summary>
        /// Written first as decimal text.
        /// </summary>
        public int addr;
        /// <summary>
        /// Each of these four arrays is written as repeated elements named after the field. Null
        /// and empty arrays write nothing.
        /// </summary>
        public byte[] power_low;
        public byte[] power_cons;
        public byte[] power_save;
        public byte[] power_typ;
        /// <summary>
        /// Written last, after all four arrays.
        /// </summary>
        public int state;

        public static bool operator ==( MsgPowerManagerConnectRequestEvent lhs, MsgPowerManagerConnectRequestEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgPowerManagerConnectRequestEvent lhs, MsgPowerManagerConnectRequestEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Compares addr, the four arrays in declaration order, and then state. The first mismatch
        /// returns false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgPowerManagerConnectRequestEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgPowerManagerConnectRequestEvent rhs = (MsgPowerManagerConnectRequestEvent)obj;
            if(this.addr != rhs.addr)
                return false;
            // Each array uses the same rule: null matches only null, and otherwise length and
            // every byte must agree.
            if((this.power_low == null && rhs.power_low != null) || (this.power_low != null && rhs.power_low == null))
                return false;
            else if(this.power_low != null && rhs.power_low != null)
            {
                if(this.power_low.Length != rhs.power_low.Length)
                    return false;
                for(int i = 0; i < this.power_low.Length; i++)
                {
                    if(this.power_low[i] != rhs.power_low[i])
                        return false;
                }
            }
            // power_cons is checked independently of power_low, using the same null, length and
            // content rule.
            if((this.power_cons == null && rhs.power_cons != null) || (this.power_cons != null && rhs.power_cons == null))
                return false;
            else if(this.power_cons != null && rhs.power_cons != null)
            {
                if(this.power_cons.Length != rhs.power_cons.Length)
                    return false;
                for(int i = 0; i < this.power_cons.Length; i++)
                {
                    if(this.power_cons[i] != rhs.power_cons[i])
                        return false;
                }
            }
            // power_save follows the same rule.
            if((this.power_save == null && rhs.power_save != null) || (this.power_save != null && rhs.power_save == null))
                return false;
            else if(this.power_save != null && rhs.power_save != null)
            {
                if(this.power_save.Length != rhs.power_save.Length)
                    return false;
                for(int i = 0; i < this.power_save.Length; i++)
                {
                    if(this.power_save[i] != rhs.power_save[i])
                        return false;
                }
            }
            // power_typ follows the same rule.
            if((this.power_typ == null && rhs.power_typ != null) || (this.power_typ != null && rhs.power_typ == null))
                return false;
            else if(this.power_typ != null && rhs.power_typ != null)
            {
                if(this.power_typ.Length != rhs.power_typ.Length)
                    return false;
                for(int i = 0; i < this.power_typ.Length; i++)
                {
                    if(this.power_typ[i] != rhs.power_typ[i])
                        return false;
                }
            }
            // state is compared only after all four arrays matched.
            if(this.state != rhs.state)
                return false;
            return true;
        }
        /// <summary>
        /// None of the six fields is combined into the hash here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Example: addr 1, power_low {5,6}, power_cons null, power_save {} and power_typ {9} write
        /// addr, two power_low elements, one power_typ element and then state.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("addr", Convert.ToString(this.addr));
            // Null arrays are skipped entirely, so readers see no elements under that name.
            if(this.power_low != null)
            {
                foreach( byte entry in this.power_low)
                    xmlWriter.WriteElementString("power_low", Convert.ToString(entry));
            }
            if(this.power_cons != null)
            {
                foreach( byte entry in this.power_cons)
                    xmlWriter.WriteElementString("power_cons", Convert.ToString(entry));
            }
            if(this.power_save != null)
            {
                foreach( byte entry in this.power_save)
                    xmlWriter.WriteElementString("power_save", Convert.ToString(entry));
            }
            if(this.power_typ != null)
            {
                foreach( byte entry in this.power_typ)
                    xmlWriter.WriteElementString("power_typ", Convert.ToString(entry));
            }
            // state is written after the arrays.
            xmlWriter.WriteElementString("state", Convert.ToString(this.state));
        }

        /// <summary>
        /// Reads addr, then rebuilds each of the four arrays with a separate scan by element name,
        /// then reads state.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.addr = GetElementAsInt(sXML, "addr");
            // One index and one list are shared by all four scans. They must be reset before each
            // scan, or bytes and positions from the previous array would leak into the next.
            int index = 0;
            string sElm = "";
            System.Collections.ArrayList arlstElm = new ArrayList();
            index = 0;
            arlstElm.Clear();
            sElm = GetElement(sXML, "power_low", ref index);
            // Collects power_low bytes until GetElement returns empty text.
            while(sElm != "")
            {
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "power_low", ref index);
            }
            // Without power_low elements the field keeps its previous value, null on a fresh
            // instance.
            if(arlstElm.Count > 0)
            {
                this.power_low = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.power_low[i] = (byte) arlstElm[i];
            }
            // The index is reset so the power_cons scan starts from the beginning of the XML
            // rather than after the last power_low match.
            index = 0;
            // Clearing drops the power_low bytes so they are not copied into power_cons.
            arlstElm.Clear();
            sElm = GetElement(sXML, "power_cons", ref index);
            while(sElm != "")
            {
                // Throws on text outside 0 to 255.
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "power_cons", ref index);
            }
            if(arlstElm.Count > 0)
            {
                this.power_cons = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.power_cons[i] = (byte) arlstElm[i];
            }
            // The same reset before the power_save scan.
            index = 0;
            // Clears the power_cons bytes before the power_save bytes are gathered.
            arlstElm.Clear();
            sElm = GetElement(sXML, "power_save", ref index);
            while(sElm != "")
            {
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "power_save", ref index);
            }
            if(arlstElm.Count > 0)
            {
                this.power_save = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.power_save[i] = (byte) arlstElm[i];
            }
            // The same reset before the power_typ scan.
            index = 0;
            // Clears the power_save bytes before the power_typ bytes are gathered.
            arlstElm.Clear();
            sElm = GetElement(sXML, "power_typ", ref index);
            while(sElm != "")
            {
                byte elm = Convert.ToByte(sElm);
                arlstElm.Add(elm);
                sElm = GetElement(sXML, "power_typ", ref index);
            }
            // An empty scan leaves power_typ unchanged.
            if(arlstElm.Count > 0)
            {
                this.power_typ = new byte[arlstElm.Count];
                for(int i = 0; i < arlstElm.Count; i++)
                    this.power_typ[i] = (byte) arlstElm[i];
            }
            // state is read by name after the arrays, just as it was written last.
            this.state = GetElementAsInt(sXML, "state");
        }
    }
    public class MsgPowerManagerDisconnectEvent : BaseMessage
    {
        /// <summary>
        /// The only field, carried as the addr element.
        /// </summary>
        public int addr;

        public static bool operator ==( MsgPowerManagerDisconnectEvent lhs, MsgPowerManagerDisconnectEvent rhs )
        {
            if( (object)lhs == null && (object) rhs == null )
                return true;
            else if( (object)lhs == null || (object)rhs == null )
                return false;

            return lhs.Equals(rhs);
        }
        public static bool operator !=( MsgPowerManagerDisconnectEvent lhs, MsgPowerManagerDisconnectEvent rhs )
        {
            return !(lhs==rhs);
        }
        /// <summary>
        /// Equal when base.Equals succeeds and addr matches.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if(obj as MsgPowerManagerDisconnectEvent == null)
                return false;
            if(!base.Equals(obj))
                return false;
            MsgPowerManagerDisconnectEvent rhs = (MsgPowerManagerDisconnectEvent)obj;
            if(this.addr != rhs.addr)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Writes a single addr element in decimal.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("addr", Convert.ToString(this.addr));
        }

        /// <summary>
        /// Parses addr back as an int.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.addr = GetElementAsInt(sXML, "addr");
        }
    }
}

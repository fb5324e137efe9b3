/*
 * Defines XML message classes for logging, video statistics, camera selection, video signaling and
 * state events, each holding public fields. Every class pairs a null-aware == and != with an
 * Equals that first defers to the base class and then compares its own fields, while GetHashCode
 * returns only the base hash. Each class that declares fields writes them as child elements in
 * SerializeProperties and reads them back from an XML string in DeserializeProperties through the
 * inherited GetElement helpers. Nested objects and repeated arrays are written inside wrapper
 * elements and rebuilt by handing the string GetElement returns for each wrapper to a fresh
 * instance.
 */
using System;
using System.Collections;
using System.Xml;

using Convert = System.Convert;

namespace VELNOLIA.XML {
    /// <summary>
    /// Request carrying a log file path and a level; both travel as child elements named after the
    /// fields.
    /// </summary>
    public class SetLoggingDetailsRequest : BaseRequest {

        public string logFile;
        /// <summary>
        /// Sent as the text LogLevels.GetNameFromType produces for the value, not as the enum's
        /// number.
        /// </summary>
        public LogLevels.TYPE logLevel;

        /// <summary>
        /// Compares by content rather than by reference: two nulls are equal, exactly one null is
        /// unequal, and otherwise Equals decides. The (object) casts force reference comparison, so
        /// this operator does not call itself; every other class below repeats this pattern.
        /// </summary>
        public static bool operator == (SetLoggingDetailsRequest lhs, SetLoggingDetailsRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator != (SetLoggingDetailsRequest lhs, SetLoggingDetailsRequest rhs) {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Equal only when obj is this class or a subclass of it, the base fields match, and
        /// logFile and logLevel match; string fields compare by value through the string ==
        /// operator.
        /// </summary>
        public override bool Equals(object obj) {
            // This binds to the overloaded == above, which returns from its null checks before it
            // reaches Equals, so there is no recursion; a null obj or one of another type yields
            // false.
            if (obj as SetLoggingDetailsRequest == null)
                return false;

            // The base comparison runs first, so a mismatch in inherited fields returns before the
            // cast and the field checks below.
            if (!base.Equals(obj))
                return false;

            SetLoggingDetailsRequest to = (SetLoggingDetailsRequest) obj;

            if (logFile != to.logFile)
                return false;

            if (logLevel != to.logLevel)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the base hash alone, so instances that differ only in logFile or logLevel share
        /// a hash code. This stays consistent with Equals because equal instances have already
        /// passed base.Equals, provided the base hash follows base equality.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Each field becomes its own element, and the element names here must match the names
            // DeserializeProperties looks up.
            xmlWriter.WriteElementString("logFile", logFile);
            xmlWriter.WriteElementString("logLevel", LogLevels.GetNameFromType(logLevel));
        }
        
        /// <summary>
        /// Reads each field independently from the XML string; what an absent element yields is
        /// decided by GetElement and LogLevels.GetTypeFromName, not here.
        /// </summary>
        public override void DeserializeProperties(string sXML) {
            logFile = GetElement(sXML, "logFile");
            // The element text is mapped back through GetTypeFromName, which must invert
            // GetNameFromType for logLevel to survive a round trip.
            logLevel = LogLevels.GetTypeFromName(GetElement(sXML, "logLevel"));
        }
    }
    
    /// <summary>
    /// Response with no fields of its own; only the equality members are declared, so serialization
    /// is entirely inherited.
    /// </summary>
    public class SetLoggingDetailsResponse : BaseResponse {

        public static bool operator == (SetLoggingDetailsResponse lhs, SetLoggingDetailsResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (SetLoggingDetailsResponse lhs, SetLoggingDetailsResponse rhs) {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Adds nothing beyond the type test and base.Equals, since the class declares no fields.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj as SetLoggingDetailsResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            
            SetLoggingDetailsResponse to = (SetLoggingDetailsResponse) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// Request with the two flags txStats and rxStats, written and read through the base bool
    /// helpers.
    /// </summary>
    public class GetVideoStatisticsRequest : BaseRequest {

        public bool txStats;
        public bool rxStats;

        public static bool operator == (GetVideoStatisticsRequest lhs, GetVideoStatisticsRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (GetVideoStatisticsRequest lhs, GetVideoStatisticsRequest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as GetVideoStatisticsRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetVideoStatisticsRequest to = (GetVideoStatisticsRequest) obj;

            if (txStats != to.txStats)
                return false;

            if (rxStats != to.rxStats)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Booleans go out through WriteBoolElement and come back through GetElementAsBool, so
        /// their text form is whatever that pair agrees on.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            WriteBoolElement(xmlWriter, "txStats", txStats);
            WriteBoolElement(xmlWriter, "rxStats", rxStats);
        }
        
        public override void DeserializeProperties(string sXML) {

            txStats = GetElementAsBool(sXML, "txStats");
            rxStats = GetElementAsBool(sXML, "rxStats");
        }
    }
    
    /// <summary>
    /// Response naming the active camera and holding two nested VideoStatisticsType objects, each
    /// serialized inside its own wrapper element.
    /// </summary>
    public class GetVideoStatisticsResponse : BaseResponse {

        public string activeCamera;
        /// <summary>
        /// Stays null until it is set or until DeserializeProperties finds a non-empty txStats
        /// element.
        /// </summary>
        public VideoStatisticsType txStats;
        public VideoStatisticsType rxStats;

        public static bool operator == (GetVideoStatisticsResponse lhs, GetVideoStatisticsResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (GetVideoStatisticsResponse lhs, GetVideoStatisticsResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as GetVideoStatisticsResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetVideoStatisticsResponse to = (GetVideoStatisticsResponse) obj;

            if (activeCamera != to.activeCamera)
                return false;

            // Nested statistics compare with !=, which uses VideoStatisticsType's own operator if
            // it declares one and reference identity otherwise.
            if (txStats != to.txStats)
                return false;

            if (rxStats != to.rxStats)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// txStats and rxStats must be non-null here, because their SerializeProperties is called
        /// directly inside the opened wrapper element.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            xmlWriter.WriteElementString("activeCamera", activeCamera);
            // A null prefix and namespace write a plain txStats element, and the nested object's
            // properties become its children.
            xmlWriter.WriteStartElement(null, "txStats", null);
            txStats.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement(null, "rxStats", null);
            rxStats.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Nested objects are rebuilt only when their wrapper yields non-empty text; otherwise the
        /// field keeps its current value, which on a new instance is null.
        /// </summary>
        public override void DeserializeProperties(string sXML) {

            activeCamera = GetElement(sXML, "activeCamera");

            // The string GetElement returns for txStats is passed whole to the new object's
            // DeserializeProperties, so that object looks up its own child elements inside it.
            string s1 = GetElement(sXML, "txStats");
            if (s1 != "") {
                txStats = new VideoStatisticsType();
                txStats.DeserializeProperties(s1);
            }

            string s2 = GetElement(sXML, "rxStats");
            if (s2 != "") {
                rxStats = new VideoStatisticsType();
                rxStats.DeserializeProperties(s2);
            }
        }
    }
    
    /// <summary>
    /// Request with no fields; Equals reduces to the type test and base.Equals, and serialization
    /// is inherited.
    /// </summary>
    public class RegisterVideoFinalStatisticsRequest : BaseRequest {

        public static bool operator == (RegisterVideoFinalStatisticsRequest lhs, RegisterVideoFinalStatisticsRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (RegisterVideoFinalStatisticsRequest lhs, RegisterVideoFinalStatisticsRequest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as RegisterVideoFinalStatisticsRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            RegisterVideoFinalStatisticsRequest to = (RegisterVideoFinalStatisticsRequest) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// Response with no fields; equality is the type test plus base.Equals.
    /// </summary>
    public class RegisterVideoFinalStatisticsResponse : BaseResponse {

        public static bool operator == (RegisterVideoFinalStatisticsResponse lhs, RegisterVideoFinalStatisticsResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (RegisterVideoFinalStatisticsResponse lhs, RegisterVideoFinalStatisticsResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as RegisterVideoFinalStatisticsResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            RegisterVideoFinalStatisticsResponse to = (RegisterVideoFinalStatisticsResponse) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// Request with no fields; equality is the type test plus base.Equals.
    /// </summary>
    public class UnRegisterVideoFinalStatisticsRequest : BaseRequest {

        public static bool operator == (UnRegisterVideoFinalStatisticsRequest lhs, UnRegisterVideoFinalStatisticsRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (UnRegisterVideoFinalStatisticsRequest lhs, UnRegisterVideoFinalStatisticsRequest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as UnRegisterVideoFinalStatisticsRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            UnRegisterVideoFinalStatisticsRequest to = (UnRegisterVideoFinalStatisticsRequest) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// Response with no fields; equality is the type test plus base.Equals.
    /// </summary>
    public class UnRegisterVideoFinalStatisticsResponse : BaseResponse {

        public static bool operator == (UnRegisterVideoFinalStatisticsResponse lhs, UnRegisterVideoFinalStatisticsResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (UnRegisterVideoFinalStatisticsResponse lhs, UnRegisterVideoFinalStatisticsResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as UnRegisterVideoFinalStatisticsResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            UnRegisterVideoFinalStatisticsResponse to = (UnRegisterVideoFinalStatisticsResponse) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// Derives from XMLObject directly rather than from BaseRequest, so it has none of the members
    /// BaseRequest adds; it carries a numeric clientId and a string requestId.
    /// </summary>
    public class VideoSignalingResquest : XMLObject {

        public int clientId;
        public string requestId;

        public static bool operator == (VideoSignalingResquest lhs, VideoSignalingResquest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoSignalingResquest lhs, VideoSignalingResquest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoSignalingResquest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoSignalingResquest to = (VideoSignalingResquest) obj;

            if (clientId != to.clientId)
                return false;

            if (requestId != to.requestId)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // clientId is written as decimal text with Convert.ToString and read back with
            // GetElementAsInt; for example 42 is written as the text 42.
            xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            xmlWriter.WriteElementString("requestId", requestId);
        }
        
        public override void DeserializeProperties(string sXML) {
            clientId = GetElementAsInt(sXML, "clientId");
            requestId = GetElement(sXML, "requestId");
        }
    }

    /// <summary>
    /// Response holding the txCodecs and rxCodecs arrays of VideoMediaConnection, each entry
    /// written as a separate repeated element.
    /// </summary>
    public class VideoSignalingResponse : BaseResponse {

        /// <summary>
        /// Stays null until it is set or until DeserializeProperties finds at least one non-empty
        /// txCodecs element.
        /// </summary>
        public VideoMediaConnection[] txCodecs;
        public VideoMediaConnection[] rxCodecs;

        public static bool operator == (VideoSignalingResponse lhs, VideoSignalingResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoSignalingResponse lhs, VideoSignalingResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoSignalingResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoSignalingResponse to = (VideoSignalingResponse) obj;

            // A null array and a non-null one are unequal and two nulls are equal; two non-null
            // arrays must match in length and then element by element in order.
            if (txCodecs == null && to.txCodecs != null || txCodecs != null && to.txCodecs == null)
                return false;
                
            if (txCodecs != null && to.txCodecs != null) {
                if (txCodecs.Length != to.txCodecs.Length)
                    return false;
                for (int i = 0; i < txCodecs.Length; i++) {
                    // Elements compare with !=, which uses VideoMediaConnection's operator if it
                    // declares one and reference identity otherwise.
                    if (txCodecs[i] != to.txCodecs[i])
                        return false;
                }
            }

            if (rxCodecs == null && to.rxCodecs != null || rxCodecs != null && to.rxCodecs == null)
                return false;
                
            if (rxCodecs != null && to.rxCodecs != null) {
                if (rxCodecs.Length != to.rxCodecs.Length)
                    return false;
                for (int i = 0; i < rxCodecs.Length; i++) {
                    if (rxCodecs[i] != to.rxCodecs[i])
                        return false;
                }
            }

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Each non-null entry becomes its own txCodecs element, so an array {a, null, b} writes
        /// two elements and reads back as a two-entry array; null entries do not survive a round
        /// trip, and a null or empty array writes nothing.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            if (txCodecs != null) {
                foreach (VideoMediaConnection m in txCodecs) {
                    if (m != null) {
                        xmlWriter.WriteStartElement(null, "txCodecs", null);
                        m.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if (rxCodecs != null) {
                foreach (VideoMediaConnection m in rxCodecs) {
                    if (m != null) {
                        xmlWriter.WriteStartElement(null, "rxCodecs", null);
                        m.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }
        
        /// <summary>
        /// Each array is rebuilt by scanning repeated elements of one name: pos starts at 0 and is
        /// passed by ref, so each call continues from where the previous one stopped until an empty
        /// result ends the loop.
        /// </summary>
        public override void DeserializeProperties(string sXML) {

            int pos;
            string s;
            // One ArrayList serves both arrays; the Clear before each scan keeps txCodecs entries
            // out of rxCodecs.
            ArrayList list = new ArrayList();

            pos = 0;
            list.Clear();
            s = GetElement(sXML, "txCodecs", ref pos);
            // Any occurrence that reads back empty ends the scan, so the entries after it are not
            // read.
            while (s != "") {
                VideoMediaConnection t = new VideoMediaConnection();
                t.DeserializeProperties(s);
                list.Add(t);
                s = GetElement(sXML, "txCodecs", ref pos);
            }
            // With no occurrences the array is left as it was, null on a fresh instance, rather
            // than set to an empty array. So an empty txCodecs array is written as nothing, reads
            // back as null, and compares unequal to the original under Equals, which treats null
            // and empty as different.
            if (list.Count > 0) {
                txCodecs = new VideoMediaConnection[list.Count];
                for (int i = 0; i < list.Count; i++) {
                    txCodecs[i] = (VideoMediaConnection) list[i];
                }
            }

            // pos is reset so the rxCodecs scan starts from the beginning of sXML, independent of
            // where the txCodecs scan stopped.
            pos = 0;
            list.Clear();
            s = GetElement(sXML, "rxCodecs", ref pos);
            while (s != "") {
                VideoMediaConnection r = new VideoMediaConnection();
                r.DeserializeProperties(s);
                list.Add(r);
                s = GetElement(sXML, "rxCodecs", ref pos);
            }
            if (list.Count > 0) {
                rxCodecs = new VideoMediaConnection[list.Count];
                for (int i = 0; i < list.Count; i++) {
                    rxCodecs[i] = (VideoMediaConnection) list[i];
                }
            }
        }
    }
    
    /// <summary>
    /// Request with no fields; Equals is the type test plus base.Equals.
    /// </summary>
    public class GetVideoCameraInfoRequest : BaseRequest {

        public static bool operator == (GetVideoCameraInfoRequest lhs, GetVideoCameraInfoRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (GetVideoCameraInfoRequest lhs, GetVideoCameraInfoRequest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as GetVideoCameraInfoRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetVideoCameraInfoRequest to = (GetVideoCameraInfoRequest) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// Response with the selectedCamera name and the cameraList names, the list written as one
    /// repeated cameraList element per entry.
    /// </summary>
    public class GetVideoCameraInfoResponse : BaseResponse {

        public string selectedCamera;
        public string[] cameraList;

        public static bool operator == (GetVideoCameraInfoResponse lhs, GetVideoCameraInfoResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (GetVideoCameraInfoResponse lhs, GetVideoCameraInfoResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as GetVideoCameraInfoResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetVideoCameraInfoResponse to = (GetVideoCameraInfoResponse) obj;

            if (selectedCamera != to.selectedCamera)
                return false;

            // Same array equality as VideoSignalingResponse, but the elements are strings, so they
            // compare by value.
            if (cameraList == null && to.cameraList != null || cameraList != null && to.cameraList == null)
                return false;
                
            if (cameraList != null && to.cameraList != null) {
                if (cameraList.Length != to.cameraList.Length)
                    return false;
                for (int i = 0; i < cameraList.Length; i++) {
                    if (cameraList[i] != to.cameraList[i])
                        return false;
                }
            }

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Every entry is written, null ones included, unlike the codec arrays, which skip nulls; a
        /// null cameraList writes no elements.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            xmlWriter.WriteElementString("selectedCamera", selectedCamera);
            if (cameraList != null) {
                foreach (string m in cameraList) {
                    xmlWriter.WriteElementString("cameraList", m);
                }
            }
        }
        
        public override void DeserializeProperties(string sXML) {

            int pos;
            string s;
            ArrayList list = new ArrayList();

            selectedCamera = GetElement(sXML, "selectedCamera");

            pos = 0;
            list.Clear();
            // Same repeated-element scan as the codec arrays: pos starts at 0, and an entry that
            // reads back empty stops the loop and drops every entry after it.
            s = GetElement(sXML, "cameraList", ref pos);
            while (s != "") {
                string t = s;
                list.Add(t);
                s = GetElement(sXML, "cameraList", ref pos);
            }
            // With no entries, cameraList is left as it was rather than set to an empty array, so
            // an empty list read back becomes null on a fresh instance.
            if (list.Count > 0) {
                cameraList = new string[list.Count];
                for (int i = 0; i < list.Count; i++) {
                    cameraList[i] = (string) list[i];
                }
            }
        }
    }
    
    /// <summary>
    /// Request naming one camera, written and read as a single camera element.
    /// </summary>
    public class SetSelectedCameraRequest : BaseRequest {

        public string camera;

        public static bool operator == (SetSelectedCameraRequest lhs, SetSelectedCameraRequest rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (SetSelectedCameraRequest lhs, SetSelectedCameraRequest rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as SetSelectedCameraRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetSelectedCameraRequest to = (SetSelectedCameraRequest) obj;

            if (camera != to.camera)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            xmlWriter.WriteElementString("camera", camera);
        }
        
        public override void DeserializeProperties(string sXML) {

            camera = GetElement(sXML, "camera");
        }
    }
    
    /// <summary>
    /// Response with no fields; equality is the type test plus base.Equals.
    /// </summary>
    public class SetSelectedCameraResponse : BaseResponse {

        public static bool operator == (SetSelectedCameraResponse lhs, SetSelectedCameraResponse rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (SetSelectedCameraResponse lhs, SetSelectedCameraResponse rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as SetSelectedCameraResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetSelectedCameraResponse to = (SetSelectedCameraResponse) obj;

            

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// Event message carrying a client's numeric id, its name and a videoSystemActive flag; it
    /// derives from BaseMessage rather than from BaseRequest or BaseResponse.
    /// </summary>
    public class UIControlEvent : BaseMessage {

        public int clientId;
        public string clientName;
        public bool videoSystemActive;

        public static bool operator == (UIControlEvent lhs, UIControlEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (UIControlEvent lhs, UIControlEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as UIControlEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            UIControlEvent to = (UIControlEvent) obj;

            if (clientId != to.clientId)
                return false;

            if (clientName != to.clientName)
                return false;

            if (videoSystemActive != to.videoSystemActive)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// The integer goes out through Convert.ToString and comes in through GetElementAsInt; the
        /// boolean uses WriteBoolElement and GetElementAsBool.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            xmlWriter.WriteElementString("clientName", clientName);
            WriteBoolElement(xmlWriter, "videoSystemActive", videoSystemActive);
        }
        
        public override void DeserializeProperties(string sXML) {

            clientId = GetElementAsInt(sXML, "clientId");
            clientName = GetElement(sXML, "clientName");
            videoSystemActive = GetElementAsBool(sXML, "videoSystemActive");
        }
    }

    /// <summary>
    /// Event carrying a SignalingStates value and a reason text.
    /// </summary>
    public class SignalingEntityStateEvent : BaseMessage {

        public SignalingStates.TYPE sigState;
        public string reason;

        public static bool operator == (SignalingEntityStateEvent lhs, SignalingEntityStateEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (SignalingEntityStateEvent lhs, SignalingEntityStateEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as SignalingEntityStateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SignalingEntityStateEvent to = (SignalingEntityStateEvent) obj;

            if (sigState != to.sigState)
                return false;

            if (reason != to.reason)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // sigState is written as its name and parsed back through GetTypeFromName, so both
            // SignalingStates mappings must agree for the value to round-trip.
            xmlWriter.WriteElementString("sigState", SignalingStates.GetNameFromType(sigState));
            xmlWriter.WriteElementString("reason", reason);
        }
        
        public override void DeserializeProperties(string sXML) {
            sigState = SignalingStates.GetTypeFromName(GetElement(sXML, "sigState"));
            reason = GetElement(sXML, "reason");
        }
    }
    
    /// <summary>
    /// Event with an eventType, a reason, a connectionId, the txState and rxState values with their
    /// MediaInformation objects, and the callTerminated flag.
    /// </summary>
    public class VideoCallStateEvent : BaseMessage {

        public string eventType;
        public string reason;
        public int connectionId;
        public VideoCallState.TYPE txState;
        /// <summary>
        /// Stays null until it is set or until DeserializeProperties finds a non-empty txMedia
        /// element.
        /// </summary>
        public MediaInformation txMedia;
        public VideoCallState.TYPE rxState;
        public MediaInformation rxMedia;
        public bool callTerminated;

        public static bool operator == (VideoCallStateEvent lhs, VideoCallStateEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoCallStateEvent lhs, VideoCallStateEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoCallStateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoCallStateEvent to = (VideoCallStateEvent) obj;

            if (eventType != to.eventType)
                return false;

            if (reason != to.reason)
                return false;

            if (connectionId != to.connectionId)
                return false;

            if (txState != to.txState)
                return false;

            // MediaInformation fields compare with !=, which uses that type's operator if it
            // declares one and reference identity otherwise.
            if (txMedia != to.txMedia)
                return false;

            if (rxState != to.rxState)
                return false;

            if (rxMedia != to.rxMedia)
                return false;

            if (callTerminated != to.callTerminated)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes elements in field order. txMedia and rxMedia must be non-null because their
        /// SerializeProperties is called without a check, while the enum states are written as
        /// names.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            xmlWriter.WriteElementString("eventType", eventType);
            xmlWriter.WriteElementString("reason", reason);
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("txState", VideoCallState.GetNameFromType(txState));
            xmlWriter.WriteStartElement(null, "txMedia", null);
            txMedia.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteElementString("rxState", VideoCallState.GetNameFromType(rxState));
            xmlWriter.WriteStartElement(null, "rxMedia", null);
            rxMedia.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            WriteBoolElement(xmlWriter, "callTerminated", callTerminated);
        }
        
        /// <summary>
        /// Reading mirrors writing: a media wrapper that yields empty text leaves that field
        /// unchanged, so on a fresh instance it stays null and must be set before this object is
        /// serialized again.
        /// </summary>
        public override void DeserializeProperties(string sXML) {
            eventType = GetElement(sXML, "eventType");
            reason = GetElement(sXML, "reason");
            connectionId = GetElementAsInt(sXML, "connectionId");
            txState = VideoCallState.GetTypeFromName(GetElement(sXML, "txState"));
            string s1 = GetElement(sXML, "txMedia");
            if (s1 != "") {
                txMedia = new MediaInformation();
                txMedia.DeserializeProperties(s1);
            }
            rxState = VideoCallState.GetTypeFromName(GetElement(sXML, "rxState"));
            string s2 = GetElement(sXML, "rxMedia");
            if (s2 != "") {
                rxMedia = new MediaInformation();
                rxMedia.DeserializeProperties(s2);
            }
            callTerminated = GetElementAsBool(sXML, "callTerminated");
        }
    }

    /// <summary>
    /// Event carrying a VideoSystemState value and a reason, with the state sent by name.
    /// </summary>
    public class VideoSystemStateEvent : BaseMessage {

        public VideoSystemState.TYPE systemState;
        public string reason;

        public static bool operator == (VideoSystemStateEvent lhs, VideoSystemStateEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoSystemStateEvent lhs, VideoSystemStateEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoSystemStateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoSystemStateEvent to = (VideoSystemStateEvent) obj;

            if (systemState != to.systemState)
                return false;

            if (reason != to.reason)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            xmlWriter.WriteElementString("systemState", VideoSystemState.GetNameFromType(systemState));
            xmlWriter.WriteElementString("reason", reason);
        }
        
        public override void DeserializeProperties(string sXML) {
            // The state is read through VideoSystemState.GetTypeFromName, which must invert
            // GetNameFromType for systemState to round-trip.
            systemState = VideoSystemState.GetTypeFromName(GetElement(sXML, "systemState"));
            reason = GetElement(sXML, "reason");
        }
    }
    
    /// <summary>
    /// Event whose only field, reason, is a VideoRefreshEventType value rather than text; it is
    /// sent as the name GetNameFromType returns.
    /// </summary>
    public class VideoRefreshEvent : BaseMessage {

        public VideoRefreshEventType.TYPE reason;

        public static bool operator == (VideoRefreshEvent lhs, VideoRefreshEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoRefreshEvent lhs, VideoRefreshEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoRefreshEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoRefreshEvent to = (VideoRefreshEvent) obj;

            if (reason != to.reason)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            xmlWriter.WriteElementString("reason", VideoRefreshEventType.GetNameFromType(reason));
        }
        
        public override void DeserializeProperties(string sXML) {

            // The reason text is mapped back to the enum through GetTypeFromName.
            reason = VideoRefreshEventType.GetTypeFromName(GetElement(sXML, "reason"));
        }
    }

    /// <summary>
    /// Event naming a camera and an eventType, both plain strings written and read by element name.
    /// </summary>
    public class VideoCameraStateEvent : BaseMessage {

        public string camera;
        public string eventType;

        public static bool operator == (VideoCameraStateEvent lhs, VideoCameraStateEvent rhs) {
            if (((object) lhs == null) && ((object) rhs == null))
                return true;
            if (((object) lhs == null) || ((object) rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (VideoCameraStateEvent lhs, VideoCameraStateEvent rhs) {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj) {
            if (obj as VideoCameraStateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoCameraStateEvent to = (VideoCameraStateEvent) obj;

            if (camera != to.camera)
                return false;

            if (eventType != to.eventType)
                return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter) {

            xmlWriter.WriteElementString("camera", camera);
            xmlWriter.WriteElementString("eventType", eventType);
        }
        
        public override void DeserializeProperties(string sXML) {

            camera = GetElement(sXML, "camera");
            eventType = GetElement(sXML, "eventType");
        }
    }
}

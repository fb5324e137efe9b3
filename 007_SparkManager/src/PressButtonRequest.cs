/*
 * Request message carrying an ordered list of buttons, each written as its own repeated "button"
 * element. Deserialization scans those elements one after another into an ArrayList and then
 * copies them into a typed array. Equals compares the arrays element by element, so order and
 * length both count.
 */
using System.Xml;

namespace SparkManager
{
    using System;
    using System.Collections;

    public class PressButtonRequest : BaseRequest
    {
        /// <summary>
        /// Null means no buttons were given; deserialization never assigns an empty array, since
        /// the array is built only when at least one element was read.
        /// </summary>
        public Button.TYPE[] button;

        public static bool operator ==(PressButtonRequest lhs, PressButtonRequest rhs)
        {
            if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
            {
                return true;
            }

            if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(PressButtonRequest lhs, PressButtonRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as PressButtonRequest) return false;
            if (!base.Equals(obj)) return false;
            PressButtonRequest other = (PressButtonRequest)obj;
            // A null array and a non-null one differ, while two nulls are equal and skip the loop;
            // e.g. [UP, DOWN] against [DOWN, UP] fails at index 0.
            if ((this.button == null && other.button != null) || (this.button != null && other.button == null)) { return false; }
            if (this.button != null && other.button != null)
            {
                if (this.button.Length != other.button.Length) { return false; }
                for (int i = 0; i < this.button.Length; i++)
                {
                    if (this.button[i] != other.button[i]) { return false; }
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (this.button != null)
            {
                // Each entry becomes a separate element in array order; UNDEFINED entries are
                // written with empty text.
                foreach (Button.TYPE e in this.button)
                {
                    xmlWriter.WriteElementString("button", Button.GetNameFromType(e));
                }
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            int i;
            string sData;
            ArrayList list = new ArrayList();
            Button.TYPE newElement = Button.TYPE.UNDEFINED;

            i = 0;
            list.Clear();
            // i starts at 0 and is passed by reference to every call, so all calls share one
            // position value; the loop stops at the first "" result, and later elements are not
            // read.
            sData = GetElement(sXML, "button", ref i);
            while (sData != "")
            {
                // Unknown names are kept as UNDEFINED entries rather than dropped, so the list
                // length equals the number of non-empty results read.
                newElement = Button.GetTypeFromName(sData);
                list.Add(newElement);
                sData = GetElement(sXML, "button", ref i);
            }
            // With nothing read, button is not assigned and keeps its previous value, null on a
            // fresh instance.
            if (list.Count > 0)
            {
                this.button = new Button.TYPE[list.Count];
                for (int j = 0; j < list.Count; j++)
                {
                    // The ArrayList holds boxed values, so each entry is cast back to Button.TYPE
                    // as it is copied.
                    this.button[j] = (Button.TYPE)list[j];
                }
            }
        }
    }
}

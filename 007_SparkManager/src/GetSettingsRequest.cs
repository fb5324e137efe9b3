/*
 * Request that names settings as an array of strings, with element-wise equality and XML read and
 * write. Each string is written as its own top-level data element, and reading scans those
 * elements in order back into a new array.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class GetSettingsRequest : BaseRequest {
    
    public System.String[] data;

    public static bool operator ==(GetSettingsRequest lhs,
                                   GetSettingsRequest rhs)
    {
        // The object casts keep these null tests by reference; a typed == would recurse here.
        if (((object)lhs == null) && ((object)rhs == null))
        {
            return true;
        }
        else if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }
        else
        {        
            return lhs.Equals(rhs);
        }
    }

    public static bool operator !=(GetSettingsRequest lhs,
                                   GetSettingsRequest rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Equal only when the base fields match and the arrays are both null, or have the same length
    /// with equal strings at each index. A null array and an empty array count as different.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as GetSettingsRequest) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        GetSettingsRequest obj1 = (GetSettingsRequest) obj;
        if ((this.data == null && obj1.data != null) ||
            (this.data != null && obj1.data == null))
        {
            return false;
        }
        if ((this.data != null) && (obj1.data != null))
        {
            if (this.data.Length != obj1.data.Length)
            {
                return false;
            }
            for (int i = 0; i < this.data.Length; i++)
            {
                if (this.data[i] != obj1.data[i])
                {
                    return false;
                }
            }
        }
        return true;
    }
    
    /// <summary>
    /// Hashes only what the base computes; the data array has no effect on it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (data != null)
        {
            // Each entry becomes one data element in array order. For example, two names write two
            // sibling data elements.
            foreach (string item in data)
            {
                xmlWriter.WriteElementString("data", item);
            }
        }

    }
    
    /// <summary>
    /// GetElement is called with lastPosition by ref, so each call picks up after the previous
    /// match. Every match is kept as a raw string.
    /// </summary>
    public override void DeserializeProperties(String sXML)
    {
        int lastPosition;
        String tempStr = "";
        System.Collections.ArrayList props = new System.Collections.ArrayList();
        lastPosition = 0;
        props.Clear();
        tempStr = GetElement(sXML, "data", ref lastPosition);
        // The loop ends at the first empty-string result from GetElement, whatever its cause, and
        // any later data elements are not read.
        while (tempStr != "")
        {
            String strValue = tempStr;
            props.Add(strValue);
            tempStr = GetElement(sXML, "data", ref lastPosition);

        }

        // data is replaced only when at least one element was found; otherwise it keeps its prior
        // value.
        if (props.Count > 0)
        {
            data = new System.String[props.Count];
            for (int j = 0; j < props.Count; j++)
            {
                data[j] = (System.String)props[j];
            }


        }
    }

}
}

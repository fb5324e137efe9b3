/*
 * Response that carries a list of FailureInformation entries, with element-wise equality and XML
 * read and write. Each non-null entry is written inside its own failureInfo element, and reading
 * scans those elements in order and rebuilds each entry from its fragment. An empty or null list
 * produces no elements at all.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class SetSettingsResponse : BaseResponse {

    public SparkManager.FailureInformation[] failureInfo;

    public static bool operator ==(SetSettingsResponse lhs,
                                   SetSettingsResponse rhs)
    {
        // The object casts keep these null tests by reference so this operator does not call
        // itself.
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

    public static bool operator !=(SetSettingsResponse lhs,
                                   SetSettingsResponse rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// The two are equal only when the base fields match and both arrays are null, or both have the
    /// same length with each pair passing FailureInformation's != operator. A null array and an
    /// empty array are unequal, and order matters.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as SetSettingsResponse) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        SetSettingsResponse obj1 = (SetSettingsResponse) obj;
        if ((this.failureInfo == null && obj1.failureInfo != null) ||
            (this.failureInfo != null && obj1.failureInfo == null))
        {
            return false;
        }
        if ((this.failureInfo != null) && (obj1.failureInfo != null))
        {
            if (this.failureInfo.Length != obj1.failureInfo.Length)
            {
                return false;
            }
            for (int i = 0; i < this.failureInfo.Length; i++)
            {
                if (this.failureInfo[i] != obj1.failureInfo[i])
                {
                    return false;
                }
            }
        }
        return true;
    }
    
    /// <summary>
    /// The base hash alone is returned; failureInfo never contributes to it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (failureInfo != null)
        {
            foreach (FailureInformation item in failureInfo)
            {
                // Null entries produce no element, so writing [f, null, g] gives two failureInfo
                // elements, and reading that back gives an array of length 2.
                if (item != null)
                {
                    xmlWriter.WriteStartElement(null, "failureInfo", null);
                    item.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }

    }
    
    /// <summary>
    /// lastPosition goes in by ref, so each GetElement call continues after the last match, and the
    /// first empty-string result stops the loop. A typed array is built only when at least one
    /// entry was found.
    /// </summary>
    public override void DeserializeProperties(String sXML)
    {
        int lastPosition;
        String tempStr = "";
        System.Collections.ArrayList props = new System.Collections.ArrayList();
        lastPosition = 0;
        props.Clear();
        tempStr = GetElement(sXML, "failureInfo", ref lastPosition);
        while (tempStr != "")
        {
            FailureInformation swFail = new FailureInformation();
            swFail.DeserializeProperties(tempStr);
            props.Add(swFail);
            tempStr = GetElement(sXML, "failureInfo", ref lastPosition);
        }
        // If no failureInfo element is found, the field keeps its prior value, which is null on a
        // fresh object rather than an empty array.
        if (props.Count > 0)
        {
            failureInfo = new FailureInformation[props.Count];
            for (int j = 0; j < props.Count; j++)
            {
                failureInfo[j] = (FailureInformation)props[j];
            }

        }
    }

}
}

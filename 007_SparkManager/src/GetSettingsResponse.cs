/*
 * Response that pairs a list of Parameter values under data with a list of FailureInformation
 * entries under failureInfo, with element-wise equality and XML read and write. Every item is
 * written inside its own wrapper element and delegates its inner content to its own
 * SerializeProperties. Reading scans each wrapper name in turn and rebuilds each item from its
 * fragment. The two lists are processed one after the other, and one scratch ArrayList is reused
 * between them.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class GetSettingsResponse : BaseResponse {
    
    public SparkManager.Parameter[] data;
    
    public SparkManager.FailureInformation[] failureInfo;

    public static bool operator ==(GetSettingsResponse lhs,
                                   GetSettingsResponse rhs)
    {
        // The object casts ensure reference null tests, so this operator does not call itself.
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

    public static bool operator !=(GetSettingsResponse lhs,
                                   GetSettingsResponse rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Each array is equal only when both are null, or both have equal length and every element
    /// pair passes that element type's != operator. A null array and an empty array are unequal.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as GetSettingsResponse) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        GetSettingsResponse obj1 = (GetSettingsResponse) obj;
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
    /// The base hash alone is returned; neither list contributes to it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }



    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (data != null)
        {
            foreach (Parameter item in data)
            {
                // Null items produce no element, so the written count can be smaller than
                // data.Length. For example, three entries with one null write two.
                if (item != null)
                {
                    // The item writes its properties inside this data element, and WriteEndElement
                    // closes it before the next item.
                    xmlWriter.WriteStartElement(null, "data", null);
                    item.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }
        if (failureInfo != null)
        {
            foreach (FailureInformation item in failureInfo)
            {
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
    /// Uses the same scan pattern for both lists. lastPosition is passed by ref so each GetElement
    /// call continues after the last match, and the first empty-string result ends the loop.
    /// Matches are copied into a typed array only if there was at least one.
    /// </summary>
    public override void DeserializeProperties(String sXML)
    {
        int lastPosition;
        String tempStr = "";
        System.Collections.ArrayList props = new System.Collections.ArrayList();
        lastPosition = 0;
        props.Clear();
        tempStr = GetElement(sXML, "data", ref lastPosition);
        while (tempStr != "")
        {
            Parameter swPar = new Parameter();
            swPar.DeserializeProperties(tempStr);
            props.Add(swPar);
            tempStr = GetElement(sXML, "data", ref lastPosition);
        }
        // With no data elements, data keeps its previous value, which is null on a fresh object.
        if (props.Count > 0)
        {
            data = new Parameter[props.Count];
            for (int j = 0; j < props.Count; j++)
            {
                data[j] = (Parameter)props[j];
            }

        }
        // The position must return to 0 because failureInfo elements are searched from the
        // beginning of sXML. props must be emptied, or the leftover Parameter objects would be
        // counted and would make the FailureInformation cast throw.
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
        // With no failureInfo elements, failureInfo is left as it was.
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

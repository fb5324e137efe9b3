/*
 * Request that carries a list of Parameter values to apply, with element-wise equality and XML
 * read and write. Each non-null Parameter is written inside its own data element, and reading
 * scans those elements in order, building each Parameter from its fragment before collecting them
 * into a new array.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class SetSettingsRequest : BaseRequest {
    
    public SparkManager.Parameter[] data;

    public static bool operator ==(SetSettingsRequest lhs,
                                   SetSettingsRequest rhs)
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

    public static bool operator !=(SetSettingsRequest lhs,
                                   SetSettingsRequest rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Equal only when the base fields match and both arrays are null, or both have the same length
    /// with each element pair passing Parameter's != operator. A null array and an empty array
    /// differ.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as SetSettingsRequest) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        SetSettingsRequest obj1 = (SetSettingsRequest) obj;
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
    /// Hashes only what the base computes; the data array does not contribute.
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
                // Null entries are dropped, so the XML can hold fewer data elements than
                // data.Length. For example, [p, null] writes one.
                if (item != null)
                {
                    xmlWriter.WriteStartElement(null, "data", null);
                    item.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }

    }
    
    /// <summary>
    /// lastPosition is passed by ref so each GetElement call resumes after the previous match. The
    /// first empty-string result ends the scan. The array is built only when at least one Parameter
    /// was read; otherwise data keeps its previous value, which is null on a fresh object.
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
        if (props.Count > 0)
        {
            data = new Parameter[props.Count];
            for (int j = 0; j < props.Count; j++)
            {
                data[j] = (Parameter)props[j];
            }

        }
    }

}
}

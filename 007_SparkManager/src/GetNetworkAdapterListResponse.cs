/*
 * Response that lists network adapter names as strings, with element-wise equality and XML read
 * and write. The names are nested as adapter children inside a single adapters wrapper. Reading
 * first extracts that wrapper and then scans the adapter elements inside it in order.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class GetNetworkAdapterListResponse : BaseResponse {
    
    public System.String[] adapters;

    public static bool operator ==(GetNetworkAdapterListResponse lhs,
                                   GetNetworkAdapterListResponse rhs)
    {
        // The object casts force reference null tests so this operator does not re-enter itself.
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

    public static bool operator !=(GetNetworkAdapterListResponse lhs,
                                   GetNetworkAdapterListResponse rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Strings are compared by value in array order. A null array differs from an empty one, and
    /// ["a","b"] differs from ["b","a"].
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as GetNetworkAdapterListResponse) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        GetNetworkAdapterListResponse obj1 = (GetNetworkAdapterListResponse) obj;
        if ((this.adapters == null && obj1.adapters != null) ||
            (this.adapters != null && obj1.adapters == null))
        {
            return false;
        }
        if ((this.adapters != null) && (obj1.adapters != null))
        {
            if (this.adapters.Length != obj1.adapters.Length)
            {
                return false;
            }
            for (int i = 0; i < this.adapters.Length; i++)
            {
                if (this.adapters[i] != obj1.adapters[i])
                {
                    return false;
                }
            }
        }
        return true;
    }
    
    /// <summary>
    /// Only the base hash is used; the adapter names never feed into it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (adapters != null)
        {
            // The wrapper is written even for a zero-length array, which gives an adapters element
            // with no children. Reading that back finds no adapter element, so the field stays
            // null on a fresh object.
            xmlWriter.WriteStartElement(null, "adapters", null);
            foreach (string item in adapters)
            {
                xmlWriter.WriteElementString("adapter", item);
            }
            xmlWriter.WriteEndElement();
        }
    }
    
    public override void DeserializeProperties(String sXML)
    {
        int lastPosition;
        String tempStr = "";
        System.Collections.ArrayList props = new System.Collections.ArrayList();
        lastPosition = 0;
        props.Clear();
        
        // The inner scan runs over the wrapper's content only, so lastPosition is an offset into
        // adaptersElement, not into sXML.
        String adaptersElement = GetElement(sXML, "adapters");
        tempStr = GetElement(adaptersElement, "adapter", ref lastPosition);
        // The scan stops at the first empty-string result from GetElement.
        while (tempStr != "")
        {
            String strValue = tempStr;
            props.Add(strValue);
            tempStr = GetElement(adaptersElement, "adapter", ref lastPosition);

        }

        // The typed array is filled only if something was found; otherwise adapters keeps its
        // previous value.
        if (props.Count > 0)
        {
            adapters = new System.String[props.Count];
            for (int j = 0; j < props.Count; j++)
            {
                adapters[j] = (System.String)props[j];
            }


        }
    }

}
}

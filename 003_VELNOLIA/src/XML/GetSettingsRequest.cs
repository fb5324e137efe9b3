// The VELNOLIA.XML GetSettingsRequest, after the SparkManager class of the same name (007 GetSettingsRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
/// <summary>
/// Lists requested settings as repeated data elements, one per array entry in order. A null array
/// writes nothing.
/// </summary>
public class GetSettingsRequest : BaseRequest {
    
    public System.String[] data;


    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (data != null)
        {
            foreach (string item in data)
            {
                xmlWriter.WriteElementString("data", item);
            }
        }

    }
    
    public override void DeserializeProperties(String sXML)
    {
        int lastPosition;
        String tempStr = "";
        System.Collections.ArrayList props = new System.Collections.ArrayList();
        lastPosition = 0;
        props.Clear();
        // Each call advances lastPosition, so the loop walks the data elements in document order
        // and stops at the first empty result.
        tempStr = GetElement(sXML, "data", ref lastPosition);
        while (tempStr != "")
        {
            String strValue = tempStr;
            props.Add(strValue);
            tempStr = GetElement(sXML, "data", ref lastPosition);

        }

        // If none are found, data is left as it was rather than being set to an empty array.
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

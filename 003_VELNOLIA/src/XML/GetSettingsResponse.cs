// The VELNOLIA.XML GetSettingsResponse, after the SparkManager class of the same name (007 GetSettingsResponse.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
/// <summary>
/// Holds two repeated lists, data and failureInfo, each written as one wrapper element per entry.
/// Null entries are skipped, so the array read back can be shorter than the one written.
/// </summary>
public class GetSettingsResponse : BaseResponse {
    
    public Parameter[] data;
    
    public FailureInformation[] failureInfo;




    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (data != null)
        {
            foreach (Parameter item in data)
            {
                if (item != null)
                {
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
            // Each data element's inner XML is parsed by a new Parameter. The typed array is built
            // only after the scan, once the count is known.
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
        // Both resets are needed. Without them the failureInfo scan would start after the last
        // data element, and the copy loop would find Parameter objects that cannot be cast to
        // FailureInformation.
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
        // Neither array is reassigned when no entries are found, so a reused object keeps its
        // earlier values.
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

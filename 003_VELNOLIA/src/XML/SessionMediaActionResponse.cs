// The VELNOLIA.XML SessionMediaActionResponse, after the SparkManager class of the same name (007 SessionMediaActionResponse.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
    public class SessionMediaActionResponse : BaseResponse
    {
        
    }
}

// The VELNOLIA.XML SetLoggerComponentSettingsResponse, after the SparkManager class of the same name (007 SetLoggerComponentSettingsResponse.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
    public class SetLoggerComponentSettingsResponse : BaseResponse
    {
        #region Operators

        #endregion

    }
}

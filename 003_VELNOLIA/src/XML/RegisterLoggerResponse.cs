// The VELNOLIA.XML RegisterLoggerResponse, after the SparkManager class of the same name (007 RegisterLoggerResponse.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
    public class RegisterLoggerResponse : BaseResponse
    {
        #region Operators

        #endregion

    }
}

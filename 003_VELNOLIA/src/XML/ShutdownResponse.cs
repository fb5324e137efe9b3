namespace VELNOLIA.XML
{
    /// <summary>
    /// The signalling service's answer to a ShutdownRequest (statusCode 0: the service shuts down).
    /// </summary>
    public class ShutdownResponse : BaseResponse
    {
    }
}

// Stand-in for the media engine's COM library MCSYSLib: releasing its objects.
// The Tx/RxVideoStream finalizers (namespace VELNOLIA.Core) release the engine's stream objects with
// Marshal.ReleaseComObject. The stand-in's objects are plain managed objects, which the runtime's
// Marshal refuses (ArgumentException on the finalizer thread ends the process). This Marshal, found
// first from VELNOLIA.Core, hands COM objects on to the runtime and releases nothing else.
namespace VELNOLIA.Core
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}

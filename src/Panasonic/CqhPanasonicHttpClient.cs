using System.Runtime.InteropServices;


namespace Panasonic
{
    /// <summary>
    /// Wrapper for the http client of the Ip camera
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 576)]
    internal unsafe struct CqhPanasonicHttpClient
    {
        public enum PanasonicDeliveryMethod
        {
            /// <summary>
            /// The explicit values are meant to match fixed numbers outside managed code, so keep
            /// them unchanged.
            /// </summary>
            eUnicast = 0, 
            eMulticast = 1
        }
    }
}

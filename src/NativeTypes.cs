using System.Runtime.InteropServices;

// The native types that Module1 works on. A native class is a block of native memory whose fields
// Module1 reads by byte offset, so a type carries a Size only where the code allocates it or reads
// past its start. Native enums carry no members: the code casts the result numbers, as C++/CLI does.

/// <summary>
/// The recorder's hardware base class. It holds the device description at 288 and the version at
/// 544.
/// </summary>
internal struct CqhHardware
{
    internal struct Message { }

    internal enum EventHandlerPriorities { }
}

internal struct CqhCamera { }

internal struct CqhMicrophone { }

internal struct CqhDevice { }

/// <summary>
/// The Panasonic hardware driver: the hardware base part, the debug entities at 876 and 1160, and
/// the pointer to its CqhPanasonicHttpClient in the 4-byte slot at 1208.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1212)]
internal struct CqhPanasonic { }

/// <summary>
/// One camera of the driver: the state at 652, the start tick at 656 and the last frame tick at
/// 664.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 672)]
internal struct CqhPanasonicCamera
{
    internal enum PanasonicCameraState { }
}

internal struct CqhPanasonicHttpMic { }

internal struct CqhPanasonicMpegCamera { }

internal struct CqhRtpPacketsHandler { }

internal struct CqhRTPPacket { }

internal struct IEventHandler { }

/// <summary>
/// A debug output entity of the recorder's SDK. Public, as the public constructors of
/// CqhPanasonicUdpClient take it.
/// </summary>
public struct s_DebugEntity { }

internal struct s_DebugStream { }

internal struct s_QS_DeviceAddress { }

internal struct s_QS_FPSDevice { }

internal struct s_QS_FpsRequest { }

internal struct s_QS_PictureSettings { }

internal struct s_QS_SystemTime { }

internal struct s_QS_Time { }

internal struct s_QS_WinRect { }

internal struct s_QSD_MoreInfoHWFPSRate { }

internal struct s_QSD_MoreInfoStartCamera { }

internal struct s_QSD_MoreInfoStartMicrophone { }

internal struct s_QSMEM_Buffer { }

internal struct s_QSR_DirectDisplayRequest { }

internal struct s_QSR_HWAFrame { }

internal struct s_QSR_HWVFrame { }

internal struct s_QSR_Sensitivity { }

internal struct s_QSR_VideoRequest { }

internal struct _EXCEPTION_POINTERS { }

internal struct _s__ThrowInfo { }

internal struct _SECURITY_ATTRIBUTES { }

internal enum e_QSR_RESULT { }

internal enum e_QS_DeviceType { }

internal enum e_QS_AlarmType { }

internal enum e_QS_ActivityState { }

internal enum e_QS_FrameFormat { }

internal enum e_QS_RelayAction { }

internal enum e_QSD_BlockmapType { }

internal enum e_QSD_LedMode { }

internal enum __enative_startup_state { }

/// <summary>
/// A GC-handle slot that roots a string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringRoot { }

/// <summary>
/// A GC-handle slot that roots an HttpWebResponse.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ResponseRoot { }

/// <summary>
/// A GC-handle slot that roots a Stream.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StreamRoot { }

/// <summary>
/// A GC-handle slot that roots a StreamReader.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ReaderRoot { }

/// <summary>
/// A GC-handle slot that roots a UdpClient.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct UdpClientRoot { }

/// <summary>
/// The char[256] that CopyName fills.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 256)]
internal struct NameBuffer { }

namespace CrtImplementationDetails
{
    /// <summary>
    /// The C++/CLI module's start-up object: a GC-handle slot that roots the message of the stage
    /// being run.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal struct Progress
    {
        internal enum State { }
    }

    /// <summary>
    /// A class of this module, for GetThisModuleHandle.
    /// </summary>
    internal class ThisModule { }
}

namespace std
{
    internal struct exception { }

    internal struct bad_alloc { }

    internal struct _Container_base_aux { }

    internal struct _Iterator_base_aux { }

    /// <summary>
    /// A list of device pointers, its sentinel head node at 20.
    /// </summary>
    internal struct DeviceList
    {
        internal struct ConstIterator { }

        internal struct Iterator { }
    }

    /// <summary>
    /// A list of audio frame pointers, its sentinel head node at 20.
    /// </summary>
    internal struct FrameList
    {
        internal struct ConstIterator { }

        internal struct Iterator { }
    }

    internal struct DeviceListNodes
    {
        /// <summary>
        /// A device list node: next, prev and the value, in 4-byte slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    internal struct FrameListNodes
    {
        /// <summary>
        /// A frame list node: next, prev and the value, in 4-byte slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    internal struct DeviceNodeAllocator { }

    internal struct DeviceNodePointerAllocator { }

    internal struct FrameNodeAllocator { }

    internal struct FrameNodePointerAllocator { }

    internal struct DeviceAllocator { }

    internal struct DeviceIteratorBase { }

    internal struct DeviceIteratorBaseAux { }

    internal struct FrameAllocator { }

    internal struct FrameIteratorBase { }

    internal struct FrameIteratorBaseAux { }
}

namespace Panasonic.wv_cmn
{
    /// <summary>
    /// The native callbacks interface that CqhPanasonicUdpClient hands its notifications to.
    /// </summary>
    public struct CPanasonicHandler { }
}

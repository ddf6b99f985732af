using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using Panasonic;

internal partial class Module1
{
    /// <summary>
    /// The FixedAddressValueType attribute on this and the following statics keeps each field at
    /// one address for its lifetime, so native code can hold pointers to them. moduleInitialized is
    /// tested by OnDomainUnload, and moduleUninitialized is the flag that OnDomainUnload swaps
    /// atomically so that teardown runs once.
    /// </summary>
    [FixedAddressValueType]
    internal static int moduleUninitialized;

    [FixedAddressValueType]
    internal static int moduleInitialized;

    /// <summary>
    /// Progress markers for the vtable, native, per-process and per-app-domain initialization
    /// stages; the Reset methods below set each one back to state 0.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesState;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeState;

    [FixedAddressValueType]
    internal static bool dllMainEntered;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessState;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainState;

    /// <summary>
    /// Slot capacity of the app-domain exit list; _initatexit_app_domain sets it to 32 when it
    /// allocates the list.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Begin and end of the app-domain exit list. Both hold encoded pointers from _encode_pointer,
    /// and begin equal to end means the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;

    /// <summary>
    /// GCHandle of the object that serves as the exit-list lock, stored as a raw pointer; null
    /// means the lock has not been created. GetAtExitLockHandle turns it back into a GCHandle.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* atExitLockHandle;

    /// <summary>
    /// Number of users of the exit-list lock. AddRefAtExitLock raises it and ReleaseAtExitLock
    /// frees the lock when it falls to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int atExitLockRefCount;

    /// <summary>
    /// Routines from here on are implemented in native code and take raw pointers.
    /// SuppressUnmanagedCodeSecurity skips the security stack walk on each call, and PreserveSig
    /// keeps each signature exactly as declared.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static partial void ThrowModuleLoadException(string p0, Exception p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseModuleError();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static partial void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static partial void RegisterModuleUninitializer(EventHandler p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static partial void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void terminate();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.bad_alloc* ConstructBadAlloc(std.bad_alloc* p0, std.bad_alloc* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DestroyBadAlloc(std.bad_alloc* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void* @new(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static unsafe partial void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DeleteArray(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static unsafe partial void* _encode_pointer(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void* _decode_pointer(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.bad_alloc* ConstructBadAlloc(std.bad_alloc* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void OutputDebugValueFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, ulong p5, s_DebugStream* p6, uint p7, void* p8, sbyte* p9);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* QSSYS_AllocBasic(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void* QSSYS_NewBasic(void* p0, uint p1, int p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DebugInitializeOnce(sbyte* p0, sbyte* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void TerminateDebugEntity(s_DebugEntity* p0);

    /// <summary>
    /// ConstructHardware and DestroyHardware bracket the life of a native hardware object; every
    /// other call that takes a CqhHardware pointer needs an object built by the first and not yet
    /// passed to the second.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CqhHardware* ConstructHardware(CqhHardware* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void DestroyHardware(CqhHardware* p0);

    /// <summary>
    /// Frames taken with GetVideoFrame or GetAudioFrame are handed back through the matching
    /// Release call with the same hardware object and the same number argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe s_QSR_HWVFrame* GetVideoFrame(CqhHardware* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT ReleaseVideoFrame(CqhHardware* p0, uint p1, s_QSR_HWVFrame* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe s_QSR_HWAFrame* GetAudioFrame(CqhHardware* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT ReleaseAudioFrame(CqhHardware* p0, uint p1, s_QSR_HWAFrame* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe uint GetHardwareValue(CqhHardware* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT PostHardwareMessage(CqhHardware* p0, CqhHardware.Message* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe e_QSR_RESULT SendHardwareMessage(CqhHardware* p0, CqhHardware.Message* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT StartDirectDisplay(CqhHardware* p0, uint p1, s_QSR_DirectDisplayRequest* p2, uint p3, uint p4, uint p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe e_QSR_RESULT UpdateDirectDisplay(CqhHardware* p0, uint p1, s_QSR_DirectDisplayRequest* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe e_QSR_RESULT SetLedMode(CqhHardware* p0, e_QS_DeviceType p1, uint p2, e_QSD_LedMode p3, uint p4);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT ResetDevice(CqhHardware* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe e_QSR_RESULT SetDeviceParameter(CqhHardware* p0, uint p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void NotifyOpenDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyCloseDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyCameraSettingsDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, void* p4, uint p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void NotifyMotionDetectionDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, int p4, uint p5);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifySensitivityDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void NotifyPrerecordDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifySensorDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyRelayDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void NotifyBlockmapDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, void* p4, uint p5);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyLedDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void NotifyVideoModeDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyPresetDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyPanTiltDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyZoomDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyAlarmDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, e_QS_AlarmType p3, int p4, uint p5, uint p6);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyTimeSetDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyDeviceStateDone(CqhHardware* p0, e_QS_DeviceType p1, uint p2, e_QSR_RESULT p3, uint p4, uint p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyMatrixDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyOutputDone(CqhHardware* p0, uint p1, e_QSR_RESULT p2, uint p3, uint p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyResetDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyRebootDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyUpgradeDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyStatusDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyFpsDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyDataReceived(CqhHardware* p0, uint p1, uint p2, void* p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyDeviceData(CqhHardware* p0, uint p1, uint p2, e_QS_DeviceType p3, void* p4, uint p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void NotifyGeneralDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifySensorData(CqhHardware* p0, uint p1, uint p2, void* p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyRawData(CqhHardware* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyCameraData(CqhHardware* p0, uint p1, void* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void NotifyTimeChanged(CqhHardware* p0, s_QS_Time* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NotifyHWFPSRate(CqhHardware* p0, uint p1, s_QSD_MoreInfoHWFPSRate* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CqhCamera* GetCamera(CqhHardware* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CqhMicrophone* GetMicrophone(CqhHardware* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CqhDevice* GetDevice(CqhHardware* p0, uint p1, e_QS_DeviceType p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ClearDevices(CqhHardware* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void RegisterHardwareEvent(CqhHardware* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void UnregisterHardwareEvent(CqhHardware* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void SignalHardwareEvent(CqhHardware* p0, void* p1);

    /// <summary>
    /// The bool parameters and return values in these declarations are marshalled as one byte
    /// (UnmanagedType.U1), matching a native one-byte bool rather than a 4-byte BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetConnected(CqhHardware* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DisconnectHardware(CqhHardware* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsConnected(CqhHardware* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void StopHardwareThreads(CqhHardware* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsRunning(CqhHardware* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void HandleHardwareMessage(CqhHardware* p0, CqhHardware.Message* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ProcessHardwareMessage(CqhHardware* p0, CqhHardware.Message* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void QSSYS_FreeBasic(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static partial void _invalid_parameter_noinfo();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int vsprintf_s(sbyte* p0, uint p1, sbyte* p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void QSSYS_DeleteBasic(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int TerminateThread(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void InitializeDebugEntity(s_DebugStream* p0, s_DebugEntity* p1, uint p2, void* p3, sbyte* p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe e_QSR_RESULT GetLocalQS_Time(s_QS_Time* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static unsafe partial void OutputDebugMessageFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, s_DebugStream* p5, uint p6, void* p7, sbyte* p8);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int SetEvent(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetDeviceName(CqhDevice* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetDeviceNumber(CqhDevice* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static partial ulong QSR_GetTickCount();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, sbyte** p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetExceptionMessage(std.exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void QSR_CloseThreadHandle(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _purecall();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe s_QSR_HWVFrame* AllocateCameraFrame(CqhCamera* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT DeliverCameraFrame(CqhCamera* p0, s_QSR_HWVFrame* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CqhCamera* ConstructCamera(CqhCamera* p0, CqhHardware* p1, e_QS_ActivityState p2, uint p3, sbyte* p4, s_DebugEntity* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DestroyCamera(CqhCamera* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void OnStartCameraDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2, s_QSD_MoreInfoStartCamera* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe partial void OnStopCameraDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnChangeVideoDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnPictureSettingsDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnCameraFpsDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnDirectDisplayStartDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnDirectDisplayStopDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnDirectDisplayUpdateDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void OnCameraSensitivityDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnCameraPrerecordDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnCameraAlarmDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnCameraBlockmapDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void SetVideoRequest(CqhCamera* p0, s_QSR_VideoRequest* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetDisplayRects(CqhCamera* p0, s_QS_WinRect* p1, s_QS_WinRect* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InternetCloseHandle(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* InternetOpenA(sbyte* p0, uint p1, sbyte* p2, sbyte* p3, uint p4);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HttpSendRequestA(void* p0, sbyte* p1, uint p2, void* p3, uint p4);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ConvertQSSystemTimeToQSTime(s_QS_SystemTime* p0, s_QS_Time* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* HttpOpenRequestA(void* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte** p5, uint p6, uint p7);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* InternetConnectA(void* p0, sbyte* p1, ushort p2, sbyte* p3, sbyte* p4, uint p5, uint p6, uint p7);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HttpQueryInfoA(void* p0, uint p1, void* p2, uint* p3, uint* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void QSR_CopyDevAddr(s_QS_DeviceAddress* p0, s_QS_DeviceAddress* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT AddEventHandler(CqhHardware* p0, IEventHandler* p1, void* p2, CqhHardware.EventHandlerPriorities p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe e_QSR_RESULT RemoveEventHandler(CqhHardware* p0, IEventHandler* p1, void* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT QSMEM_CreateBuffer(s_QSMEM_Buffer* p0, uint p1, sbyte* p2);
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe e_QSR_RESULT DeliverMicrophoneFrame(CqhMicrophone* p0, s_QSR_HWAFrame* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CqhMicrophone* ConstructMicrophone(CqhMicrophone* p0, CqhHardware* p1, e_QS_ActivityState p2, uint p3, sbyte* p4, s_DebugEntity* p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyMicrophone(CqhMicrophone* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void OnStartMicrophoneDone(CqhMicrophone* p0, e_QSR_RESULT p1, uint p2, s_QSD_MoreInfoStartMicrophone* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnStopMicrophoneDone(CqhMicrophone* p0, e_QSR_RESULT p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void SetMicrophoneStartTime(CqhMicrophone* p0, s_QS_Time* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void SetMicrophoneFrameTime(CqhMicrophone* p0, s_QS_Time* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void QSR_ExitThread(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe e_QSR_RESULT ReleaseCameraFrame(CqhCamera* p0, s_QSR_HWVFrame* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WSACloseEvent(void* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CqhRtpPacketsHandler* ConstructRtpPacketsHandler(CqhRtpPacketsHandler* p0, s_DebugEntity* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, e_QS_FrameFormat p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyRtpPacketsHandler(CqhRtpPacketsHandler* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AddRtpPacket(CqhRtpPacketsHandler* p0, CqhRTPPacket* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void SetRtpStartTime(CqhRtpPacketsHandler* p0, s_QS_Time* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void SetRtpTimestamp(CqhRtpPacketsHandler* p0, s_QS_Time* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetRtpFrameRate(CqhRtpPacketsHandler* p0, float p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResetRtpPacketsHandler(CqhRtpPacketsHandler* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetRtpClockRate(CqhRtpPacketsHandler* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FlushRtpPackets(CqhRtpPacketsHandler* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ClearRtpPackets(CqhRtpPacketsHandler* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CqhRTPPacket* ConstructRtpPacket(CqhRTPPacket* p0, byte* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* WSACreateEvent();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ulong QS_TimeToMillisecs(s_QS_Time* p0);

    /// <summary>
    /// Returns false only when neither reason field is uint.MaxValue and the DllMain reason is
    /// anything other than 0 or 1; a DllMain reason of uint.MaxValue, or any set vcclrit reason,
    /// yields true straight away.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        int num;
        // uint.MaxValue marks a reason that has not been set, so this branch gives num 0 and the
        // method returns true without looking further.
        if (Module1.__native_dllmain_reason == uint.MaxValue)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        if (num == 0)
        {
            return true;
        }

        int num2;
        if (Module1.__native_vcclrit_reason == uint.MaxValue)
        {
            num2 = 0;
        }
        else
        {
            num2 = 1;
        }
        if (num2 != 0)
        {
            return true;
        }

        int result;
        // Both tests compare the same DllMain reason field; with it at 1 or 0, result is 0 and the
        // method reports false, and for any other value, for example 2, result is 1 and it reports
        // true.
        if ((Module1.__native_dllmain_reason == 1u ? 1 : 0) == 0 && (Module1.__native_dllmain_reason == 0u ? 1 : 0) == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// Ignores the cookie and returns 0 every time; the GC.KeepAlive call keeps only a boxed
    /// constant alive and has no effect on module state.
    /// </summary>
    internal static unsafe int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Reports true when the per-process part exists but is not yet set up, or when the native part
    /// exists, is not set up and native startup is still in state 0; a native part whose startup
    /// has moved past state 0 is not counted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        int result;
        if (HasPerProcess() && !perProcessInitialized || HasNative() && !nativeInitialized && Module1.__native_startup_state == (__enative_startup_state)0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// The Reset methods below return one flag or progress marker to zero each; none of them frees
    /// memory or runs exit callbacks.
    /// </summary>
    internal static void ResetModuleInitialized()
    {
        moduleInitialized = 0;
    }

    internal static void ResetModuleUninitialized()
    {
        moduleUninitialized = 0;
    }

    internal static void ResetDllMainEntered()
    {
        dllMainEntered = false;
    }

    internal static void ResetNativeState()
    {
        nativeState = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ResetPerProcessState()
    {
        perProcessState = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ResetPerAppDomainState()
    {
        perAppDomainState = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ResetVtablesState()
    {
        vtablesState = (CrtImplementationDetails.Progress.State)0;
    }

    /// <summary>
    /// Sets the error text first so that a failure inside InitializeDefaultDomain is reported with
    /// this message by Initialize's catch blocks, which read the same root.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* t)
    {
        AssignRoot((StringRoot*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Registers OnDomainUnload as the unload handler; the message is assigned before registration
    /// so that a failure during registration reports this step.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* t)
    {
        AssignRoot((StringRoot*)t, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnDomainUnload));
    }

    internal static void RunAppExitCallbacks()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs the process exit callbacks and clears the per-process flag. The C runtime is shut down
    /// with _cexit only when native startup began in this module, and the startup state and
    /// ownership flag are reset after it so a later start can run again.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        Module1._exit_callback();
        perProcessInitialized = false;
        if (nativeStartedHere)
        {
            _cexit();
            Module1.__native_startup_state = (__enative_startup_state)0;
            nativeStartedHere = false;
        }
        nativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// Teardown runs only if the module finished initializing, and Interlocked.Exchange lets only
    /// the first caller that swaps moduleUninitialized from 0 to 1 go on, so repeated unload events
    /// do nothing.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        if (moduleInitialized != 0 && Interlocked.Exchange(ref moduleUninitialized, 1) == 0)
        {
            // The count is decremented before the app-domain callbacks run, but per-process
            // teardown waits until after them and happens only for the caller that brought
            // loadCount to 0.
            bool num = Interlocked.Decrement(ref loadCount) == 0;
            Module1._app_exit_callback();
            if (num)
            {
                UninitializePerProcess();
            }
        }
    }

    /// <summary>
    /// Undoes the load count taken in Initialize. Any exception raised while cleaning up is wrapped
    /// together with the original failure by ThrowNestedModuleLoadException, so neither error is
    /// lost; the second catch covers thrown objects that are not Exception.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* t, Exception innerException)
    {
        try
        {
            bool num = Interlocked.Decrement(ref loadCount) == 0;
            RunAppExitCallbacks();
            if (num)
            {
                UninitializePerProcess();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Sets the default error text, counts this load, then runs InitializeCore. On failure it
    /// undoes the count through Cleanup and rethrows with whatever text the root holds at that
    /// moment, so a step that assigns its own message (as InitializeDefaultAppDomain and
    /// InitializeUninitializer do) decides the reported text.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* t)
    {
        var flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            AssignRoot((StringRoot*)t, "The C++ module failed to load.\n");
            // The increment and the flag sit in the finally of an empty try inside a constrained
            // region, so they run as a unit; flag then tells the catch blocks whether loadCount
            // was raised and must be lowered by Cleanup.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref loadCount);
                flag = true;
            }
            InitializeCore(t);
        }
        catch (Exception ex)
        {
            if (flag)
            {
                Cleanup(t, ex);
            }

            ThrowModuleLoadException(GetRootString((StringRoot*)t), ex);
        }
        catch
        {
            if (flag)
            {
                Cleanup(t, null);
            }

            ThrowModuleLoadException(GetRootString((StringRoot*)t), null);
        }
    }

    /// <summary>
    /// The language-support object is treated as a string root: its first word holds the GCHandle
    /// of the current error message, so construction just allocates that handle.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* t)
    {
        ConstructRoot((StringRoot*)t);
        return t;
    }

    internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* t)
    {
        DestroyRoot((StringRoot*)t);
    }

    /// <summary>
    /// Allocates a GCHandle to null and stores its value as a 32-bit int in the first word of the
    /// root. AssignRoot, GetRootString and DestroyRoot all expect this handle to be present.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe StringRoot* ConstructRoot(StringRoot* t)
    {
        var zero = (IntPtr) GCHandle.Alloc(null);
        *(int*) t = zero.ToInt32();
        return t;
    }

    /// <summary>
    /// Frees the handle and zeroes the word; the root must not be read or assigned again after this
    /// without a new ConstructRoot.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void DestroyRoot(StringRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Free();
        *(int*) t = 0;
    }

    /// <summary>
    /// Retargets the existing handle to the new string instead of allocating another, so one handle
    /// serves every message assigned over the root's life.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe StringRoot* AssignRoot(StringRoot* t0, string t)
    {
        var result = t0;
        var intPtr = new IntPtr(*(int*) t0);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Target = t;
        return result;
    }

    /// <summary>
    /// Returns the string the handle currently targets; this is null while nothing has been
    /// assigned since ConstructRoot.
    /// </summary>
    internal static unsafe string GetRootString(StringRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (string) gcHandle.Target;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored pointer and returns it boxed, or null when no lock
    /// handle has been stored.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetAtExitLockHandle()
    {
        if (atExitLockHandle != null)
        {
            var intPtr = new IntPtr(atExitLockHandle);
            return (ValueType) GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    /// <summary>
    /// Treats the lock as present exactly when GetAtExitLock returns a non-null object.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAtExitLockInitialized()
    {
        int result;
        if (GetAtExitLock() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// On first use creates a fresh lock object, clears the old handle, stores the new object and
    /// resets the count to 0; the increment that follows makes the first caller's count 1, and each
    /// later call adds one more.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void AddRefAtExitLock()
    {
        if (!IsAtExitLockInitialized())
        {
            var obj = new object();
            atExitLockHandle = null;
            SetAtExitLock(obj);
            atExitLockRefCount = 0;
        }

        atExitLockRefCount++;
    }

    /// <summary>
    /// Takes a reference and then confirms the lock object exists, so callers can tell whether
    /// creation through SetAtExitLock succeeded.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryAddRefAtExitLock()
    {
        AddRefAtExitLock();
        return IsAtExitLockInitialized();
    }

    /// <summary>
    /// Drops one reference and frees the lock when the count reaches 0, for example after two
    /// AddRef calls the second Release frees it. A Release without a matching AddRef drives the
    /// count below zero.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseAtExitLock()
    {
        atExitLockRefCount--;
        if (atExitLockRefCount == 0)
        {
            FreeAtExitLock();
        }
    }

    /// <summary>
    /// Prepares the module exit list: 128 bytes hold 32 four-byte entries, matching the size of 32
    /// stored below. Returns 1 on success and 0 when the lock reference could not be taken, in
    /// which case no memory is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        var result = 0;
        if (TryAddRefAtExitLock())
        {
            var intPtr = Marshal.AllocHGlobal(128);
            // The list base is stored encoded, and setting end equal to begin marks the new list
            // as empty.
            __onexitbegin_m = (void**) _encode_pointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the app-domain list, but it returns 1 whether or not the
    /// lock reference was obtained.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (TryAddRefAtExitLock())
        {
            var intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (void**) _encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    /// <summary>
    /// Uses a marker type compiled into this module to reach the module's handle, which
    /// ResolveMethod then uses to resolve method tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming value is really a metadata method token: it is cast to int, resolved against
    /// this module and turned into a callable function pointer.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        var functionPointer = GetThisModuleHandle().ResolveMethodHandle((int) methodToken).GetFunctionPointer();
        return (delegate*<void*>) functionPointer.ToPointer();
    }

    /// <summary>
    /// Placement allocation: the size is ignored and the given address is returned, so callers
    /// construct values in memory they already own.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {
        var result = _Where;
        return result;
    }

    /// <summary>
    /// Zeroes the first word of an iterator, the slot that AdoptContainer later fills.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* InitIteratorBase(std._Iterator_base_aux* t)
    {
        *(int*) t = 0;
        return t;
    }

    /// <summary>
    /// Copies the container's first word into the iterator's first word, tying the iterator to that
    /// container's bookkeeping.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base_aux* t, std._Container_base_aux* _Pcont)
    {
        *(int*) t = *(int*) _Pcont;
    }

    /// <summary>
    /// The description text starts at byte 288 of the hardware object and the version text at byte
    /// 544, so the description occupies at most the 256 bytes between them.
    /// </summary>
    internal static unsafe sbyte* GetDeviceDescription(CqhHardware* t)
    {
        sbyte* result = (sbyte*) ((byte*) t + 288);
        return result;
    }

    internal static unsafe sbyte* GetDeviceVersion(CqhHardware* t)
    {
        sbyte* result = (sbyte*) ((byte*) t + 544);
        return result;
    }

    /// <summary>
    /// Stores the result code in the int at byte 40 of the message.
    /// </summary>
    internal static unsafe void SetMessageResult(CqhHardware.Message* t, e_QSR_RESULT eResult)
    {
        *(int*) ((byte*) t + 40) = (int) eResult;
    }

    /// <summary>
    /// Each command from here to QSD_GetHWFPS_Rate ignores all of its arguments and returns result
    /// code 1 at once; no request goes to the device and no completion notification is raised,
    /// unlike RejectCameraCommand.
    /// </summary>
    internal static unsafe e_QSR_RESULT RefreshCamera(CqhPanasonic* t, uint nCameraNumber, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetSensitivity(CqhPanasonic* t, uint nCameraNumber, s_QSR_Sensitivity* pSensitivity, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetPrerecordTime(CqhPanasonic* t, uint nCameraNumber, int nSeconds, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT StartSensor(CqhPanasonic* t, uint nSensorNumber, int bStart, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT ActivateAlarm(
        CqhPanasonic* t,
        uint nCameraNumber,
        e_QS_AlarmType eAlarmType,
        int bActivate,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT ChangeTime(CqhPanasonic* t, s_QS_Time* pNewTime, s_QS_Time* pTimeBeforeChange, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetBlockmap(
        CqhPanasonic* t,
        uint nCameraNumber,
        byte* aBlockmap,
        uint nBMSize,
        uint nMinimumNumberOfBlocks,
        int nSensitivityPercent,
        e_QSD_BlockmapType eBMType,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetRelay(CqhPanasonic* t, uint nRelayNumber, e_QS_RelayAction eRelayAction, uint nMomentaryTime, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetOutputs(CqhPanasonic* t, uint nNumOfOutputs, uint* aInputIDsForOutput, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT QSD_GetHWFPS_Rate(CqhPanasonic* t, int bEnableFPS, uint nNumOfDevices, s_QS_FPSDevice* aFpsDevice, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    /// <summary>
    /// Reads the camera state from the int at byte 652, the same word that OnCameraStarted and
    /// OnCameraStopped write through int index 163 (163 * 4 = 652).
    /// </summary>
    internal static unsafe CqhPanasonicCamera.PanasonicCameraState GetCameraState(CqhPanasonicCamera* t)
    {
        var result = (CqhPanasonicCamera.PanasonicCameraState) (*(int*) ((byte*) t + 652));
        return result;
    }

    /// <summary>
    /// Reads the 64-bit tick at byte 664, written by UpdateFrameTick and by a successful
    /// OnCameraStarted through int index 166 (166 * 4 = 664).
    /// </summary>
    internal static unsafe ulong GetLastFrameTick(CqhPanasonicCamera* t)
    {
        var result = (ulong) (*(long*) ((byte*) t + 664));
        return result;
    }

    /// <summary>
    /// Shuts down the debug entity embedded at byte 1160 of the device object.
    /// </summary>
    internal static unsafe void TerminateDebug(CqhPanasonic* t)
    {
        TerminateDebugEntity((s_DebugEntity*) ((byte*) t + 1160));
    }

    /// <summary>
    /// The call itself returns 0, while code 1 is delivered separately through NotifyCommandDone
    /// under the caller's context ID, so the caller learns the outcome from the notification rather
    /// than from the return value.
    /// </summary>
    internal static unsafe e_QSR_RESULT RejectCameraCommand(CqhPanasonic* t, uint nCameraNumber, uint nContextID)
    {
        NotifyCommandDone(t, (e_QSR_RESULT) 1, nContextID);
        var result = (e_QSR_RESULT) 0;
        return result;
    }

    /// <summary>
    /// Accepts every camera info string, including null, since the string is never examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSupportedCamera(CqhPanasonic* t, string sCameraInfo)
    {
        var result = true;
        return result;
    }

    /// <summary>
    /// Matching is by substring, so extra text around the model name does not matter. A null
    /// sCameraInfo throws NullReferenceException at the first Contains.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportsAudio(CqhPanasonic* t, string sCameraInfo)
    {
        bool result;
        if (sCameraInfo.Contains("NAME=WV-NS202"))
        {
            result = true;
        }
        else if (sCameraInfo.Contains("NAME=WJ-NT304"))
        {
            result = true;
        }
        else if (sCameraInfo.Contains("NAME=WV-NS202A"))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Both checks report false for every input without reading the string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportsSensors(CqhPanasonic* t, string sCameraInfo)
    {
        var result = false;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MatchesUid(CqhPanasonic* t, string sUIDInfo)
    {
        var result = false;
        return result;
    }

    /// <summary>
    /// Sends a basic settings request through the HTTP client whose pointer is stored at byte 1208,
    /// logging to the debug entity at byte 876, with keep-alive off.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckConnection(CqhPanasonic* t)
    {
        bool result;
        string text = null;
        string text2 = null;
        text = "cgi-bin/set_basic?";
        text2 = "";
        var iResult = SendCommand((CqhPanasonicHttpClient*) (*(int*) ((byte*) t + 1208)), text, ref text2, (s_DebugEntity*) ((byte*) t + 876),
            false);
        // Only result code 7 counts as a lost connection; every other code, including other
        // failures, reports the camera as reachable.
        if (iResult == (e_QSR_RESULT)7)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// States 1, 2 and 3 count as active and all others as inactive. OnCameraStarted writes 2 after
    /// a successful start and 3 after a failed one, so both count as active here, while the 5
    /// written by OnCameraStopped does not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraActive(CqhPanasonic* t, CqhPanasonicCamera* pCamera)
    {
        var eCameraState = GetCameraState(pCamera);

        switch (eCameraState)
        {
            case (CqhPanasonicCamera.PanasonicCameraState) 1:
            case (CqhPanasonicCamera.PanasonicCameraState) 2:
            case (CqhPanasonicCamera.PanasonicCameraState) 3:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// The list keeps a sentinel head node pointer at byte 20. Begin is the node after the head,
    /// and end is the head itself, so for an empty list, where the head links to itself, begin
    /// equals end.
    /// </summary>
    internal static unsafe std.DeviceList.Iterator* GetDeviceListBegin(
        std.DeviceList* t,
        std.DeviceList.Iterator* aResult)
    {
        ConstructIterator(aResult, *GetNextNode(*(std.DeviceListNodes._Node**) ((byte*) t + 20)), t);
        var result = aResult;
        return result;
    }

    internal static unsafe std.DeviceList.Iterator* GetDeviceListEnd(
        std.DeviceList* t,
        std.DeviceList.Iterator* aResult)
    {
        ConstructIterator(aResult, *(std.DeviceListNodes._Node**) ((byte*) t + 20), t);
        var result = aResult;
        return result;
    }

    /// <summary>
    /// A node's next pointer is its first word and its previous pointer is the word at byte 4; the
    /// stored device pointer follows at byte 8 (see GetNodeDevice).
    /// </summary>
    internal static unsafe std.DeviceListNodes._Node** GetNextNode(std.DeviceListNodes._Node* _Pnode)
    {
        std.DeviceListNodes._Node** result = (std.DeviceListNodes._Node**) _Pnode;
        return result;
    }

    internal static unsafe std.DeviceListNodes._Node** GetPrevNode(std.DeviceListNodes._Node* _Pnode)
    {
        std.DeviceListNodes._Node** result = (std.DeviceListNodes._Node**) ((byte*) _Pnode + 4);
        return result;
    }

    /// <summary>
    /// Frees the node with delete; the count argument and the allocator are not used, so one call
    /// releases one node block.
    /// </summary>
    internal static unsafe void DeallocateNode(
        std.DeviceNodeAllocator* t,
        std.DeviceListNodes._Node* _Ptr,
        uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroying a stored node pointer needs no work, so this forwards to the empty
    /// DestroyNodePointer.
    /// </summary>
    internal static unsafe void DestroyNodeSlot(
        std.DeviceNodePointerAllocator* t,
        std.DeviceListNodes._Node** _Ptr)
    {
        DestroyNodePointer(_Ptr);
    }

    /// <summary>
    /// A mutable iterator has the same layout as a const iterator, so it is built by the const
    /// constructor and returned under the mutable type.
    /// </summary>
    internal static unsafe std.DeviceList.Iterator* ConstructIterator(
        std.DeviceList.Iterator* t,
        std.DeviceListNodes._Node* _Pnode,
        std.DeviceList* _Plist)
    {
        ConstructConstIterator((std.DeviceList.ConstIterator*) t, _Pnode, _Plist);
        var result = t;
        return result;
    }

    /// <summary>
    /// The iterator's current node sits in its second word, after the container link in the first.
    /// </summary>
    internal static unsafe std.DeviceListNodes._Node* GetIteratorNode(std.DeviceList.ConstIterator* t)
    {
        var result = *(std.DeviceListNodes._Node**) ((int*) t + 1);
        return result;
    }

    /// <summary>
    /// Returns the address of the device slot at byte 8 of the node (int index 2), not the device
    /// pointer itself.
    /// </summary>
    internal static unsafe CqhDevice** GetNodeDevice(std.DeviceListNodes._Node* _Pnode)
    {
        CqhDevice** result = (CqhDevice**) ((int*) _Pnode + 2);
        return result;
    }

    /// <summary>
    /// The element allocator lives at byte 16 of the list, just before the head pointer at byte 20.
    /// </summary>
    internal static unsafe uint GetDeviceListMaxSize(std.DeviceList* t)
    {
        var result = GetDeviceAllocatorMaxSize((std.DeviceAllocator*) ((byte*) t + 16));
        return result;
    }

    internal static unsafe void ConstructDeviceSlot(
        std.DeviceAllocator* t,
        CqhDevice** _Ptr,
        CqhDevice** _Val)
    {
        ConstructDevicePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Obtains node memory from AllocateDeviceNodes for the requested count; the allocator argument
    /// is not consulted.
    /// </summary>
    internal static unsafe std.DeviceListNodes._Node* AllocateNode(
        std.DeviceNodeAllocator* t,
        uint _Count)
    {
        var result = AllocateDeviceNodes(_Count, 0);
        return result;
    }

    internal static unsafe void ConstructNodeSlot(
        std.DeviceNodePointerAllocator* t,
        std.DeviceListNodes._Node** _Ptr,
        std.DeviceListNodes._Node** _Val)
    {
        ConstructNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Clears the base, stores the node in the second word, then links to the container. A null
    /// list triggers the invalid-parameter handler, and if that returns, AdoptContainer still reads
    /// through the null pointer.
    /// </summary>
    internal static unsafe std.DeviceList.ConstIterator* ConstructConstIterator(std.DeviceList.ConstIterator* t, std.DeviceListNodes._Node* _Pnode, std.DeviceList* _Plist)
    {
        ConstructIteratorBase((std.DeviceIteratorBase*) t);
        *(std.DeviceListNodes._Node**) ((int*) t + 1) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        AdoptContainer((std._Iterator_base_aux*) t, (std._Container_base_aux*) _Plist);
        return t;
    }

    /// <summary>
    /// Construction passes down through the base and auxiliary layers until InitIteratorBase zeroes
    /// the container link.
    /// </summary>
    internal static unsafe std.DeviceIteratorBase* ConstructIteratorBase(std.DeviceIteratorBase* t)
    {
        ConstructIteratorBaseAux((std.DeviceIteratorBaseAux*) t);
        return t;
    }

    internal static unsafe std.DeviceIteratorBaseAux* ConstructIteratorBaseAux(std.DeviceIteratorBaseAux* t)
    {
        InitIteratorBase((std._Iterator_base_aux*) t);
        return t;
    }

    /// <summary>
    /// Since 0 is always below the limit, this returns 1073741823 every time, the largest count of
    /// 4-byte elements in a 32-bit address space: 4294967295 / 4 = 1073741823.
    /// </summary>
    internal static unsafe uint GetDeviceAllocatorMaxSize(std.DeviceAllocator* t)
    {
        const uint num = 1073741823;
        var num2 = 0u;
        uint num3;
        if (num2 < num)
        {
            num3 = num;
        }
        else
        {
            num3 = 1u;
        }

        var result = num3;
        return result;
    }

    /// <summary>
    /// Copies a C string into a 256-byte name buffer with bounds checking; strcpy_s fails rather
    /// than writing past 256 bytes, and its error code is returned unchanged.
    /// </summary>
    internal static unsafe int CopyName(NameBuffer* _Dest, sbyte* _Source)
    {
        var result = strcpy_s((sbyte*) _Dest, 256u, _Source);
        return result;
    }

    /// <summary>
    /// Stored node pointers own nothing, so destroying one is a no-op.
    /// </summary>
    internal static unsafe void DestroyNodePointer(std.DeviceListNodes._Node** _Ptr)
    {
    }

    internal static unsafe void ConstructDevicePointer(
        CqhDevice** _Ptr,
        CqhDevice** _Val)
    {
        CqhDevice** value;
        void* where = _Ptr;
        // Placement construction at _Ptr, then a 4-byte copy of the pointer value from _Val. The
        // null test passes for any non-null _Ptr, since @new returns its address argument.
        value = (CqhDevice**) @new(4u, where);
        if (value != null)
        {
            *(int*) value = *(int*) _Val;
        }
    }

    /// <summary>
    /// Same pattern as ConstructDevicePointer, for a node pointer.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.DeviceListNodes._Node** _Ptr, std.DeviceListNodes._Node** _Val)
    {
        std.DeviceListNodes._Node** value;
        void* where = _Ptr;
        value = (std.DeviceListNodes._Node**) @new(4u, where);
        if (value != null)
        {
            *(int*) value = *(int*) _Val;
        }
    }

    /// <summary>
    /// Each camera command from here to SetCameraBlockmap ignores its arguments and returns result
    /// code 1 at once, without changing state or raising a notification.
    /// </summary>
    internal static unsafe e_QSR_RESULT ChangeVideo(
        CqhPanasonicCamera* t,
        s_QSR_VideoRequest* pVideoRequest,
        s_QS_PictureSettings* pPictrueSettings,
        s_QS_FpsRequest* pFpsRequest,
        int bOptimize,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT StartCamera(
        CqhPanasonicCamera* t,
        int bOptimize,
        int bRestarting,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT StopCamera(CqhPanasonicCamera* t, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT StartCameraDirectDisplay(
        CqhPanasonicCamera* t,
        s_QSR_DirectDisplayRequest* pRequest,
        uint SurfaceAddress,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT UpdateCameraDirectDisplay(CqhPanasonicCamera* t, s_QSR_DirectDisplayRequest* pRequest, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT StopCameraDirectDisplay(CqhPanasonicCamera* t, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetCameraSensitivity(CqhPanasonicCamera* t, s_QSR_Sensitivity* pSensitivity, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetCameraPrerecordTime(CqhPanasonicCamera* t, int nSeconds, uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT ActivateCameraAlarm(
        CqhPanasonicCamera* t,
        e_QS_AlarmType eAlarmType,
        int bActivate,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    internal static unsafe e_QSR_RESULT SetCameraBlockmap(
        CqhPanasonicCamera* t,
        byte* aBlockmap,
        uint nBMSize,
        uint nMinimumNumberOfBlocks,
        int nSensitivityPercent,
        e_QSD_BlockmapType eBMType,
        uint nContextID)
    {
        var result = (e_QSR_RESULT) 1;
        return result;
    }

    /// <summary>
    /// Event and idle callbacks for this camera type take no action.
    /// </summary>
    internal static unsafe void OnCameraEvent(CqhPanasonicCamera* t, void* hEvent)
    {
    }

    internal static unsafe void OnCameraIdle(CqhPanasonicCamera* t, void* hEvent)
    {
    }

    /// <summary>
    /// Stamps the current tick into the 64-bit last-frame field at byte 664, which GetLastFrameTick
    /// reads back.
    /// </summary>
    internal static unsafe void UpdateFrameTick(CqhPanasonicCamera* t)
    {
        *(long*) ((int*) t + 166) = (long) QSR_GetTickCount();
    }

    /// <summary>
    /// Records the outcome before notifying: on success the last-frame tick is set and the state
    /// becomes 2, on failure the state becomes 3, and in both cases the 64-bit start tick at byte
    /// 656 (int index 164) is set to now.
    /// </summary>
    internal static unsafe void OnCameraStarted(CqhPanasonicCamera* t, e_QSR_RESULT eResult, uint nContextID, s_QSD_MoreInfoStartCamera* pMoreInfo)
    {
        if (eResult == (e_QSR_RESULT)0)
        {
            *(long*) ((int*) t + 166) = (long) QSR_GetTickCount();
            *(int*) ((int*) t + 163) = 2;
        }
        else
        {
            *(int*) ((int*) t + 163) = 3;
        }

        *(long*) ((int*) t + 164) = (long) QSR_GetTickCount();
        // The base notification runs last, so handlers it calls already see the new state and tick
        // values.
        OnStartCameraDone((CqhCamera*) t, eResult, nContextID, pMoreInfo);
    }

    /// <summary>
    /// Sets state 5 before calling the base stop notification, so the camera is already inactive
    /// for IsCameraActive when handlers run.
    /// </summary>
    internal static unsafe void OnCameraStopped(CqhPanasonicCamera* t, e_QSR_RESULT eResult, uint nContextID)
    {
        *(int*) ((int*) t + 163) = 5;
        OnStopCameraDone((CqhCamera*) t, eResult, nContextID);
    }

    /// <summary>
    /// Compares the time since the start tick stored by OnCameraStarted against 20000 ticks. For
    /// example, a start at tick 100000 is timed out at tick 120001 (difference 20001) but not at
    /// 120000 (difference 20000).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStartTimedOut(CqhPanasonicCamera* t)
    {
        bool result;
        // The subtraction is done in signed 64-bit and then viewed as unsigned, so a current tick
        // below the stored one gives a huge value and reports a timeout.
        if ((ulong) ((long) QSR_GetTickCount() - *(long*) ((int*) t + 164)) > 20000ul)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Reads the camera info string at byte 548 and chooses unicast only when it holds the unicast
    /// marker; any other text, including text with no delivery setting, selects multicast. The
    /// choice is stored in the int at byte 560 (int index 140).
    /// </summary>
    internal static unsafe void ParseDeliveryMethod(CqhPanasonicHttpClient* t)
    {
        if (RootToString((StringRoot*) ((byte*) t + 548)).Contains("sDelivery=uni"))
        {
            *(int*) ((int*) t + 140) = (int) CqhPanasonicHttpClient.PanasonicDeliveryMethod.eUnicast;
        }
        else
        {
            *(int*) ((int*) t + 140) = (int) CqhPanasonicHttpClient.PanasonicDeliveryMethod.eMulticast;
        }
    }

    /// <summary>
    /// Extracts the multicast address and port from the camera info at byte 548. The info must hold
    /// the four address keys in order, followed by the port key and then the HTTP port key; if the
    /// first address key is missing, IndexOf returns -1 and Remove throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static unsafe void ParseMulticastSettings(CqhPanasonicHttpClient* t)
    {
        string text = null;
        string text2 = null;
        string[] array = null;
        text = "iMultiPort=";

        text2 = GetRootString((StringRoot*) ((byte*) t + 548));
        // Everything before the first address key is dropped, and the four keys are then replaced
        // so that the first disappears and the others become dots, turning the four values into
        // one dot-separated text.
        var num = text2.IndexOf("iMultiAdd1=");
        text2 = text2.Remove(0, num);
        text2 = text2.Replace("iMultiAdd1=", "");

        text2 = text2.Replace("iMultiAdd2=", ".");

        text2 = text2.Replace("iMultiAdd3=", ".");

        text2 = text2.Replace("iMultiAdd4=", ".");

        // Cuts the text at the port key, so only the four address values remain; for example,
        // values 010, 20, 30 and 4 followed by the port key leave four fields that split on the
        // dots.
        var num2 = text2.IndexOf(text);
        text2 = text2.Remove(num2, text2.Length - num2);
        array = text2.Split('.');
        // Convert.ToInt32 accepts surrounding whitespace, so whitespace between the keys is
        // tolerated, but any other separator makes the parse throw FormatException. Parsing and
        // re-formatting also drops leading zeros: 010 is stored as 10.
        var num3 = Convert.ToInt32(array[0]);
        var num4 = Convert.ToInt32(array[1]);
        var num5 = Convert.ToInt32(array[2]);
        var num6 = Convert.ToInt32(array[3]);
        var arg = new object[]
        {
            num3,
            num4,
            num5,
            num6
        };

        // The rebuilt dotted address replaces the target of the root at byte 552, which
        // GetMulticastAddress reads.
        AssignRoot((StringRoot*) ((byte*) t + 552), string.Format("{0}.{1}.{2}.{3}", arg));
        // The port is taken from the unmodified info text: the digits between the end of the port
        // key and the start of the HTTP port key. For example, text holding port key, then 5000,
        // then HTTP port key gives 5000, stored in the int at byte 556 (int index 139).
        text2 = GetRootString((StringRoot*) ((byte*) t + 548));
        num2 = text2.IndexOf(text);
        var num7 = text2.IndexOf("iHttpPort=");
        num2 += text.Length;
        text2 = text2.Substring(num2, num7 - num2);
        *(int*) ((int*) t + 139) = Convert.ToInt32(text2);
    }

    /// <summary>
    /// Returns the delivery method last written by ParseDeliveryMethod; before that it is whatever
    /// the int at byte 560 holds.
    /// </summary>
    internal static unsafe CqhPanasonicHttpClient.PanasonicDeliveryMethod GetDeliveryMethod(CqhPanasonicHttpClient* t)
    {
        var result = (CqhPanasonicHttpClient.PanasonicDeliveryMethod) (*(int*) ((int*) t + 140));
        return result;
    }

    internal static unsafe string GetMulticastAddress(CqhPanasonicHttpClient* t)
    {
        var result = GetRootString((StringRoot*) ((byte*) t + 552));
        return result;
    }

    /// <summary>
    /// Returns the port parsed by ParseMulticastSettings, read back as unsigned.
    /// </summary>
    internal static unsafe uint GetMulticastPort(CqhPanasonicHttpClient* t)
    {
        var result = (uint) (*(int*) ((int*) t + 139));
        return result;
    }

    /// <summary>
    /// Converts the C string command to a managed string and delegates to the string overload, so
    /// both share one request path.
    /// </summary>
    internal static unsafe HttpWebResponse GetHttpWebResponse(
        CqhPanasonicHttpClient* t,
        sbyte* szCommand,
        s_DebugEntity* pDebugEntity)
    {
        var result = GetHttpWebResponse(t, new string(szCommand), pDebugEntity);
        return result;
    }

    /// <summary>
    /// Sends a GET to the camera and returns the response, or null on any failure. The caller owns
    /// a non-null response and must close it.
    /// </summary>
    internal static unsafe HttpWebResponse GetHttpWebResponse(CqhPanasonicHttpClient* t, string sCommand, s_DebugEntity* pDebugEntity)
    {
        HttpWebRequest httpWebRequest = null;
        HttpWebResponse result;
        Exception ex;
        HttpWebResponse httpWebResponse;
        var text = string.Format("Http://{0}:{1}/{2}", new string((sbyte*) ((int*) t + 4)),
            (uint) (*(int*) ((int*) t + 3)), sCommand);
        httpWebRequest = (HttpWebRequest) WebRequest.Create(text);
        httpWebRequest.Method = "GET";
        // The timeout in milliseconds comes from the int at byte 564 (int index 141).
        httpWebRequest.Timeout = *(int*) ((int*) t + 141);
        httpWebRequest.KeepAlive = true;
        // Headers.Add with one string expects name and value separated by a colon, which is the
        // form GetAuthorizationHeader produces.
        if (HasCredentials(t))
        {
            httpWebRequest.Headers.Add(GetAuthorizationHeader(t));
        }

        try
        {
            // GetResponse throws WebException for error statuses as well as network failures, so a
            // rejected request ends in the catch block and yields null, not an error response.
            httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();
        }
        catch (Exception ex2)
        {
            // Any exception is logged with the method name and its message through the debug
            // entity, and null is returned instead of propagating.
            ex = ex2;
            LogHttpError(t, "CqhPanasonicHttpClient::GetHttpWebResponse", ex.Message, pDebugEntity);
            result = null;
            return result;
        }

        result = httpWebResponse;
        return result;
    }

    /// <summary>
    /// Same request as GetHttpWebResponse, but the keep-alive flag is set after the header and only
    /// the response stream is returned; the response object itself is not kept. Returns null on any
    /// failure after logging.
    /// </summary>
    internal static unsafe Stream GetHttpStream(
        CqhPanasonicHttpClient* t,
        sbyte* szCommand,
        s_DebugEntity* pDebugEntity)
    {
        HttpWebRequest httpWebRequest = null;
        Stream result;
        Exception ex;
        HttpWebResponse httpWebResponse;
        var text = new string(szCommand);
        var text2 = string.Format("Http://{0}:{1}/{2}", new string((sbyte*) ((int*) t + 4)),
            (uint) (*(int*) ((int*) t + 3)), text);
        httpWebRequest = (HttpWebRequest) WebRequest.Create(text2);
        httpWebRequest.Method = "GET";
        httpWebRequest.Timeout = *(int*) ((int*) t + 141);
        if (HasCredentials(t))
        {
            httpWebRequest.Headers.Add(GetAuthorizationHeader(t));
        }

        httpWebRequest.KeepAlive = true;
        Stream responseStream;
        try
        {
            httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();
            responseStream = httpWebResponse.GetResponseStream();
            result = responseStream;
        }
        catch (Exception ex2)
        {
            ex = ex2;
            LogHttpError(t, "CqhPanasonicHttpClient::GetHttpStream", ex.Message, pDebugEntity);
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Credentials count only when both the user name at byte 32 (int index 8) and the password at
    /// byte 288 (int index 72) are non-empty; a user name with an empty password sends no
    /// authorization header.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCredentials(CqhPanasonicHttpClient* t)
    {
        bool result;
        string text = null;
        string text2 = null;
        text = new string((sbyte*) ((int*) t + 8));
        text2 = new string((sbyte*) ((int*) t + 72));
        if (text != "" && text2 != "")
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Builds a Basic authorization header from user and password joined by a colon, encoded with
    /// Encoding.Default and then Base64. For example, user a and password b give bytes for a:b,
    /// which encode to YTpi.
    /// </summary>
    internal static unsafe string GetAuthorizationHeader(CqhPanasonicHttpClient* t)
    {
        string text = null;
        string text2 = null;
        text2 = new string((sbyte*) ((int*) t + 8)) + ":";
        text = text2 + new string((sbyte*) ((int*) t + 72));
        text2 = "Authorization: Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(text));
        string result = text2;
        return result;
    }

    /// <summary>
    /// The body of the answer is discarded, and only the result code is returned.
    /// </summary>
    internal static unsafe e_QSR_RESULT SendCommand(
        CqhPanasonicHttpClient* t,
        sbyte* szCommand,
        s_DebugEntity* pDebugEntity,
        [MarshalAs(UnmanagedType.U1)] bool bKeepAlive)
    {
        string command = new string(szCommand);
        var sResult = "";
        // The result text is filled by the string overload and then dropped.
        var result = SendCommand(t, command, ref sResult, pDebugEntity, bKeepAlive);
        return result;
    }

    /// <summary>
    /// Camera info lives in the string root at byte 548 and model info in the one at byte 544; both
    /// return null when the root targets no string.
    /// </summary>
    internal static unsafe string GetCameraInfo(CqhPanasonicHttpClient* t)
    {
        var result = GetRootString((StringRoot*) ((byte*) t + 548));
        return result;
    }

    internal static unsafe string GetModelInfo(CqhPanasonicHttpClient* t)
    {
        var result = GetRootString((StringRoot*) ((byte*) t + 544));
        return result;
    }

    /// <summary>
    /// Returns 0 when the camera info has no UID key. Otherwise the key is removed and the text is
    /// cut at the image format key, so the info must hold nothing before the UID value but
    /// whitespace.
    /// </summary>
    internal static unsafe uint GetUid(CqhPanasonicHttpClient* t)
    {
        string text = null;
        uint num;
        if (RootToString((StringRoot*) ((byte*) t + 548)).Contains("UID="))
        {
            // For example, info holding the UID key, then 42, then the image format key leaves 42
            // after the cut. A missing image format key makes IndexOf return -1 and Remove throw,
            // and a negative value wraps when cast to uint.
            text = RootToString((StringRoot*) ((byte*) t + 548)).Replace("UID=", "");
            var num2 = text.IndexOf("ImageFormat=");
            text = text.Remove(num2, text.Length - num2);
            num = (uint) Convert.ToInt32(text);
        }
        else
        {
            num = 0u;
        }

        return num;
    }

    /// <summary>
    /// Returns the handle stored in the second word of the client (byte 4) as a pointer.
    /// </summary>
    internal static unsafe void* GetEventHandle(CqhPanasonicHttpClient* t)
    {
        var result = (void*) (*(int*) ((int*) t + 1));
        return result;
    }

    /// <summary>
    /// Matches either of two model substrings in the model info string at byte 544.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNp1000Series(CqhPanasonicHttpClient* t)
    {
        bool result;
        if (RootToString((StringRoot*) ((byte*) t + 544)).Contains("WV-NP1000") || RootToString((StringRoot*) ((byte*) t + 544)).Contains("WV-NP1004"))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Unlike the parameterless ConstructRoot, this allocates the handle already pointing at the
    /// given string.
    /// </summary>
    internal static unsafe StringRoot* ConstructRoot(StringRoot* t, string t0)
    {
        var result = t;
        var zero = (IntPtr) GCHandle.Alloc(t0);
        *(int*) t = zero.ToInt32();
        return result;
    }

    /// <summary>
    /// Same read as GetRootString: returns the string the stored handle currently targets.
    /// </summary>
    internal static unsafe string RootToString(StringRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (string) gcHandle.Target;
    }

    /// <summary>
    /// Microphone event callback that takes no action.
    /// </summary>
    internal static unsafe void OnMicEvent(CqhPanasonicHttpMic* t, void* hEvent)
    {
    }

    /// <summary>
    /// Uses the same three substring tests as SupportsAudio, so both answer alike for any camera
    /// info; a null string throws NullReferenceException.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportsMicrophone(CqhPanasonicHttpMic* t, string sCameraInfo)
    {
        bool result;
        if (sCameraInfo.Contains("NAME=WV-NS202") || sCameraInfo.Contains("NAME=WJ-NT304") || sCameraInfo.Contains("NAME=WV-NS202A"))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Returns frame duration from the payload size and format code; the result is in milliseconds
    /// when size is in bytes and the bit rates below are in bits per second.
    /// </summary>
    internal static unsafe uint GetAudioFrameDuration(CqhPanasonicHttpMic* t, ushort format, uint size)
    {
        const uint num = 64000;
        const uint num2 = 32000;
        const uint num3 = 16000;
        const uint num4 = 256000;
        var num5 = 0u;
        var num6 = 0u;
        switch (format)
        {
            // Bits over bit rate: for example, 320 bytes gives 2560 bits, and 2560 * 1000 / 64000
            // = 40.
            case 7:
                num5 = num;
                num6 = (size << 3) * 1000u / num5;
                break;
            // This format always reports 160, whatever the size.
            case 64:
                num5 = num2;
                num6 = 160u;
                break;
            // Bits over bit rate as well. For example, 160 bytes gives 1280 bits, and 1280 * 1000 /
            // 16000 = 80 ms. The product stays exact while size * 8000 fits in a uint.
            case 100:
                num5 = num3;
                num6 = (size << 3) * 1000u / num5;
                break;
            // Unknown formats leave the duration at its initial 0, so callers get 0 for any format
            // other than 7, 64 and 100.
            default:
                num5 = num4;
                break;
        }

        var result = num6;
        return result;
    }

    /// <summary>
    /// Pins an HTTP response to a native root in the same way as the string roots: a handle to the
    /// response is stored as a 32-bit int in the first word.
    /// </summary>
    internal static unsafe ResponseRoot* ConstructResponseRoot(ResponseRoot* t, HttpWebResponse t0)
    {
        var result = t;
        var zero = (IntPtr) GCHandle.Alloc(t0);
        *(int*) t = zero.ToInt32();
        return result;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot; the response itself is not closed here, so that must
    /// happen before the handle goes away.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void DestroyResponseRoot(ResponseRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Free();
        *(int*) t = 0;
    }

    /// <summary>
    /// Retargets the existing handle, so no new handle is allocated and the old response is no
    /// longer held by this root.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ResponseRoot* AssignResponseRoot(ResponseRoot* t0, HttpWebResponse t)
    {
        var result = t0;
        var intPtr = new IntPtr(*(int*) t0);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Target = t;
        return result;
    }

    /// <summary>
    /// GetResponse and ResponseFromRoot perform the same read and return the same object.
    /// </summary>
    internal static unsafe HttpWebResponse GetResponse(ResponseRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (HttpWebResponse) gcHandle.Target;
    }

    internal static unsafe HttpWebResponse ResponseFromRoot(ResponseRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (HttpWebResponse) gcHandle.Target;
    }

    /// <summary>
    /// Stream roots follow the same construct, assign, read and destroy pattern as the other roots,
    /// holding a Stream.
    /// </summary>
    internal static unsafe StreamRoot* ConstructStreamRoot(StreamRoot* t, Stream t0)
    {
        var result = t;
        var zero = (IntPtr) GCHandle.Alloc(t0);
        *(int*) t = zero.ToInt32();
        return result;
    }

    /// <summary>
    /// Freeing the handle does not close the stream; whoever holds the stream must close it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void DestroyStreamRoot(StreamRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Free();
        *(int*) t = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe StreamRoot* AssignStreamRoot(StreamRoot* t0, Stream t)
    {
        var result = t0;
        var intPtr = new IntPtr(*(int*) t0);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Target = t;
        return result;
    }

    internal static unsafe Stream GetStream(StreamRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (Stream) gcHandle.Target;
    }

    /// <summary>
    /// Reader roots hold a StreamReader under the same handle pattern.
    /// </summary>
    internal static unsafe ReaderRoot* ConstructReaderRoot(ReaderRoot* t, StreamReader t0)
    {
        var result = t;
        var zero = (IntPtr) GCHandle.Alloc(t0);
        *(int*) t = zero.ToInt32();
        return result;
    }

    /// <summary>
    /// Releases only the handle; the reader stays open unless closed elsewhere.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void DestroyReaderRoot(ReaderRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Free();
        *(int*) t = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe ReaderRoot* AssignReaderRoot(ReaderRoot* t0, StreamReader t)
    {
        var result = t0;
        var intPtr = new IntPtr(*(int*) t0);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Target = t;
        return result;
    }

    internal static unsafe StreamReader GetReader(ReaderRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (StreamReader) gcHandle.Target;
    }

    /// <summary>
    /// The audio-frame list mirrors the device list: sentinel head at byte 20, begin is the node
    /// after the head, end is the head.
    /// </summary>
    internal static unsafe std.FrameList.Iterator* GetFrameListBegin(
        std.FrameList* t,
        std.FrameList.Iterator* aResult)
    {
        ConstructFrameIterator(aResult, *GetNextFrameNode(*(std.FrameListNodes._Node**) ((byte*) t + 20)), t);
        var result = aResult;
        return result;
    }

    internal static unsafe std.FrameList.Iterator* GetFrameListEnd(
        std.FrameList* t,
        std.FrameList.Iterator* aResult)
    {
        ConstructFrameIterator(aResult, *(std.FrameListNodes._Node**) ((byte*) t + 20), t);
        var result = aResult;
        return result;
    }

    /// <summary>
    /// Next pointer at the node's first word, previous at byte 4, frame pointer at byte 8.
    /// </summary>
    internal static unsafe std.FrameListNodes._Node** GetNextFrameNode(std.FrameListNodes._Node* _Pnode)
    {
        std.FrameListNodes._Node** result = (std.FrameListNodes._Node**) _Pnode;
        return result;
    }

    internal static unsafe std.FrameListNodes._Node** GetPrevFrameNode(std.FrameListNodes._Node* _Pnode)
    {
        std.FrameListNodes._Node** result = (std.FrameListNodes._Node**) ((byte*) _Pnode + 4);
        return result;
    }

    /// <summary>
    /// Frees one frame node with delete; the count and allocator are not used.
    /// </summary>
    internal static unsafe void DeallocateFrameNode(
        std.FrameNodeAllocator* t,
        std.FrameListNodes._Node* _Ptr,
        uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyFrameNodeSlot(
        std.FrameNodePointerAllocator* t,
        std.FrameListNodes._Node** _Ptr)
    {
        DestroyFrameNodePointer(_Ptr);
    }

    internal static unsafe std.FrameList.Iterator* ConstructFrameIterator(std.FrameList.Iterator* t, std.FrameListNodes._Node* _Pnode, std.FrameList* _Plist)
    {
        ConstructFrameConstIterator((std.FrameList.ConstIterator*) t, _Pnode, _Plist);
        var result = t;
        return result;
    }

    internal static unsafe std.FrameListNodes._Node* GetFrameIteratorNode(std.FrameList.ConstIterator* t)
    {
        var result = *(std.FrameListNodes._Node**) ((int*) t + 1);
        return result;
    }

    /// <summary>
    /// Returns the address of the frame slot at byte 8 of the node (int index 2).
    /// </summary>
    internal static unsafe s_QSR_HWAFrame** GetNodeFrame(std.FrameListNodes._Node* _Pnode)
    {
        s_QSR_HWAFrame** result = (s_QSR_HWAFrame**) ((int*) _Pnode + 2);
        return result;
    }

    internal static unsafe uint GetFrameListMaxSize(std.FrameList* t)
    {
        var result = GetFrameAllocatorMaxSize((std.FrameAllocator*) ((byte*) t + 16));
        return result;
    }

    internal static unsafe void ConstructFrameSlot(
        std.FrameAllocator* t,
        s_QSR_HWAFrame** _Ptr,
        s_QSR_HWAFrame** _Val)
    {
        ConstructFramePointer(_Ptr, _Val);
    }

    internal static unsafe std.FrameListNodes._Node* AllocateFrameNode(
        std.FrameNodeAllocator* t,
        uint _Count)
    {
        var result = AllocateFrameNodes(_Count, 0);
        return result;
    }

    internal static unsafe void ConstructFrameNodeSlot(
        std.FrameNodePointerAllocator* t,
        std.FrameListNodes._Node** _Ptr,
        std.FrameListNodes._Node** _Val)
    {
        ConstructFrameNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Same steps as ConstructConstIterator for the device list, including the invalid-parameter
    /// call for a null list.
    /// </summary>
    internal static unsafe std.FrameList.ConstIterator* ConstructFrameConstIterator(std.FrameList.ConstIterator* t, std.FrameListNodes._Node* _Pnode, std.FrameList* _Plist)
    {
        ConstructFrameIteratorBase((std.FrameIteratorBase*) t);
        *(std.FrameListNodes._Node**) ((int*) t + 1) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        AdoptContainer((std._Iterator_base_aux*) t, (std._Container_base_aux*) _Plist);
        return t;
    }

    internal static unsafe std.FrameIteratorBase* ConstructFrameIteratorBase(std.FrameIteratorBase* t)
    {
        ConstructFrameIteratorBaseAux((std.FrameIteratorBaseAux*) t);
        return t;
    }

    internal static unsafe std.FrameIteratorBaseAux* ConstructFrameIteratorBaseAux(std.FrameIteratorBaseAux* t)
    {
        InitIteratorBase((std._Iterator_base_aux*) t);
        return t;
    }

    /// <summary>
    /// Returns 1073741823 on every call, the largest count of 4-byte pointers addressable in 32
    /// bits.
    /// </summary>
    internal static unsafe uint GetFrameAllocatorMaxSize(std.FrameAllocator* t)
    {
        const uint num = 1073741823;
        var num2 = 0u;
        uint num3;
        if (num2 < num)
        {
            num3 = num;
        }
        else
        {
            num3 = 1u;
        }

        var result = num3;
        return result;
    }

    internal static unsafe void DestroyFrameNodePointer(std.FrameListNodes._Node** _Ptr)
    {
    }

    /// <summary>
    /// Placement-constructs a frame pointer slot at _Ptr and copies the 4-byte pointer value from
    /// _Val.
    /// </summary>
    internal static unsafe void ConstructFramePointer(
        s_QSR_HWAFrame** _Ptr,
        s_QSR_HWAFrame** _Val)
    {
        s_QSR_HWAFrame** value;
        void* where = _Ptr;
        value = (s_QSR_HWAFrame**) @new(4u, where);
        if (value != null)
        {
            *(int*) value = *(int*) _Val;
        }
    }

    internal static unsafe void ConstructFrameNodePointer(std.FrameListNodes._Node** _Ptr, std.FrameListNodes._Node** _Val)
    {
        std.FrameListNodes._Node** value;
        void* where = _Ptr;
        value = (std.FrameListNodes._Node**) @new(4u, where);
        if (value != null)
        {
            *(int*) value = *(int*) _Val;
        }
    }

    /// <summary>
    /// Same read as GetStream; both return the stream the handle targets.
    /// </summary>
    internal static unsafe Stream StreamFromRoot(StreamRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (Stream) gcHandle.Target;
    }

    /// <summary>
    /// Starts the reader root with a handle to null, so ReaderFromRoot returns null until
    /// AssignReaderRoot sets a reader.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ReaderRoot* ConstructReaderRoot(ReaderRoot* t)
    {
        var zero = (IntPtr) GCHandle.Alloc(null);
        *(int*) t = zero.ToInt32();
        return t;
    }

    internal static unsafe StreamReader ReaderFromRoot(ReaderRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (StreamReader) gcHandle.Target;
    }

    /// <summary>
    /// Event callback for the MPEG camera that takes no action.
    /// </summary>
    internal static unsafe void OnMpegCameraEvent(CqhPanasonicMpegCamera* t, void* hEvent)
    {
    }

    /// <summary>
    /// UDP client roots use the same handle pattern; construct once, retarget with AssignUdpRoot,
    /// and destroy once.
    /// </summary>
    internal static unsafe UdpClientRoot* ConstructUdpRoot(UdpClientRoot* t, UdpClient t0)
    {
        var result = t;
        var zero = (IntPtr) GCHandle.Alloc(t0);
        *(int*) t = zero.ToInt32();
        return result;
    }

    /// <summary>
    /// Freeing the handle leaves the UdpClient open; it must be closed before the root is
    /// destroyed.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void DestroyUdpRoot(UdpClientRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Free();
        *(int*) t = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe UdpClientRoot* AssignUdpRoot(UdpClientRoot* t0, UdpClient t)
    {
        var result = t0;
        var intPtr = new IntPtr(*(int*) t0);
        var gcHandle = (GCHandle) intPtr;
        gcHandle.Target = t;
        return result;
    }

    /// <summary>
    /// GetUdpClient and UdpClientFromRoot perform the same read and return the same client.
    /// </summary>
    internal static unsafe UdpClient GetUdpClient(UdpClientRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (UdpClient) gcHandle.Target;
    }

    internal static unsafe UdpClient UdpClientFromRoot(UdpClientRoot* t)
    {
        var intPtr = new IntPtr(*(int*) t);
        var gcHandle = (GCHandle) intPtr;
        return (UdpClient) gcHandle.Target;
    }
}

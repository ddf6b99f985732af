using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The C++/CLI runtime's module start-up and shut-down: the native part, the per-process part with
/// its at-exit list, the app-domain part with its own, and the at-exit lock that both lists hold.
/// </summary>
internal partial class Module1
{
    // The reason of the last DllMain call; uint.MaxValue while none was recorded.
    internal static uint __native_dllmain_reason = uint.MaxValue;

    // The reason of the last vcclrit call; uint.MaxValue while none was recorded.
    internal static uint __native_vcclrit_reason = uint.MaxValue;

    // The native start-up: 0 uninitialized, 1 initializing, 2 initialized.
    internal static __enative_startup_state __native_startup_state;

    // The native part is initialized.
    internal static bool nativeInitialized;

    // This load initialized the native part, so shut-down runs _cexit.
    internal static bool nativeStartedHere;

    // The per-process part is initialized.
    internal static bool perProcessInitialized;

    // The loads of this module not yet unloaded.
    internal static int loadCount;

    // The size of the per-process at-exit list.
    internal static uint __exit_list_size;

    // The begin of the per-process at-exit list, encoded.
    internal static unsafe void** __onexitbegin_m;

    // The end of the per-process at-exit list, encoded.
    internal static unsafe void** __onexitend_m;

    /// <summary>
    /// The module's start: what a C++/CLI module constructor does when the assembly loads.
    /// </summary>
    [ModuleInitializer]
    internal static unsafe void LoadModule()
    {
        CrtImplementationDetails.LanguageSupport languageSupport;
        ConstructLanguageSupport(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            DestroyLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// The module has per-process initialization to run.
    /// </summary>
    internal static bool HasPerProcess()
    {
        return true;
    }

    /// <summary>
    /// The module has native initialization to run.
    /// </summary>
    internal static bool HasNative()
    {
        return true;
    }

    /// <summary>
    /// The default domain's initialization. This process has only that domain, so the native
    /// part and the per-process part run here, each once; a native start-up already under way is
    /// refused.
    /// </summary>
    internal static void InitializeDefaultDomain()
    {
        if (HasNative() && !nativeInitialized)
        {
            if (__native_startup_state == (__enative_startup_state) 1)
            {
                throw new InvalidOperationException("The native start-up of the module is already under way.");
            }

            nativeState = (CrtImplementationDetails.Progress.State) 1;
            if (__native_startup_state == (__enative_startup_state) 0)
            {
                // The module has no native initializers to run between the two states.
                __native_startup_state = (__enative_startup_state) 1;
                __native_startup_state = (__enative_startup_state) 2;
                nativeStartedHere = true;
            }

            nativeInitialized = true;
            nativeState = (CrtImplementationDetails.Progress.State) 2;
        }

        if (HasPerProcess() && !perProcessInitialized)
        {
            perProcessState = (CrtImplementationDetails.Progress.State) 1;
            _initatexit_m();
            perProcessInitialized = true;
            perProcessState = (CrtImplementationDetails.Progress.State) 2;
        }
    }

    /// <summary>
    /// The body of Initialize, stage by stage, each stage's message assigned before it runs.
    /// </summary>
    internal static unsafe void InitializeCore(CrtImplementationDetails.LanguageSupport* t)
    {
        if (NeedsInitialization())
        {
            InitializeDefaultAppDomain(t);
        }

        AssignRoot((StringRoot*) t, "The C++ module failed to load during appdomain initialization.\n");
        perAppDomainState = (CrtImplementationDetails.Progress.State) 1;
        _initatexit_app_domain();
        perAppDomainState = (CrtImplementationDetails.Progress.State) 2;
        InitializeUninitializer(t);
        moduleInitialized = 1;
    }

    /// <summary>
    /// Tears down the per-process part when it is initialized.
    /// </summary>
    internal static unsafe void UninitializePerProcess()
    {
        if (perProcessInitialized)
        {
            UninitializeDefaultDomain(null);
        }
    }

    /// <summary>
    /// Holds the at-exit lock object in a GC handle.
    /// </summary>
    internal static unsafe void SetAtExitLock(object value)
    {
        atExitLockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// The at-exit lock object, or null without one.
    /// </summary>
    internal static object GetAtExitLock()
    {
        var handle = GetAtExitLockHandle();
        return handle == null ? null : ((GCHandle) handle).Target;
    }

    /// <summary>
    /// Frees the at-exit lock's GC handle.
    /// </summary>
    internal static unsafe void FreeAtExitLock()
    {
        var handle = GetAtExitLockHandle();
        if (handle != null)
        {
            ((GCHandle) handle).Free();
            atExitLockHandle = null;
        }
    }

    /// <summary>
    /// Runs the app-domain at-exit functions.
    /// </summary>
    internal static unsafe void _app_exit_callback()
    {
        RunAtExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs the per-process at-exit functions.
    /// </summary>
    internal static unsafe void _exit_callback()
    {
        RunAtExitList(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// Runs the functions of an at-exit list, last first, each once, then frees the list, clears
    /// its pointers and releases the at-exit lock. A list that was never made is left alone.
    /// </summary>
    private static unsafe void RunAtExitList(ref void** begin, ref void** end)
    {
        if (begin == null)
        {
            return;
        }

        var first = (void**) _decode_pointer(begin);
        var last = (void**) _decode_pointer(end);
        begin = null;
        end = null;
        while (--last >= first)
        {
            ((delegate*<void>) *last)();
        }

        Marshal.FreeHGlobal((IntPtr) first);
        ReleaseAtExitLock();
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks the module's start; net48 lacks the attribute, the compiler needs it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

/*
 * Checks the module's load and unload bookkeeping through its static fields, which every test
 * shares. Test parallelization is switched off for the assembly, and the tests that change that
 * state end with Reload so that later tests see a freshly loaded module.
 */
using System;
using Xunit;

public unsafe class ModuleTests
{
    private static int exitCalls;

    [Fact]
    public void Load_InitializesTheModule()
    {
        // Equal begin and end pointers mean the exit-function tables are allocated but hold no
        // entries yet.
        Assert.Equal(1, Module1.moduleInitialized);
        Assert.Equal(1, Module1.loadCount);
        Assert.True(Module1.perProcessInitialized && Module1.nativeInitialized);
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
        Assert.True(Module1.__onexitbegin_m != null && Module1.__onexitbegin_m == Module1.__onexitend_m);
        Assert.True(Module1.IsAtExitLockInitialized());
    }

    [Fact]
    public void Load_FailsWhenNativeStartupIsUnderWay()
    {
        var loadCount = Module1.loadCount;
        // A startup state of 1 with both flags cleared makes LoadModule fail with this message
        // around an InvalidOperationException, and the load count stays unchanged.
        Module1.nativeInitialized = false;
        Module1.perProcessInitialized = false;
        Module1.__native_startup_state = (__enative_startup_state) 1;

        var ex = Assert.ThrowsAny<Exception>(() => Module1.LoadModule());

        Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", ex.Message);
        Assert.IsType<InvalidOperationException>(ex.InnerException);
        Assert.Equal(loadCount, Module1.loadCount);
        // Restores the flags and state 2 before Reload runs.
        Module1.nativeInitialized = Module1.perProcessInitialized = true;
        Module1.__native_startup_state = (__enative_startup_state) 2;
        Reload();
    }

    [Fact]
    public void Unload_RunsTheExitFunctionsOnceAndTearsDownTheLastLoad()
    {
        exitCalls = 0;
        // The table end is stored encoded: it is decoded, the test's function is written into the
        // next slot, and the end is moved one slot on and encoded again.
        var end = (void**) Module1._decode_pointer(Module1.__onexitend_app_domain);
        *end = (delegate*<void>) &CountExitCall;
        Module1.__onexitend_app_domain = (void**) Module1._encode_pointer(end + 1);

        Module1.OnDomainUnload(null, EventArgs.Empty);
        // The second unload must not run the exit functions again, so the count stays at 1.
        Module1.OnDomainUnload(null, EventArgs.Empty);

        Assert.Equal(1, exitCalls);
        Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized || Module1.nativeStartedHere);
        Assert.Equal((__enative_startup_state) 0, Module1.__native_startup_state);
        Assert.False(Module1.IsAtExitLockInitialized());
        Reload();
    }

    private static void CountExitCall()
    {
        exitCalls++;
    }

    /// <summary>
    /// Unloads what is left of the module and loads it again, as a new load of the assembly would.
    /// </summary>
    private static void Reload()
    {
        // Unloading first clears what remains; resetting both markers lets LoadModule run its
        // initialization again.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Module1.ResetModuleInitialized();
        Module1.ResetModuleUninitialized();
        Module1.LoadModule();
    }
}

// Stand-in for the host side of the recorder's hardware SDK: its tick count, the completion calls
// through which a driver reports to the recorder, and its debug output. The completion calls print
// one line each on standard output; the debug output goes to standard error.
using System;
using System.Diagnostics;

internal partial class Module1
{
    /// <summary>
    /// Milliseconds of a monotonic clock.
    /// </summary>
    public static partial ulong QSR_GetTickCount()
    {
        return (ulong) (Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency);
    }

    public static unsafe partial void OnStartCameraDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2, s_QSD_MoreInfoStartCamera* p3)
    {
        Console.WriteLine("OnStartCameraDone: result {0}, context {1}", (int) p1, p2);
    }

    public static unsafe partial void OnStopCameraDone(CqhCamera* p0, e_QSR_RESULT p1, uint p2)
    {
        Console.WriteLine("OnStopCameraDone: result {0}, context {1}", (int) p1, p2);
    }

    public static unsafe partial void NotifyGeneralDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2, uint p3)
    {
        Console.WriteLine("NotifyGeneralDone: result {0}, context {1}", (int) p1, p2);
    }

    public static unsafe partial void NotifyOpenDone(CqhHardware* p0, e_QSR_RESULT p1, uint p2)
    {
        Console.WriteLine("NotifyOpenDone: result {0}, context {1}", (int) p1, p2);
    }

    /// <summary>
    /// Writes "function: message" (p2 and p4) to standard error; the file, line, level, stream and
    /// entity are not used here.
    /// </summary>
    public static unsafe partial void OutputDebugMessageFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, s_DebugStream* p5, uint p6, void* p7, sbyte* p8)
    {
        Console.Error.WriteLine("{0}: {1}", new string(p2), new string(p4));
    }

    /// <summary>
    /// The stand-in keeps nothing per entity, so there is nothing to release.
    /// </summary>
    public static unsafe partial void TerminateDebugEntity(s_DebugEntity* p0)
    {
    }
}

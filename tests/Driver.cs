using System;
using System.IO;
using System.Runtime.InteropServices;
using Panasonic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: a driver made as the recorder makes it, and the console lines of a call.
/// </summary>
internal static unsafe class Driver
{
    public static CqhPanasonic* New(string address, int port, string user, string password)
    {
        var t = (CqhPanasonic*) Module1.@new((uint) sizeof(CqhPanasonic));
        return Module1.ConstructPanasonic(t, Ansi(address), (uint) port, Ansi(user), Ansi(password));
    }

    public static CqhPanasonicHttpClient* Client(CqhPanasonic* t)
    {
        return (CqhPanasonicHttpClient*) (*(int*) ((byte*) t + 1208));
    }

    public static s_DebugEntity* Entity(CqhPanasonic* t)
    {
        return (s_DebugEntity*) ((byte*) t + 876);
    }

    public static sbyte* Ansi(string text)
    {
        return (sbyte*) Marshal.StringToHGlobalAnsi(text);
    }

    /// <summary>
    /// Runs the action and gives what it wrote on standard output and on standard error.
    /// </summary>
    public static string Capture(Action action, out string error)
    {
        var output = new StringWriter();
        var errorOutput = new StringWriter();
        var oldOutput = Console.Out;
        var oldError = Console.Error;
        Console.SetOut(output);
        Console.SetError(errorOutput);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(oldOutput);
            Console.SetError(oldError);
        }

        error = errorOutput.ToString();
        return output.ToString();
    }
}

// Stand-in for the C runtime and the C++/CLI support library that the module imports natively
// (operator new and delete, pointer encoding, strcpy_s, the invalid-parameter handler, _cexit and
// the module-load exceptions and unload registration). Only the functions that the running module calls are here.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    private const int PROT_READ_WRITE = 3;
    private const int MAP_PRIVATE_ANONYMOUS = 0x22;
    private const long LowMemoryLimit = 0x80000000L;

    // The next address that @new asks mmap for; memory must stay below 2 GB, as the module keeps
    // object pointers in 4-byte slots.
    private static long lowMemoryHint = 0x10000000L;

    // The per-process cookie that _encode_pointer and _decode_pointer XOR pointers with.
    private static readonly long pointerCookie = new Random().Next(1, int.MaxValue);

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", SetLastError = true)]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    /// <summary>
    /// operator new: zeroed memory below 2 GB, its mapped length in an 8-byte header before it.
    /// </summary>
    public static unsafe partial void* @new(uint p0)
    {
        var length = (p0 + 8L + 4095L) & ~4095L;
        var hint = Interlocked.Add(ref lowMemoryHint, length) - length;
        var block = mmap(new IntPtr(hint), new UIntPtr((ulong) length), PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS, -1, IntPtr.Zero);
        if (block == new IntPtr(-1))
        {
            throw new OutOfMemoryException();
        }

        if (block.ToInt64() + length > LowMemoryLimit)
        {
            munmap(block, new UIntPtr((ulong) length));
            throw new OutOfMemoryException();
        }

        *(long*) block = length;
        return (byte*) block + 8;
    }

    public static unsafe partial void delete(void* p0)
    {
        if (p0 != null)
        {
            var block = (byte*) p0 - 8;
            munmap((IntPtr) block, new UIntPtr((ulong) *(long*) block));
        }
    }

    public static unsafe partial void* _encode_pointer(void* p0)
    {
        return (void*) ((long) p0 ^ pointerCookie);
    }

    public static unsafe partial void* _decode_pointer(void* p0)
    {
        return (void*) ((long) p0 ^ pointerCookie);
    }

    /// <summary>
    /// Copies p2 with its terminator into p0 of p1 bytes: 0; 22 (EINVAL) for a null buffer or a
    /// size of 0; 34 (ERANGE) and an empty p0 when p2 does not fit.
    /// </summary>
    public static unsafe partial int strcpy_s(sbyte* p0, uint p1, sbyte* p2)
    {
        if (p0 == null || p2 == null || p1 == 0)
        {
            return 22;
        }

        for (uint i = 0; i < p1; i++)
        {
            p0[i] = p2[i];
            if (p2[i] == 0)
            {
                return 0;
            }
        }

        p0[0] = 0;
        return 34;
    }

    public static partial void _invalid_parameter_noinfo()
    {
        throw new ArgumentException("An invalid parameter was passed to a C runtime function.");
    }

    public static partial void _cexit()
    {
        Console.Out.Flush();
        Console.Error.Flush();
    }

    public static partial void ThrowModuleLoadException(string p0, Exception p1)
    {
        throw new Exception(p0, p1);
    }

    /// <summary>
    /// A cleanup after a failed load failed too: the exception keeps both failures.
    /// </summary>
    public static partial void ThrowNestedModuleLoadException(Exception p0, Exception p1)
    {
        throw new AggregateException("The C++ module failed to load, and the cleanup after it failed too.",
            Array.FindAll(new[] { p0, p1 }, e => e != null));
    }

    public static partial void RegisterModuleUninitializer(EventHandler p0)
    {
        AppDomain.CurrentDomain.DomainUnload += p0;
        AppDomain.CurrentDomain.ProcessExit += p0;
    }
}

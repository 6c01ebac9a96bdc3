// Stand-in for the C runtime and the numeric core that Module1 was compiled against (a 32-bit
// Windows build). The C library calls hand on to this machine's C library (Mono maps msvcrt to
// libc); memmove hands on to the class library.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The module's library handle. Nothing in this program loads that library, so it stays null.
    /// </summary>
    internal unsafe static void* esz;

    [DllImport("kernel32")]
    internal unsafe static extern bool FreeLibrary(void* hModule);

    [DllImport("msvcrt")]
    internal unsafe static extern int fgetc(_iobuf* _File);

    [DllImport("msvcrt")]
    internal unsafe static extern int fputc(int _Ch, _iobuf* _File);

    [DllImport("msvcrt")]
    internal unsafe static extern int ungetc(int _Ch, _iobuf* _File);

    [DllImport("msvcrt", EntryPoint = "setvbuf")]
    unsafe static extern int crt_setvbuf(_iobuf* _File, sbyte* _Buf, int _Mode, UIntPtr _Size);

    [DllImport("msvcrt", EntryPoint = "flockfile")]
    internal unsafe static extern void _lock_file(_iobuf* _File);

    [DllImport("msvcrt", EntryPoint = "funlockfile")]
    internal unsafe static extern void _unlock_file(_iobuf* _File);

    /// <summary>
    /// _Mode takes the Windows C runtime's numbers (0 = full buffering, 4 = none); the C library
    /// here numbers no buffering 2.
    /// </summary>
    internal unsafe static int setvbuf(_iobuf* _File, sbyte* _Buf, int _Mode, uint _Size)
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix && _Mode == 4)
        {
            _Mode = 2;
        }
        return crt_setvbuf(_File, _Buf, _Mode, (UIntPtr)_Size);
    }

    internal unsafe static void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    /// <summary>
    /// Integer power by repeated squaring; a negative exponent gives the reciprocal.
    /// </summary>
    internal static double luy(double _X, int _Y)
    {
        long n = _Y < 0 ? -(long)_Y : _Y;
        double r = 1;
        for (double b = _X; n > 0; n >>= 1, b *= b)
        {
            if ((n & 1) != 0)
            {
                r *= b;
            }
        }
        return _Y < 0 ? 1 / r : r;
    }

    /// <summary>
    /// Round to nearest, halves up.
    /// </summary>
    internal unsafe static int fuc(double x, alglib_impl.ae_state* _state)
    {
        return (int)Math.Floor(x + 0.5);
    }

    internal unsafe static double fuj(double x, double bound, alglib_impl.ae_state* _state)
    {
        return Math.Min(x, bound);
    }
}

// Stand-in for the C++ standard library that Module1 was compiled against (strings, vector<double>,
// file streams, locale). Only the members the module calls, as plain code over the fields at the
// offsets the module itself uses (a 32-bit build: 4-byte pointers). Each type is only large
// enough for the offsets the module touches.
using System;
using System.Runtime.InteropServices;
using std;

/// <summary>
/// The C library's FILE, opaque.
/// </summary>
internal struct _iobuf
{
}

namespace std
{
    /// <summary>
    /// Strings: a 16-byte in-place buffer or a heap pointer at 0, the size at +16 and the capacity
    /// at +20; the text is in place while the capacity is below 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct fb { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct fn { }

    /// <summary>
    /// vector&lt;double&gt;: first, used end and capacity end at 0, +4 and +8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct rr { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct sx { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct sy { }

    internal struct ta { }

    internal struct gy { }

    internal struct gw { }

    internal struct _Container_base0 { }

    internal struct _Iterator_base0 { }

    /// <summary>
    /// A stream buffer's base: the get area's start, read position and end at +8, +16 and +24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct gk { }

    /// <summary>
    /// A file stream buffer: converter at +56, one-byte put-back slot at +60, FILE* at +76.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 88)]
    internal struct sw
    {
        internal enum _Initfl { _Newfl, _Openfl, _Closefl }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gl { }

    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct rz { }

    [StructLayout(LayoutKind.Sequential, Size = 112)]
    internal struct sd { }

    /// <summary>
    /// A locale: its converter at 0 (null for the classic locale).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct locale { }

    /// <summary>
    /// A converter: at 0, non-zero when it changes nothing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct codecvt_base { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fq { }

    internal struct gj
    {
        /// <summary>
        /// The stream at 0 and the ok flag at +4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct _Sentry_base { }

        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct sentry { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct rt { }
}

internal partial class Module1
{
    static unsafe byte* lsdata(byte* _This)
    {
        return *(uint*)(_This+20) < 16 ? _This : *(byte**)_This;
    }

    /// <summary>
    /// Makes room for _Count characters, dropping the old text, and sets the size.
    /// </summary>
    static unsafe byte* lsroom(fb* _This, uint _Count)
    {
        byte* p = (byte*)_This;
        if (_Count >= 16 && _Count > *(uint*)(p+20))
        {
            fiv(_This, true, 0);
            *(byte**)p = (byte*)Marshal.AllocHGlobal((int)_Count+1);
            *(uint*)(p+20) = _Count;
        }
        *(uint*)(p+16) = _Count;
        lsdata(p)[_Count] = 0;
        return lsdata(p);
    }

    /// <summary>
    /// Tidy: frees heap storage and goes back to the in-place buffer, keeping _Newsize characters
    /// when _Built.
    /// </summary>
    internal unsafe static void fiv(fb* _This, bool _Built, uint _Newsize)
    {
        byte* p = (byte*)_This;
        if (_Built && *(uint*)(p+20) >= 16)
        {
            byte* heap = *(byte**)p;
            if (_Newsize > 0)
            {
                Buffer.MemoryCopy(heap, p, 16, _Newsize);
            }
            Marshal.FreeHGlobal((IntPtr)heap);
        }
        *(uint*)(p+20) = 15;
        *(uint*)(p+16) = _Newsize;
        p[_Newsize] = 0;
    }

    internal unsafe static void lrx(fn* _This, bool _Built, uint _Newsize)
    {
        fiv((fb*)_This, _Built, _Newsize);
    }

    internal unsafe static fb* gje(fb* _This, fb* _Right)
    {
        return fiy(_This, (sbyte*)lsdata((byte*)_Right), *(uint*)((byte*)_Right+16));
    }

    internal unsafe static fb* fiy(fb* _This, uint _Count, sbyte _Ch)
    {
        byte* d = lsroom(_This, _Count);
        for (uint i = 0; i < _Count; i++)
        {
            d[i] = (byte)_Ch;
        }
        return _This;
    }

    internal unsafe static fb* fiy(fb* _This, sbyte* _Ptr, uint _Count)
    {
        Buffer.MemoryCopy(_Ptr, lsroom(_This, _Count), _Count, _Count);
        return _This;
    }

    /// <summary>
    /// Compares _N0 characters of this string from _Off (fewer where the string ends) with _Count
    /// characters at _Ptr: below, equal to or above zero.
    /// </summary>
    internal unsafe static int lqk(fb* _This, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
    {
        uint size = *(uint*)((byte*)_This+16);
        if (_Off > size)
        {
            throw new ArgumentOutOfRangeException("_Off");
        }
        uint n = Math.Min(_N0, size-_Off);
        int r = low((sbyte*)lsdata((byte*)_This)+_Off, _Ptr, Math.Min(n, _Count));
        return r != 0 ? r : n.CompareTo(_Count);
    }

    /// <summary>
    /// Fills a new vector with _Count copies of *_Val.
    /// </summary>
    internal unsafe static void lrp(rr* _This, uint _Count, double* _Val)
    {
        double* p = (double*)Marshal.AllocHGlobal((int)(_Count*sizeof(double)));
        for (uint i = 0; i < _Count; i++)
        {
            p[i] = *_Val;
        }
        *(double**)(_This) = p;
        *(double**)((byte*)_This+4) = p+_Count;
        *(double**)((byte*)_This+8) = p+_Count;
    }

    internal unsafe static void lvx(double* _Ptr, uint _Count)
    {
        Marshal.FreeHGlobal((IntPtr)_Ptr);
    }

    internal unsafe static sbyte* mba(gk* _This)
    {
        return *(sbyte**)((byte*)_This+16);
    }

    internal unsafe static sbyte* mbb(gk* _This)
    {
        return *(sbyte**)((byte*)_This+8);
    }

    internal unsafe static void maw(gk* _This)
    {
        *(sbyte**)((byte*)_This+16) -= 1;
    }

    static unsafe void lssetg(gk* _This, sbyte* _First, sbyte* _Next, sbyte* _Last)
    {
        *(sbyte**)((byte*)_This+8) = _First;
        *(sbyte**)((byte*)_This+16) = _Next;
        *(sbyte**)((byte*)_This+24) = _Last;
    }

    internal unsafe static void mbh(gk* _This)
    {
        lssetg(_This, null, null, null);
    }

    /// <summary>
    /// Points the get area at the one-byte put-back slot at +60.
    /// </summary>
    internal unsafe static void lsd(sw* _This)
    {
        sbyte* p = (sbyte*)((byte*)_This+60);
        lssetg((gk*)_This, p, p, p+1);
    }

    /// <summary>
    /// Attaches the FILE* at +76 and resets the buffer.
    /// </summary>
    internal unsafe static void lsh(sw* _This, _iobuf* _File, sw._Initfl _Which)
    {
        *(_iobuf**)((byte*)_This+76) = _File;
        mbh((gk*)_This);
    }

    static readonly unsafe byte* lsnoconv = lsclassic();

    static unsafe byte* lsclassic()
    {
        byte* p = (byte*)Marshal.AllocHGlobal(8);
        *p = 1;
        return p;
    }

    /// <summary>
    /// The locale's converter; the classic locale's changes nothing.
    /// </summary>
    internal unsafe static fq* lvl(locale* _Loc)
    {
        fq* cvt = *(fq**)_Loc;
        return cvt != null ? cvt : (fq*)lsnoconv;
    }

    internal unsafe static bool mae(codecvt_base* _This)
    {
        return *(byte*)_This != 0;
    }

    /// <summary>
    /// Sentry teardown: clears the ok flag at +4.
    /// </summary>
    internal unsafe static void lru(gj._Sentry_base* _This)
    {
        *((byte*)_This+4) = 0;
    }

    /// <summary>
    /// Stream teardown. The stand-in streams own no storage of their own, so there is nothing to
    /// release.
    /// </summary>
    internal unsafe static void lqo(rz* _This)
    {
    }

    internal unsafe static void lqm(sd* _This)
    {
    }

    internal unsafe static void map(gl* _This)
    {
    }
}

using System.Runtime.InteropServices;

/// <summary>
/// The module's MD5 state: four state words at 0 to 12, two counters at +16 and +20, then the
/// 64-byte block.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct MD5
{
    internal fixed uint state[4];
    internal fixed uint count[2];
    internal fixed byte buffer[64];
}

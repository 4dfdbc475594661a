using System.Runtime.InteropServices;

/// <summary>
/// The Win32 NETRESOURCEA that mpr.dll fills: the strings are ANSI and live in the same buffer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _NETRESOURCEA
{
    public uint dwScope;
    public uint dwType;
    public uint dwDisplayType;
    public uint dwUsage;
    public sbyte* lpLocalName;
    public sbyte* lpRemoteName;
    public sbyte* lpComment;
    public sbyte* lpProvider;
}

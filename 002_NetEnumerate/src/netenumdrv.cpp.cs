using System.Runtime.InteropServices;
using System.Security;

internal class Module
{

    /// <summary>
    /// These declarations bind to Windows' mpr.dll (libmpr.so, built from stubs/mpr, on this
    /// machine).
    /// </summary>
    [DllImport("mpr.dll"), SuppressUnmanagedCodeSecurity]
    public extern static unsafe uint WNetEnumResourceA(void* p0, uint* p1, void* p2, uint* p3);


    /// <summary>
    /// Each handle obtained from WNetOpenEnumA needs a matching call here to be released.
    /// </summary>
    [DllImport("mpr.dll"), SuppressUnmanagedCodeSecurity]
    public extern static unsafe uint WNetCloseEnum(void* p0);

    [DllImport("mpr.dll"), SuppressUnmanagedCodeSecurity]
    public extern static unsafe uint WNetOpenEnumA(uint p0, uint p1, uint p2, _NETRESOURCEA* p3, void** p4);
}

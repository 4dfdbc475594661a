namespace NetEnumerate
{
    using System;
    using System.Runtime.InteropServices;

    public partial class NetEnumerateControl
    {
        private const uint RESOURCE_GLOBALNET = 2;
        private const uint RESOURCETYPE_ANY = 0;
        private const uint RESOURCETYPE_PRINT = 2;
        private const uint RESOURCEDISPLAYTYPE_DOMAIN = 1;
        private const uint RESOURCEDISPLAYTYPE_SERVER = 2;
        private const uint RESOURCEUSAGE_CONTAINER = 2;
        private const uint ERROR_MORE_DATA = 234;

        /// <summary>
        /// Reports every domain or workgroup, each followed by its machines ("\\MACHINE"), and
        /// always ends with OnItemSearchFinished. The start is the resource to walk from; 0 is the
        /// whole network.
        /// </summary>
        private unsafe void DoNetInit(int start)
        {
            try
            {
                Walk((_NETRESOURCEA*)start, RESOURCETYPE_ANY);
            }
            finally
            {
                OnItemSearchFinished();
            }
        }

        /// <summary>
        /// Reports every shared printer ("\\MACHINE\PRINTER") below the start (0 is the whole
        /// network) and always ends with OnPrinterSearchFinished.
        /// </summary>
        private unsafe void EnumNetworkPrinters(int start)
        {
            try
            {
                Walk((_NETRESOURCEA*)start, RESOURCETYPE_PRINT);
            }
            finally
            {
                OnPrinterSearchFinished();
            }
        }

        /// <summary>
        /// Walks the containers below the given resource. Machines are not opened when looking
        /// for machines, so each domain's machines come right after it.
        /// </summary>
        private unsafe void Walk(_NETRESOURCEA* parent, uint type)
        {
            void* handle;
            if (Module.WNetOpenEnumA(RESOURCE_GLOBALNET, type, 0, parent, &handle) != 0)
                return;
            uint size = 16384;
            IntPtr buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                while (true)
                {
                    uint count = uint.MaxValue;
                    uint needed = size;
                    uint result = Module.WNetEnumResourceA(handle, &count, (void*)buffer, &needed);
                    if (result == ERROR_MORE_DATA && needed > size)
                    {
                        size = needed;
                        buffer = Marshal.ReAllocHGlobal(buffer, (IntPtr)size);
                        continue;
                    }
                    if (result != 0)
                        break;

                    _NETRESOURCEA* items = (_NETRESOURCEA*)buffer;
                    for (uint i = 0; i < count; i++)
                    {
                        _NETRESOURCEA* item = items + i;
                        string name = item->lpRemoteName == null ? null : new string(item->lpRemoteName);
                        if (type == RESOURCETYPE_PRINT)
                        {
                            if (item->dwType == RESOURCETYPE_PRINT && name != null)
                                OnPrinterFound(name);
                            else if ((item->dwUsage & RESOURCEUSAGE_CONTAINER) != 0)
                                Walk(item, type);
                        }
                        else if (item->dwDisplayType == RESOURCEDISPLAYTYPE_SERVER)
                        {
                            if (name != null)
                                OnItemFound(name, true);
                        }
                        else
                        {
                            if (item->dwDisplayType == RESOURCEDISPLAYTYPE_DOMAIN && name != null)
                                OnItemFound(name, false);
                            if ((item->dwUsage & RESOURCEUSAGE_CONTAINER) != 0)
                                Walk(item, type);
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
                Module.WNetCloseEnum(handle);
            }
        }
    }
}

/*
 * Exposes two entry points that start a printer search and a general network search, each passing
 * 0 to its worker, plus empty virtual hooks that subclasses override to receive results and
 * completion notices.
 */
namespace NetEnumerate
{
    using System.Runtime.InteropServices;

    public partial class NetEnumerateControl
    {
        public NetEnumerateControl()
        {
        }

        public unsafe void StartPrinterInit()
        {
            EnumNetworkPrinters(0);
        }

        public unsafe void StartInit()
        {
            DoNetInit(0);
        }

        /// <summary>
        /// The flag is marshalled as a single byte when this hook is reached through interop.
        /// </summary>
        protected virtual void OnItemFound(string str, [MarshalAs(UnmanagedType.U1)] bool machine)
        {
        }

        protected virtual void OnItemSearchFinished()
        {
        }

        protected virtual void OnPrinterFound(string str)
        {
        }

        protected virtual void OnPrinterSearchFinished()
        {
        }
    }
}

/*
 * Holds constants shared with a native driver library and imports its call that sets the driver
 * name, marshalling a managed string as an ANSI C string.
 */
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    public struct windrvr_consts
    {
        public const short  WD_ACKNOWLEDGE                         = 0x1;
        public const int    WD_KERNEL_PLUGIN_MAX_LENGTH             = 128;
        public const int WD_CARD_ITEMS                              = 20;
        public const int WD_PCI_CARDS                               = 256;
        public const int WD_PCI_MAX_CAPS            = 50;
        public const int WD_PCI_CAP_ID_ALL          = 0;
        public const int SLEEP_NON_BUSY             = 1;
        public const int WD_DMA_PAGES               = 256;
        /// <summary>
        /// Works out to 3072 characters.
        /// </summary>
        public const int WD_LICENSE_LENGTH          = 3*1024;
        public const int WD_FORCE_CLEANUP           = 0x1;
        public const int WD_ACTIONS_POWER           = 0x3BF0;
        /// <summary>
        /// Equals WD_ACTIONS_POWER with the two low bits also set: 0x3BF0 | 0x3 gives 0x3BF3.
        /// </summary>
        public const int WD_ACTIONS_ALL             = 0x3BF3;

    }

    public struct windrvr_decl_nonmanaged
    {
        [DllImport("wdapi1270.dll", EntryPoint = "WD_DriverName", CharSet = CharSet.Ansi, PreserveSig = true, CallingConvention = CallingConvention.Winapi)]
        unsafe public static extern sbyte* WD_DriverName([MarshalAs(UnmanagedType.LPStr)] string sName);
    }
}

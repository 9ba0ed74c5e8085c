using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{

    public struct wdc_lib_consts
    {
        public const Int32 MAX_DESC = 128;        /* Length of card/item description */
        public const Int32 MAX_NAME = 128;        /* Length of card/item name */

        public const UInt32 WDC_SIZE_8 = 1;       /* Size in bytes of 8 bits */
        public const UInt32 WDC_SIZE_16 = 2;      /* Size in bytes of 16 bits */
        public const UInt32 WDC_SIZE_32 = 4;      /* Size in bytes of 32 bits */
        public const UInt32 WDC_SIZE_64 = 8;      /* Size in bytes of 64 bits */

        public const Int32 WDC_AD_CFG_SPACE = 255; /* PCI configuration space amount of bytes to be
				   read/written beginning from offset 0 */

        public const UInt32 WDC_DRV_OPEN_BASIC = 0x00;      /* Driver communication */
        public const UInt32 WDC_DRV_OPEN_CHECK_VER = 0x01;  /* Driver communication and version */
        public const UInt32 WDC_DRV_OPEN_REG_LIC = 0x02;    /* Driver communication and license registration */
        public const UInt32 WDC_DRV_OPEN_ALL = 0x03;        /* Driver communication, version and license registration */
        public const UInt32 WDC_DRV_OPEN_KP = 0x0;          /* Kernel plugin open option */
        public const UInt32 WDC_DRV_OPEN_DEFAULT = 0x03;    /* Default driver open mode */

        public const UInt32 WDC_DBG_OUT_DBM = 0x01;         /* Debug monitor message */
        public const UInt32 WDC_DBG_OUT_FILE = 0x02;        /* Debug file message */

        public const UInt32 WDC_DBG_LEVEL_ERR = 0x10;       /* Error level debug message */
        public const UInt32 WDC_DBG_LEVEL_TRACE = 0x20;     /* Trace level debug message */
        public const UInt32 WDC_DBG_NONE = 0x100;	        /* No debugging */
        public const UInt32 WDC_DBG_DEFAULT = WDC_DBG_OUT_DBM | WDC_DBG_LEVEL_TRACE;

        /* Debugger settings */
        public const UInt32 WDC_DBG_DBM_ERR = WDC_DBG_OUT_DBM | WDC_DBG_LEVEL_ERR;
        public const UInt32 WDC_DBG_DBM_TRACE = WDC_DBG_OUT_DBM | WDC_DBG_LEVEL_TRACE;
        public const UInt32 WDC_DBG_FILE_ERR = WDC_DBG_OUT_FILE | WDC_DBG_LEVEL_ERR;
        public const UInt32 WDC_DBG_FILE_TRACE = WDC_DBG_OUT_FILE | WDC_DBG_LEVEL_TRACE;
        public const UInt32 WDC_DBG_DBM_FILE_ERR = WDC_DBG_OUT_DBM | WDC_DBG_OUT_FILE | WDC_DBG_LEVEL_ERR;
        public const UInt32 WDC_DBG_DBM_FILE_TRACE = WDC_DBG_OUT_DBM | WDC_DBG_OUT_FILE | WDC_DBG_LEVEL_TRACE;
        public const UInt32 WDC_DBG_FULL = WDC_DBG_DBM_FILE_TRACE;
    }

    /// <summary>
    /// Address space definition
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet= CharSet.Ansi,Pack=8)]
    public struct WDC_ADDR_DESC
    {
        /// <summary>
        /// Address space number
        /// </summary>
        public UInt32 dwAddrSpace;
        /// <summary>
        /// TRUE if address space represents memory / FALSE if I/O
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fIsMemory;
        /// <summary>
        /// dwItemIndex obtained in registration of the address space
        /// </summary>
        public UInt32 dwItemIndex;
        public UInt32 reserved;
        /// <summary>
        /// Address space's length in bytes
        /// </summary>
        public UInt64 qwBytes;
        /// <summary>
        /// T he base address for this address space as received from the system
        /// </summary>
        public UInt64 pAddr;
        /// <summary>
        /// T he pUserDirectMemAddr user virtual memory space address as received from the system
        /// </summary>
        public UInt64 pUserDirectMemAddr;
    }

    /// <summary>
    /// Addressing modes
    /// </summary>
    public enum WDC_ADDR_MODE
    {
        /// <summary>
        /// Byte (8 bit)
        /// </summary>
        WDC_MODE_8 = 1,
        /// <summary>
        /// Word (16 bit)
        /// </summary>
        WDC_MODE_16 = 2,
        /// <summary>
        /// Dword (32 bit)
        /// </summary>
        WDC_MODE_32 = 4,
        /// <summary>
        /// Double Qword (64 bit)
        /// </summary>
        WDC_MODE_64 = 8
    }

    /// <summary>
    /// Addressing options
    /// </summary>
    public enum WDC_ADDR_RW_OPTIONS
    {
        WDC_ADDR_RW_DEFAULT   = 0x00,
        /// <summary>
        /// An option to prevent the auto-incrementing of the offset when repeatedly 
        /// thus reading or writing to the same offset .
        /// </summary>
        WDC_ADDR_RW_NO_AUTOINC= 0x04
    }

    public enum WDC_DIRECTION
    {
        WDC_WRITE,
        WDC_READ,
        WDC_READ_WRITE
    }

    public enum WDC_SLEEP_OPTIONS
    {
        WDC_SLEEP_BUSY,
        WDC_SLEEP_NON_BUSY
    }

    /// <summary>
    /// The dispatching functionality provided by the WDC library supports multi-thread and also multi-type
    /// event dispatching. There could be up to a single dispatch thread per device. This dispatch thread is opened by calling the function
    /// WDC_EventRegister() and closed by calling WDC_EventUnregister().
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    internal struct dotnet_ctx_t
    {
        internal EVENT_HANDLER_DOTNET func;
        internal IntPtr pData;
    }
}

using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// Defines the bus types
    /// </summary>
    public enum WD_BUS_TYPE
    {
        /// <summary>
        /// Uninitialized
        /// </summary>
        WD_BUS_UNKNOWN = 0,
        /// <summary>
        /// ISA bus card (uses ISA slot specifically)
        /// </summary>
        WD_BUS_ISA = 1,
        /// <summary>
        /// EISA bus card                          
        /// </summary>
        WD_BUS_EISA = 2,
        /// <summary>
        /// PCI bus card
        /// </summary>
        WD_BUS_PCI = 5,
        /// <summary>
        /// USB bus device
        /// </summary>
        WD_BUS_USB = -2
    }

    /// <summary>
    /// Defines the error codes
    /// </summary>
    public enum WD_ERROR_CODES
    {
        /// <summary>
        /// The procedure completed successfully and didn't return any value
        /// </summary>
        WD_STATUS_SUCCESS = 0,
        /// <summary>
        /// An error occurred while trying to use the WinDriver
        /// </summary>
        WD_STATUS_INVALID_WD_HANDLE = -1,
        /// <summary>
        /// A WinDriver operation occurred.
        /// </summary>
        WD_WINDRIVER_STATUS_ERROR  = 0x20000000,
        /// <summary>
        /// Trying to read/write and invalid I/O pipe number.
        /// </summary>
        WD_INVALID_PIPE_NUMBER     = 0x20000002,
        /// <summary>
        /// WinDriver handle validation failed.
        /// </summary>
        WD_INVALID_HANDLE          = 0x20000001,
        /// <summary>
        /// Asynchronous read of write operation conflict
        /// </summary>
        WD_READ_WRITE_CONFLICT     = 0x20000003,
        /// <summary>
        /// The maximum packet size of a pipe is 0.
        /// </summary>
        WD_ZERO_PACKET_SIZE        = 0x20000004,
        /// <summary>
        /// Not enough resources.
        /// </summary>
        WD_INSUFFICIENT_RESOURCES  = 0x20000005,
        /// <summary>
        /// Unknown pipe type.
        /// </summary>
        WD_UNKNOWN_PIPE_TYPE       = 0x20000006,
        /// <summary>
        /// Internal error
        /// </summary>
        WD_SYSTEM_INTERNAL_ERROR   = 0x20000007,
        /// <summary>
        /// Trying to operate on items that doesn't exist
        /// </summary>
        WD_DATA_MISMATCH           = 0x20000008,
        /// <summary>
        /// Operation require a license
        /// </summary>
        WD_NO_LICENSE              = 0x20000009,
        WD_NOT_IMPLEMENTED         = 0x2000000A,
        WD_KERPLUG_FAILURE         = 0x2000000B,
        WD_FAILED_ENABLING_INTERRUPT = 0x2000000C,
        /// <summary>
        /// An attempt to work with an interrupt which wasn't successfully enabled using WD_IntEnable()
        /// </summary>
        WD_INTERRUPT_NOT_ENABLED   = 0x2000000D,
        /// <summary>
        /// An attempt to enable an interrupt using WD_IntEnable() already enabled interrupt 
        /// which conflicts with the given resource
        /// </summary>
        WD_RESOURCE_OVERLAP        = 0x2000000E,
        /// <summary>
        /// An attempt to use WinDriver to access and undetected PCIdevice
        /// </summary>
        WD_DEVICE_NOT_FOUND        = 0x2000000F,
        /// <summary>
        /// Card unique ID is wrong
        /// </summary>
        WD_WRONG_UNIQUE_ID         = 0x20000010,
        /// <summary>
        /// A try to open a resource that already opened
        /// </summary>
        WD_OPERATION_ALREADY_DONE  = 0x20000011,
        WD_INTERFACE_DESCRIPTOR_ERROR = 0x20000012,
        WD_SET_CONFIGURATION_FAILED = 0x20000013,
        WD_CANT_OBTAIN_PDO          = 0x20000014,
        WD_TIME_OUT_EXPIRED         = 0x20000015,
        WD_IRP_CANCELED             = 0x20000016,
        WD_FAILED_USER_MAPPING      = 0x20000017,
        WD_FAILED_KERNEL_MAPPING    = 0x20000018,
        WD_NO_RESOURCES_ON_DEVICE   = 0x20000019,

        /// <summary>
        /// No events are registered
        /// </summary>
        WD_NO_EVENTS                = 0x2000001A,
        WD_INVALID_PARAMETER        = 0x2000001B,
        WD_INCORRECT_VERSION        = 0x2000001C,
        /// <summary>
        /// Queue is empty, try again
        /// </summary>
        WD_TRY_AGAIN 			    = 0x2000001D,
        /// <summary>
        /// WinDriver related driver wasn't found
        /// </summary>
        WD_WINDRIVER_NOT_FOUND      = 0x2000001E,
        /// <summary>
        /// Trying to use invalid IOCTL to the kernel driver
        /// </summary>
        WD_INVALID_IOCTL            = 0x2000001F,
        WD_OPERATION_FAILED         = 0x20000020,
        /// <summary>
        /// Registered too many handles with the kernel driver
        /// </summary>
        WD_TOO_MANY_HANDLES         = 0x20000022,
        WD_INVALID_32BIT_APP        = 0x20000021,

        WD_NO_DEVICE_OBJECT         = 0x20000023,

        WD_USBD_STATUS_ENDPOINT_HALTED            = unchecked((int)0xC0000030),


        WD_USBD_STATUS_CANCELED                 = unchecked((int)0xC0010000),


        WD_USBD_STATUS_DATA_BUFFER_ERROR          = unchecked((int)0xC0000013),
        WD_USBD_STATUS_BABBLE_DETECTED            = unchecked((int)0xC0000012),
        WD_USBD_STATUS_XACT_ERROR                 = unchecked((int)0xC0000011),
        WD_USBD_STATUS_FIFO                       = unchecked((int)0xC0000010),
        WD_USBD_STATUS_NOT_ACCESSED               = unchecked((int)0xC000000F),
        WD_USBD_STATUS_BUFFER_UNDERRUN            = unchecked((int)0xC000000D),
        WD_USBD_STATUS_BUFFER_OVERRUN             = unchecked((int)0xC000000C),
        WD_USBD_STATUS_RESERVED2                  = unchecked((int)0xC000000B),
        WD_USBD_STATUS_RESERVED1                  = unchecked((int)0xC000000A),
        WD_USBD_STATUS_DATA_UNDERRUN              = unchecked((int)0xC0000009),
        WD_USBD_STATUS_DATA_OVERRUN               = unchecked((int)0xC0000008),

        WD_USBD_STATUS_UNEXPECTED_PID             = unchecked((int)0xC0000007),
        WD_USBD_STATUS_PID_CHECK_FAILURE          = unchecked((int)0xC0000006),
        WD_USBD_STATUS_DEV_NOT_RESPONDING         = unchecked((int)0xC0000005),
        WD_USBD_STATUS_STALL_PID                  = unchecked((int)0xC0000004),
        WD_USBD_STATUS_DATA_TOGGLE_MISMATCH       = unchecked((int)0xC0000003),
       WD_USBD_STATUS_BTSTUFF                    = unchecked((int)0xC0000002),
       WD_USBD_STATUS_CRC                        = unchecked((int)0xC0000001),

        WD_USBD_STATUS_HALTED                     = unchecked((int)0xC0000000),

        WD_USBD_STATUS_ERROR                      = unchecked((int)0x80000000),
        WD_USBD_STATUS_PENDING                    = 0x40000000,

        WD_USBD_STATUS_SUCCESS                     = 0x00000000,


        WD_USBD_STATUS_NO_MEMORY                         = unchecked((int)0x80000100),
        WD_USBD_STATUS_INVALID_URB_FUNCTION              = unchecked((int)0x80000200),
        WD_USBD_STATUS_INVALID_PARAMETER                 = unchecked((int)0x80000300),
        WD_USBD_STATUS_ERROR_BUSY                        = unchecked((int)0x80000400),
        WD_USBD_STATUS_REQUEST_FAILED                    = unchecked((int)0x80000500),
        WD_USBD_STATUS_INVALID_PIPE_HANDLE               = unchecked((int)0x80000600),
        WD_USBD_STATUS_NO_BANDWIDTH                      = unchecked((int)0x80000700),
        WD_USBD_STATUS_INTERNAL_HC_ERROR                 = unchecked((int)0x80000800),
        WD_USBD_STATUS_ERROR_SHORT_TRANSFER              = unchecked((int)0x80000900),

        WD_USBD_STATUS_BAD_START_FRAME                   = unchecked((int)0xC0000A00),
        WD_USBD_STATUS_ISOCH_REQUEST_FAILED              = unchecked((int)0xC0000B00),
        WD_USBD_STATUS_FRAME_CONTROL_OWNED               = unchecked((int)0xC0000C00),
        WD_USBD_STATUS_FRAME_CONTROL_NOT_OWNED           = unchecked((int)0xC0000D00),
        WD_USBD_STATUS_NOT_SUPPORTED                     = unchecked((int)0xC0000E00),
        WD_USBD_STATUS_INAVLID_CONFIGURATION_DESCRIPTOR  = unchecked((int)0xC0000F00),
        WD_USBD_STATUS_INSUFFICIENT_RESOURCES            = unchecked((int)0xC0001000),
        WD_USBD_STATUS_SET_CONFIG_FAILED                 = unchecked((int)0xC0002000),
        WD_USBD_STATUS_BUFFER_TOO_SMALL                  = unchecked((int)0xC0003000),
        WD_USBD_STATUS_INTERFACE_NOT_FOUND               = unchecked((int)0xC0004000),
        WD_USBD_STATUS_INAVLID_PIPE_FLAGS                = unchecked((int)0xC0005000),
        WD_USBD_STATUS_TIMEOUT                           = unchecked((int)0xC0006000),
        WD_USBD_STATUS_DEVICE_GONE                       = unchecked((int)0xC0007000),
        WD_USBD_STATUS_STATUS_NOT_MAPPED                 = unchecked((int)0xC0008000),
        WD_USBD_STATUS_ISO_NOT_ACCESSED_BY_HW            = unchecked((int)0xC0020000),
        WD_USBD_STATUS_ISO_TD_ERROR                      = unchecked((int)0xC0030000),
        WD_USBD_STATUS_ISO_NA_LATE_USBPORT               = unchecked((int)0xC0040000),
        WD_USBD_STATUS_ISO_NOT_ACCESSED_LATE             = unchecked((int)0xC0050000)
    }

    /// <summary>
    /// Bus Types
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct WD_BUS
    {
        public WD_BUS_TYPE dwBusType;
        public uint dwBusNum;
        public uint dwSlotFunc;
    }

    /// <summary>
    /// PCI card identification
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct WD_PCI_ID
    {
        public uint dwVendorId;
        public uint dwDeviceId;
    }

    /// <summary>
    /// PCI slot
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct WD_PCI_SLOT
    {
        /// <summary>
        /// output
        /// </summary>
        public uint dwBus;        
        /// <summary>
        /// output
        /// </summary>
        public uint dwSlot;       
        /// <summary>
        /// output
        /// </summary>
        public uint dwFunction;   
    }

    /// <summary>
    /// PCI card identification and location
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct PCI
    {
        public WD_PCI_ID cardId;
        public WD_PCI_SLOT pciSlot;
    }

    /// <summary>
    /// USB device identification
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct USB
    {
        public uint dwUniqueID;
    }

    /// <summary>
    /// Basic PCI Capabilities
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)] 
    public struct WD_PCI_CAP
    {
        public uint  dwCapId;       
        /// <summary>
        /// read only                        
        /// </summary>
        public uint  dwCapOffset;   
    }

    /// <summary>
    /// PCI Options
    /// </summary>
    public enum WD_PCI_SCAN_CAPS_OPTIONS
    {
        WD_PCI_SCAN_CAPS_BASIC    = 0x1,
        WD_PCI_SCAN_CAPS_EXTENDED = 0x2
    }

    public enum WD_PCI_SCAN_OPTIONS
    {
        WD_PCI_SCAN_DEFAULT       = 0,
        WD_PCI_SCAN_BY_TOPOLOGY   = 0x1,
        WD_PCI_SCAN_REGISTERED    = 0x2
    }

    /// <summary>
    /// Configuration registers 
    /// </summary>
    public enum PCI_CFG_REG
    {
        /// <summary>
        /// Vendor ID offset
        /// </summary>
        PCI_VID  = 0x00,
        /// <summary>
        /// Device ID offset
        /// </summary>
        PCI_DID  = 0x02,
        /// <summary>
        /// Command Register offset
        /// </summary>
        PCI_CR   = 0x04,
        /// <summary>
        /// Status Register offset
        /// </summary>
        PCI_SR   = 0x06,
        /// <summary>
        /// Revision ID offset
        /// </summary>
        PCI_REV  = 0x08,
        /// <summary>
        /// Class Code (Prog. IF) offset
        /// </summary>
        PCI_CCR  = 0x09,
        /// <summary>
        /// Class Code (Sub Class) offset
        /// </summary>
        PCI_CCSC = 0x0A,
        /// <summary>
        /// Class Code (Base Class) offset
        /// </summary>
        PCI_CCBC = 0x0B,
        PCI_CLSR = 0x0C,
        PCI_LTR  = 0x0D,
        /// <summary>
        /// Header Type offset
        /// </summary>
        PCI_HDR  = 0x0E,
        PCI_BISTR= 0x0F,

        /// <summary>
        /// Base Address Register 0 offset
        /// </summary>
        PCI_BAR0 = 0x10,
        PCI_BAR1 = 0x14,
        PCI_BAR2 = 0x18,
        PCI_BAR3 = 0x1C,
        PCI_BAR4 = 0x20,
        PCI_BAR5 = 0x24,

        PCI_CIS  = 0x28,

        /// <summary>
        /// Subsystem Vendor ID offset
        /// </summary>
        PCI_SVID = 0x2C,
        /// <summary>
        /// Subsystem ID offset
        /// </summary>
        PCI_SDID = 0x2E,
        /// <summary>
        /// Expansion ROM Base Address offset
        /// </summary>
        PCI_EROM = 0x30,

        /// <summary>
        /// Start of capability list offset
        /// </summary>
        PCI_CAP  = 0x34,

        PCI_ILR  = 0x3C,
        PCI_IPR  = 0x3D,
        PCI_MGR  = 0x3E,
        PCI_MLR  = 0x3F
    }

    public enum PCI_BARS
    {
        /// <summary>
        /// Base address register 0
        /// </summary>
        AD_PCI_BAR0 = 0,
        /// <summary>
        /// Base address register 1
        /// </summary>
        AD_PCI_BAR1 = 1,
        /// <summary>
        /// Base address register 2
        /// </summary>
        AD_PCI_BAR2 = 2,
        /// <summary>
        /// Base address register 3
        /// </summary>
        AD_PCI_BAR3 = 3,
        /// <summary>
        /// Base address register 4
        /// </summary>
        AD_PCI_BAR4 = 4,
        /// <summary>
        /// Base address register 5
        /// </summary>
        AD_PCI_BAR5 = 5,
        /// <summary>
        /// Total number of PCI base address registers on the card
        /// </summary>
        AD_PCI_BARS = 6
    }

    /// <summary>
    /// PCI access result.
    /// </summary>
    public enum PCI_ACCESS_RESULT
    {
        PCI_ACCESS_OK = 0,
        PCI_ACCESS_ERROR = 1,
        PCI_BAD_BUS = 2,
        PCI_BAD_SLOT = 3
    }

    /// <summary>
    /// Base address registers header type
    /// </summary>
    public enum WDC_PCI_HEADER_TYPE
    {
        HEADER_TYPE_NORMAL = 0x01,
        HEADER_TYPE_BRIDGE = 0x02,
        HEADER_TYPE_CARDBUS= 0x04,
        HEADER_TYPE_NRML_BRIDGE = HEADER_TYPE_NORMAL | HEADER_TYPE_BRIDGE,
        HEADER_TYPE_NRML_CARDBUS = HEADER_TYPE_NORMAL | HEADER_TYPE_CARDBUS,
        HEADER_TYPE_BRIDGE_CARDBUS = HEADER_TYPE_BRIDGE | HEADER_TYPE_CARDBUS,
        HEADER_TYPE_ALL = HEADER_TYPE_NORMAL | HEADER_TYPE_BRIDGE | HEADER_TYPE_CARDBUS
    }

    /// <summary>
    /// Types of items for which interrupts are supported
    /// </summary>
    public enum ITEM_TYPE
    {
        ITEM_NONE = 0,
        /// <summary>
        /// I/O memory
        /// </summary>
        ITEM_MEMORY = 2,
        /// <summary>
        /// I/O ports
        /// </summary>
        ITEM_IO = 3,
        /// <summary>
        /// Hardware interrupt
        /// </summary>
        ITEM_INTERRUPT = 1,
        /// <summary>
        /// Bus number
        /// </summary>
        ITEM_BUS = 5
    }

    /// <summary>
    /// A description of a memory item
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]  
    public struct MEM
    {
        /// <summary>
        /// Memory physical address
        /// </summary>
        public UInt64 pPhysicalAddr;
        /// <summary>
        /// Memory size in bytes
        /// </summary>
        public UInt64 qwBytes;
        /// <summary>
        /// Translated address
        /// </summary>
        public UInt64 pTransAddr;
        /// <summary>
        /// User-mode mapping of the memory (if any)
        /// </summary>
        public UInt64 pUserDirectAddr;
        /// <summary>
        /// The PCI Base Address Register (BAR) in which this memory is located
        /// </summary>
        public UInt32  dwBar;
        /// <summary>
        /// The memory options specified in WD_PCI_CARD_INFO using WDC_ADDR_DESC::dwOptions
        /// </summary>
        public UInt32 dwOptions;
        public UInt64 pReserved;
    }

    /// <summary>
    /// A description of a I/O item
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct I_O
    {
        /// <summary>
        /// I/O base address at primary bus
        /// </summary>
        public UInt64 pAddr;
        /// <summary>
        /// I/O address space
        /// </summary>
        public UInt32 dwBytes;
        public UInt32 dwBar;
    }

    /// <summary>
    /// I/O resource type
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack = 8)]
    public struct WD_ITEMS 
    { 
        /// <summary>
        /// Item type
        /// </summary>
        public UInt32 item;
        public UInt32 fNotSharable;
        public _I I;

        [StructLayout(LayoutKind.Explicit,Pack = 8)]
        public struct _I
        {
        /// <summary>
        /// A description of a memory item
        /// </summary>
        [FieldOffset(0)] public MEM Mem;
        /// <summary>
        /// A description of a I/O item
        /// </summary>
        [FieldOffset(0)] public I_O IO;
        /// <summary>
        /// A description of an interrupt item
        /// </summary>
        [FieldOffset(0)] public INT Int;
        /// <summary>
        /// Item BUS information
        /// </summary>
        [FieldOffset(0)] public WD_BUS Bus;
        }
    } 

    /// <summary>
    /// Memory item options
    /// </summary>
    public enum WD_ITEM_MEM_OPTIONS
    {
        /// <summary>
        /// Do not map memory item to kernel address space
        /// </summary>
        WD_ITEM_MEM_DO_NOT_MAP_KERNEL = 1,
        /// <summary>
        /// Map memory item as cached to both user and kernel address spaces
        /// </summary>
        WD_ITEM_MEM_ALLOW_CACHE = 2
    }

    /// <summary>
    /// PCI slot information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WD_PCI_CONFIG_DUMP
    {
        /// <summary>
        /// PCI slot information.
        /// </summary>
        public WD_PCI_SLOT pciSlot;
        /// <summary>
        /// This buffer should hold the bytes for all the PCI slots to be read/written
        /// </summary>
        public IntPtr pBuffer;
        /// <summary>
        /// This offset from which to start read/write within PCI configuration space
        /// </summary>
        public UInt32 dwOffset;
        /// <summary>
        /// The number of PCI configuration space bytes to read/write
        /// </summary>
        public UInt32 dwBytes;
        /// <summary>
        /// TRUE to read, FALSE to write
        /// </summary>
        public UInt32 fIsRead;
        /// <summary>
        /// The number of bytes actually written/read
        /// </summary>
        public UInt32 dwResult;
    }

    // Debugging
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
    public struct WD_DEBUG
    {
        /// <summary>
        /// See WD_DEBUG_CMD
        /// </summary>
        public UInt32 dwCmd;
        /// <summary>
        /// See WD_DEBUG_LEVEL
        /// </summary>
        public UInt32 dwLevel;
        /// <summary>
        /// See WD_DEBUG_SECTION
        /// </summary>
        public UInt32 dwSection;
        public UInt32 dwLevelMessageBox;
        public UInt32 dwBufferSize;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
    public struct WD_DEBUG_DUMP
    {
       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string cBuffer;
    }

    /// <summary>
    /// Events
    /// </summary>
    public enum WD_EVENT_ACTION
    {
        WD_INSERT                = 0x1,
        WD_REMOVE                = 0x2,
        WD_OBSOLETE              = 0x8,
        WD_POWER_CHANGED_D0      = 0x10,
        WD_POWER_CHANGED_D1      = 0x20,
        WD_POWER_CHANGED_D2      = 0x40,
        WD_POWER_CHANGED_D3      = 0x80,
        WD_POWER_SYSTEM_WORKING  = 0x100,
        WD_POWER_SYSTEM_SLEEPING1= 0x200,
        WD_POWER_SYSTEM_SLEEPING2= 0x400,
        WD_POWER_SYSTEM_SLEEPING3= 0x800,
        WD_POWER_SYSTEM_HIBERNATE= 0x1000,
        WD_POWER_SYSTEM_SHUTDOWN = 0x2000,
        WD_IPC_UNICAST_MSG = 0x4000,
        WD_IPC_MULTICAST_MSG = 0x8000
    }

    public enum WD_EVENT_OPTION
    {
        WD_ACKNOWLEDGE            = 0x1,
        WD_ACCEPT_CONTROL         = 0x2
    }

    public enum WD_EVENT_TYPE
    {
        WD_EVENT_TYPE_UNKNOWN = 0,
        WD_EVENT_TYPE_PCI = 1,
        WD_EVENT_TYPE_USB = 3,
        WD_EVENT_TYPE_IPC = 4
    }

    // Kernel plugin
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WD_KERNEL_PLUGIN
    {
        public UInt32 hKernelPlugIn;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=windrvr_consts.WD_KERNEL_PLUGIN_MAX_LENGTH)] 
        public String cDriverName;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=windrvr_consts.WD_KERNEL_PLUGIN_MAX_LENGTH)] 
        public String cDriverPath;
        public IntPtr pOpenData;			
    }
    [StructLayout( LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack = 8)]
    public struct WD_KERNEL_PLUGIN_CALL
    {
        public UInt32 hKernelPlugIn;
        public UInt32 dwMessage;
        public IntPtr pData;
        public UInt32 dwResult;
    }

    // Interrupts

    /// <summary>
    /// Interrupt options
    /// </summary>
    public enum WD_INTERRUPT_OPTIONS
    {
        INTERRUPT_LEVEL_SENSITIVE =  0x1,
        INTERRUPT_CMD_COPY        =  0x2,
        INTERRUPT_CE_INT_ID       =  0x4
    }

    /// <summary>
    /// Interrupt registration options
    /// </summary>
    public enum WD_INTERRUPT_TYPE
    {
        INTERRUPT_LATCHED = 0x0,
        /// <summary>
        /// Level-based (not PCI card) interrupt
        /// </summary>
        INTERRUPT_LEVEL_SENSITIVE = 0x1, 
        INTERRUPT_CE_INT_ID = 0x4,
        /// <summary>
        /// PCI1.0 interrupt
        /// </summary>
        INTERRUPT_CMD_COPY = 0x2,
        /// <summary>
        /// Level-based interrupts with callback function return value support 
        /// </summary>
        INTERRUPT_CMD_RETURN_VALUE = 0x8,
        INTERRUPT_MESSAGE = 0x10, /* Message-Signaled Interrupt (MSI) */
        INTERRUPT_MESSAGE_X = 0x20 /* Extended Message-Signaled Interrupt (MSI-X) */
    } 

    /// <summary>
    /// Interrupt results
    /// </summary>
    public enum WD_INTERRUPT_WAIT_RESULT
    {
        /// <summary>
        /// Received hardware interrupt 
        /// </summary>
        INTERRUPT_RECEIVED = 0x0,
        /// <summary>
        /// WD_IntDisable is called while the application is waiting for an interrupt. 
        /// Applies to WDC_IntWait. 
        /// </summary>
        INTERRUPT_STOPPED = 0x1,
        /// <summary>
        /// The application was interrupted by signal. 
        /// </summary>
        INTERRUPT_INTERRUPTED = 0x2 
    } 

    /// <summary>
    /// Interrupt structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WD_INTERRUPT
    {
        /// <summary>
        /// Interrupt handle
        /// </summary>
        public UInt32 hInterrupt;
        /// <summary>
        /// Interrupt type
        /// </summary>
        public UInt32 dwOptions;
        /// <summary>
        /// Pointer to interrupt command array 
        /// </summary>
        public IntPtr Cmd;
        /// <summary>
        /// Number of contiguous transfer commands to save 
        /// </summary>
        public UInt32 dwCmds;
        public WD_KERNEL_PLUGIN_CALL kpCall;
        public UInt32 fEnableOk;
        public UInt32 dwCounter;
        public UInt32 dwLost;
        public UInt32 fStopped;
        public UInt32 dwLastMessage;
        public UInt32 dwEnabledIntType;

        // Input of WD_IntDisable or WD_IntEnable
        //  hInterrupt      = IN 	hInterrupt as received by WD_IntEnable
        // Input of WD_IntEnable,WD_IntCount,WD_IntWait
        //  dwOptions       = IN 	See INTERRUPT_*
        // Input of WD_IntEnable
        //  Cmd             = IN 	Pointer to interrupt command array 
        //  dwCmds          = IN 	Number of contiguous transfer commands to save 
        //  fEnableOk       = OUT	whether WD_IntEnable succeeded
        //  dwCounter       = INOUT	number of interrupts since enable
        // Input of WD_IntWait
        //  dwLost          = OUT	Number of interrupt occurences that were not yet reported to the application via WD_IntWait  because Count is nonzero.
        // Input of WD_IntCount
        //  dwLost          = OUT	Number of interrupt occurences that were not yet reported to the application via WD_IntWait  because Count is nonzero.
        //  fStopped         = OUT	If non-zero, interrupt is disabled (count is not synchronized with an acknowledged interrupt)
        //
        // Used only if the card supports MSI/MSI-X interrupts.
        //  dwLastMessage = Last message received
        //  dwEnabledIntType = Enabled interrupt type. Could be set to INTERRUPT_LEVEL_SENSITIVE if MSI/MSI-X enabling failed.
    }

    // IOPORT transfer
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack = 8)]
    public struct WD_TRANSFER 
    { 
	    public UInt64 pPort;
	    public UInt32 	cmdTrans;
	    public UInt32 	dwBytes;
	    public UInt32 	fAutoinc;
	    public UInt32 dwOptions;
        public DATA_T Data;
        [StructLayout(LayoutKind.Explicit,Pack = 8)]
        public struct DATA_T
        {
            /// <summary>
    	    /// Byte Transfer Command
            /// </summary>
            [FieldOffset(0)] public Byte Byte;		
    	    /// <summary>
    	    /// Word Transfer Command
            /// </summary>
    	    [FieldOffset(0)] public UInt16 Word; 	
    	    /// <summary>
    	    /// Dword Transfer Command
            /// </summary>
            [FieldOffset(0)] public UInt32 Dword;
		    /// <summary>
		    /// Qword Transfer Command
            /// </summary>
    	    [FieldOffset(0)] public UInt64 Qword; 
            /// <summary>
            /// String Port Transfers Command (input/output according to transfer command). 
            /// To cooperate with WinDriver's copy transfer command feature,
            ///  use WMB/RMB instead of DMA_KERNEL_BUFFER_ALLOC
            /// </summary>
            [FieldOffset(0)] public IntPtr pBuffer; 
	    }
    } 

    /// <summary>
    /// Transfer commands
    /// </summary>
    public enum WD_TRANSFER_CMD : uint
    {
        CMD_NONE  = 0x00,
        CMD_END   = 0x01,
        CMD_MASK  = 0x02,

        RP_BYTE   = 0x0A,
        RP_WORD   = 0x0B,
        RP_DWORD  = 0x0C,
        RP_QWORD  = 0x10,
        RP_SBYTE  = 0x14,
        RP_SWORD  = 0x15,
        RP_SDWORD = 0x16,
        RP_SQWORD = 0x1A,

        WP_BYTE   = 0x0D,
        WP_WORD   = 0x0E,
        WP_DWORD  = 0x0F,
        WP_QWORD  = 0x11,
        WP_SBYTE  = 0x17,
        WP_SWORD  = 0x18,
        WP_SDWORD = 0x19,
        WP_SQWORD = 0x1B,

        RM_BYTE   = 0x1E,
        RM_WORD   = 0x1F,
        RM_DWORD  = 0x20,
        RM_QWORD  = 0x24,
        RM_SBYTE  = 0x28,
        RM_SWORD  = 0x29,
        RM_SDWORD = 0x2A,
        RM_SQWORD = 0x2E,

        /* memory write byte */
        WM_BYTE   = 0x21,
        WM_WORD   = 0x22,
        WM_DWORD  = 0x23,
        WM_QWORD  = 0x25,
        WM_SBYTE  = 0x2B,
        WM_SWORD  = 0x2C,
        WM_SDWORD = 0x2D,
        WM_SQWORD = 0x2F          
    }
    public enum TRANSFER_OPTIONS
    {
        USB_ISOCH_NOASAP = 0x80,
        USB_ISOCH_FULL_PACKETS_ONLY = 0x20,
        USB_ISOCH_RESET = 0x10,
        USB_ABORT_PIPE = 0x40, 
        USB_BULK_INT_URB_SIZE_OVERRIDE_128K = 0x100
    }

    // clean up
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]  
    public struct WD_CARD_CLEANUP
    {
        /// <summary>
        /// Unique card handle
        /// </summary>
        public UInt32 hCard;
        /// <summary>
        /// Pointer to array of transfer commands to peform at cleanup
        /// </summary>
        public IntPtr Cmd;
        /// <summary>
        /// Number of transfer commands in Cmd array
        /// </summary>
        public UInt32 dwCmds;
        /// <summary>
        /// Options of the cleanup operation. Currently not in use..
        /// </summary>
        public UInt32 dwOptions;
    }
        
    // DMA
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]    
    public struct WD_DMA_PAGE 
    {
        public UInt64 pPhysicalAddr;
        public UInt32 dwBytes;
    }

    public enum WD_DMA_OPTIONS
    {
        /// <summary>
        /// Driver allocates a kernel buffer
        /// </summary>
        DMA_KERNEL_BUFFER_ALLOC = 0x1,
        /// <summary>
        /// Low 16MB kernel buffer
        /// </summary>
        DMA_KBUF_BELOW_16M      = 0x2, 
        /// <summary>
        /// Allow buffers larger than 128KB
        /// </summary>
        DMA_LARGE_BUFFER        = 0x4,          
        /// <summary>
        /// Map memory as cached
        /// </summary>
        DMA_ALLOW_CACHE         = 0x8,
        DMA_KERNEL_ONLY_MAP     = 0x10,
        /// <summary>
        /// Direction of DMA transaction from device to memory
        /// </summary>
        DMA_FROM_DEVICE         = 0x20,
        /// <summary>
        /// Direction of DMA transaction from memory to device
        /// </summary>
        DMA_TO_DEVICE           = 0x40,
        /// <summary>
        /// Direction of DMA transaction is both from memory to device and vice versa.
        /// This option is valid for contiguous DMA buffer (not for scatter/gather DMA buffer).
        /// This option is useful in performance-sensitive scenarios 
        ///        on architectures with flushing mechanism.
        ///        The memory will not be flushed after a direction change.
        /// User must take care manually to flush the memory.
        /// </summary>
        DMA_TO_FROM_DEVICE      = 0x60,
        /// <summary>
        /// Direction of DMA transaction is both from memory to device and vice versa.
        /// This option is valid for contiguous DMA buffer (not for scatter/gather DMA buffer).
        /// This option is useful in performance-sensitive scenarios on Windows.
        /// Direction may change without a need for manual memory flushing.
        /// If WDC_DMASyncCpu/WDC_DMASyncIo is called, direction doesn't change.
        /// </summary>
        DMA_READ_FROM_DEVICE   = 0x20,
        /// <summary>
        /// Direction of DMA transaction is both from memory to device and vice versa.
        /// This option is valid for contiguous DMA buffer (not for scatter/gather DMA buffer).
        /// This option is useful in performance-sensitive scenarios on Windows.
        /// Direction may change without a need for manual memory flushing.
        /// If WDC_DMASyncCpu/WDC_DMASyncIo is called, direction doesn't change.
        /// </summary>
        DMA_WRITE_TO_DEVICE    = 0x40,
        /// <summary>
        /// Used to obtain direction of scatter/gather transaction when it is not known before the device is accessed.
        /// Must be used along with direction from device or to device.
        /// Relevant only for Windows, on systems with multiple physical CPUs.
        /// </summary>
        DMA_DIRECTION_MASK     = 0x60,
        DMA_RESERVED_MEM       = 0x400,
        DMA_ALLOW_64BIT_ADDRESS = 0x80
    }

    // IPC
	[StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
	public struct IPC
    {
	    public UInt32  hIpc;
    	
	    public UInt32  dwSubGroupID;
    	
	    public UInt32  dwGroupID;
    	
	    public UInt32  dwSenderUID;
    	
	    public UInt32 dwMsgID;
	    public UInt64 qwMsgData;
    }

    // USB
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_CONFIGURATION
    {
        public WDU_CONFIGURATION_DESCRIPTOR Descriptor;
        public UInt32 dwNumInterfaces;
        public IntPtr pInterfaces;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_CONFIGURATION_DESCRIPTOR
    {
        public byte bLength;
        /// <summary>
        /// CONFIGURATION descriptor Type (i.e. 0x02)
        /// </summary>
        public byte bDescriptorType;
        /// <summary>
        /// Total length of the CONFIGURATION descriptor
        /// </summary>
        public ushort wTotalLength;
        /// <summary>
        /// Number of interfaces in the configuration starting from zero index
        /// </summary>
        public byte bNumInterfaces;
        /// <summary>
        /// A unique identification value for this configuration
        /// which is used by the host when setting the configuration
        /// </summary>
        public byte bConfigurationValue;
        public byte iConfiguration;
        public byte bmAttributes;
        public byte MaxPower;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_DEVICE
    {
        public WDU_DEVICE_DESCRIPTOR Descriptor;
        public WDU_PIPE_INFO Pipe0;
        public IntPtr pConfigs;
        public IntPtr pActiveConfig;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_DEVICE_DESCRIPTOR
    {
        public byte bLength;
        public byte bDescriptorType;
        public ushort bcdUSB;
        public byte bDeviceCls;
        public byte bDeviceSubCls;
        public byte bDeviceProtocol;
        public byte bMaxPacketSize0;
        public ushort idVendor;
        public ushort idProduct;
        public ushort bcdDevice;
        public byte iManufacturer;
        public byte iProduct;
        public byte iSerialNumber;
        /// <summary>
        /// Total number of configurations the device supports
        /// </summary>
        public byte bNumConfigurations;
    }

    public enum WDU_DIR
    {
        WDU_DIR_IN = 0x01,
        WDU_DIR_OUT = 0x02,
        WDU_DIR_IN_OUT = 0x03
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_ENDPOINT_DESCRIPTOR
    {
        public byte bLength;
        /// <summary>
        /// ENDPOINT descriptor type descriptor Type (i.e. 0x05)
        /// </summary>
        public byte bDescriptorType;
        /// <summary>
        /// Bits 3..0: The endpoint number
        /// Bit 7: Direction, Ignored for control endpoints (0 = OUT endpoint, 1 = IN endpoint)
        /// </summary>
        public byte bEndpointAddress;
        /// <summary>
        /// Bits 1..0: Transfer type 
        ///        (0 = Control, 1 = Isochronous, 2 = Bulk, 3 = Interrupt),
        /// /// All other bits must be reset.
        /// </summary>
        public byte bmAttributes;
        /// <summary>
        /// Maximum packet size this endpoint can sustain
        /// </summary>
        public ushort wMaxPacketSize;
        public byte bInterval;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_INTERFACE
    {
        public IntPtr pAlternateSettings;
        public UInt32 dwNumAltSettings;
        public IntPtr pActiveAltSetting;
    }
    [StructLayout( LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack = 8)]
    public struct WDU_ALTERNATE_SETTING
    {
        public WDU_INTERFACE_DESCRIPTOR Descriptor;
        public IntPtr pEndpointDescriptors;
        public IntPtr pPipes;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_INTERFACE_DESCRIPTOR
    {
        public byte bLength;
        /// <summary>
        /// INTERFACE descriptor type (i.e. 0x04)
        /// </summary>
        public byte bDescriptorType;
        /// <summary>
        /// Number of interfaces IN THE ALTERNATE SETTING STARTING FROM THE ZERO INDEX
        /// </summary>
        public byte bInterfaceNumber;
        public byte bAlternateSetting;
        /// <summary>
        /// Number of endpoints the interface supports
        /// </summary>
        public byte bNumEndpoints;
        public byte bInterfaceCls;
        public byte bInterfaceSubCls;
        public byte bInterfaceProtocol;
        public byte iInterface;
    }

    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]
    public struct WDU_PIPE_INFO
    {
        /// <summary>
        /// bits 0..3: Endpoint address: 1,... is for OUT; 0x81,... is for IN
        /// </summary>
        public UInt32 dwNumber;
        public UInt32 dwMaximumPacketSize;
        public UInt32 type;
        public UInt32 direction;
        public UInt32 dwInterval;
    }
    public enum USB_PIPE_TYPE
    {
        PIPE_TYPE_CONTROL = 0x0,
        PIPE_TYPE_ISOCHRONOUS = 0x1,
        PIPE_TYPE_BULK = 0x2,
        PIPE_TYPE_INTERRUPT = 0x3
    }
    public enum WDU_SELECTIVE_SUSPEND_OPTIONS
    {
        WDU_SELECTIVE_SUSPEND_SUBMIT = 0x01,   
        WDU_SELECTIVE_SUSPEND_CANCEL = 0x02    
    }

    public enum WDU_WAKEUP_OPTIONS
    {
        WDU_WAKEUP_ENABLE = 0x01,        
        WDU_WAKEUP_DISABLE = 0x02,       
    }
    // sleep
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=8)]  
    public struct WD_SLEEP
    {
        /// <summary>
        /// Microseconds to sleep
        /// </summary>
        public UInt32 dwMicroSeconds;
        /// <summary>
        /// Sleep options
        /// </summary>
        public UInt32 dwOptions;
    }
}

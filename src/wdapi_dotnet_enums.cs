using System;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// ENUM for the debug level
    /// </summary>
    public enum DEBUG_LEVEL
    {
        D_TRACE = 0x4,/* Level for tracing device I/O access 
                                         and initialization information */
	    D_INFO = 0x3,	/* Level for informational messages */
	    D_WARN = 0x2,	/* Level for warning messages that may
				                         indicate unwanted behavior */
	    D_ERROR = 0x1, /* Level for error messages that indicate
				                         that a serious error or violation
				                         has occured */
	    D_OFF = 0x0	/* Level for no debugging output */
    }
    /// <summary>
    /// ENUM for the debug section
    /// </summary>
    public enum DEBUG_SECTION
    {
        S_KER_BUF = 0x80000,		/* Kernel board buffer */
        S_IPC = 0x40000, 			/* Inter process communication */
        S_EVENT = 0x20000, 		/* Events */
        S_KER_PLUG = 0x10000,	/* Kernel plugin */
        S_USB = 0x8000,			/* USB */
        S_KER_DRV = 0x4000,		/* Kernel driver */
        S_CARD_REG = 0x2000,		/* Configuration registers */
        S_PNP = 0x1000, 			/* Plug and Play */
        S_ISAPNP = 0x0400, 		/* ISAPNP */
        S_LICENSE = 0x0200, 		/* License */
        S_MISC = 0x0100, 			/* Misc */
        S_DMA = 0x0080, 			/* DMA */
        S_PCI = 0x0040, 			/* PCI configuration space */
        S_INT = 0x0020, 			/* Interrupts */
        S_MEM = 0x0010, 			/* Memory */
        S_IO = 0x0008, 			/* I/O */
        S_ALL = unchecked((int)0xFFFFFFFF)			/* All */
    }
    /// <summary>
    /// ENUM for the debug command
    /// </summary>
    public enum DEBUG_COMMAND
    {
        DEBUG_CLOCK_RESET = 0xB,	/* clock resets */
        DEBUG_DUMP_CLOCK_OFF = 0xA,	/* turn off clock dump */
        DEBUG_DUMP_CLOCK_ON = 0x9,	/* turn on clock dump */
        KERNEL_DEBUGGER_OFF = 0x8,	/* turns off kernel debugger */
        KERNEL_DEBUGGER_ON = 0x7, 	/* turns on kernel debugger */
        DEBUG_DUMP_SEC_OFF = 0x6, 	/* turns off section dump */
        DEBUG_DUMP_SEC_ON = 0x5, 	/* turns on section dump */
        DEBUG_CLEAR_BUFFER = 0x4,	/* clear WinDriver log */
        DEBUG_SET_BUFFER = 0x3,	/* sets debug target */
        DEBUG_SET_FILTER = 0x2,	/* Sets the debug filter */
        DEBUG_STATUS = 0x1		/* retrieves the debug filter */
    }

    /// <summary>
    /// bit ENUM
    /// </summary>
    public enum BITS: uint
    {
	    BIT0 = 0x00000001,
	    BIT1 = 0x00000002,
	    BIT2 = 0x00000004,
	    BIT3 = 0x00000008,
	    BIT4 = 0x00000010,
	    BIT5 = 0x00000020,
	    BIT6 = 0x00000040,
	    BIT7 = 0x00000080,
	    BIT8 = 0x00000100,
	    BIT9 = 0x00000200,
	    BIT10 = 0x00000400,
        BIT11 = 0x00000800,
        BIT12 = 0x00001000,
        BIT13 = 0x00002000,
        BIT14 = 0x00004000,
        BIT15 = 0x00008000,
        BIT16 = 0x00010000,
        BIT17 = 0x00020000,
        BIT18 = 0x00040000,
        BIT19 = 0x00080000,
        BIT20 = 0x00100000,
        BIT21 = 0x00200000,
        BIT22 = 0x00400000,
        BIT23 = 0x00800000,
        BIT24 = 0x01000000,
        BIT25 = 0x02000000,
        BIT26 = 0x04000000,
        BIT27 = 0x08000000,
        BIT28 = 0x10000000,
        BIT29 = 0x20000000,
        BIT30 = 0x40000000,
        BIT31 = 0x80000000,
    }
}

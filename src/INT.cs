using System;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// INT struct
    /// </summary>
    public struct INT
    {
        /* Interrupt options */
        public UInt32 dwInterrupt; /* Info on interrupt requested/acquired */
        public UInt32 dwOptions;   /* A combination of one or more of the 
                                        INTERRUPT_* flags */
        public UInt32 hInterrupt;  /* Handle to interrupt (returns from
                                        WD_InterruptEnable) */
        public UInt32 dwReserved1; /* Reserved */
        public UInt64 pReserved2;  /* Reserved */
    }
}

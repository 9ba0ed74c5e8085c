/*
 * Declares a P/Invoke binding to the native `Stat2Str` export, which takes a 32-bit status code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Melratia.wdapi_dotnet
{
    internal struct utils_nonmanaged
    {
        /// <summary>
        /// The result is a raw `SByte*`, so callers must read it in an unsafe context.
        /// </summary>
        [DllImport("wdapi1270.dll", EntryPoint = "Stat2Str")]
        public static extern unsafe SByte* Stat2Str(UInt32 dwStatus);
    }
}

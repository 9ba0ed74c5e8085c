/*
 * Holds a debug message with its level and section, and wraps native calls that return ANSI
 * C-string pointers as managed strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet {
 public class WD_DEBUG_ADD {
  public string pcBuffer;
  public uint dwLevel;
  public uint dwSection;

  public WD_DEBUG_ADD() {
   pcBuffer = new string('\0', 256);
  }
 }

 public struct windrvr_decl {
  /// <summary>
  /// Wraps the returned native pointer in an IntPtr and copies the ANSI text up to its NUL, and a
  /// zero pointer gives null.
  /// </summary>
  public static unsafe string WD_DriverName(string sName) {
   return Marshal.PtrToStringAnsi(new IntPtr(windrvr_decl_nonmanaged.WD_DriverName(sName)));
  }
 }

 public struct utils {

  /// <summary>
  /// Bound by name in wdapi1270.dll, with the format string marshalled as ANSI.
  /// </summary>
  [DllImport("wdapi1270.dll", EntryPoint = "PrintDbgMessage")]
  [System.Runtime.CompilerServices.MethodImpl(
   System.Runtime.CompilerServices.MethodImplOptions.ForwardRef
  )]
  private static extern void PrintDbgMessage(
   uint dwLevel, uint dwSection,
   [MarshalAs(UnmanagedType.LPStr)]
   string sFormat, params object[] args);
  public static unsafe string Stat2Str(uint dwStatus) {
   return Marshal.PtrToStringAnsi(new IntPtr(utils_nonmanaged.Stat2Str(dwStatus)));
  }
 }
}

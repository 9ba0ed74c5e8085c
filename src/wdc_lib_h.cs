/*
 * Describes PCI scan results, converts between access sizes and modes, reads and writes raw
 * memory, and reads fields out of a device record. Each memory access builds a pointer from a base
 * address plus a byte offset, then reads or writes that width through Marshal. The device helpers
 * reach into nested card, plug-in and interrupt records, and the address-descriptor helpers unbox
 * a boxed value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Melratia.wdapi_dotnet {
 public class WDC_PCI_SCAN_RESULT {
  public uint dwNumDevices;

  public WD_PCI_ID[] deviceId;

  public WD_PCI_SLOT[] deviceSlot;

  public WDC_PCI_SCAN_RESULT() {
   dwNumDevices = 0;
   deviceId = new WD_PCI_ID[windrvr_consts.WD_PCI_CARDS];
   deviceSlot = new WD_PCI_SLOT[windrvr_consts.WD_PCI_CARDS];
  }
 }

 public class WDC_PCI_SCAN_CAPS_RESULT {
  public uint dwNumCaps;

  public WD_PCI_CAP[] pciCaps;

  public WDC_PCI_SCAN_CAPS_RESULT() {
   dwNumCaps = 0;

   pciCaps = new WD_PCI_CAP[windrvr_consts.WD_PCI_MAX_CAPS];
  }

 }

 public struct wdc_lib_macros {
  public static uint WDC_ADDR_MODE_TO_SIZE(WDC_ADDR_MODE mode) {
   return (uint)mode;
  }
  /// <summary>
  /// Picks the smallest mode that holds size bytes: 0 or 1 gives 8-bit, 2 gives 16-bit, 3 or 4
  /// gives 32-bit, and 5 or more gives 64-bit.
  /// </summary>
  public static WDC_ADDR_MODE WDC_ADDR_SIZE_TO_MODE(uint size) {
   if (size > 4)
    return WDC_ADDR_MODE.WDC_MODE_64;
   else if (size > 2)
    return WDC_ADDR_MODE.WDC_MODE_32;
   else if (size > 1)
    return WDC_ADDR_MODE.WDC_MODE_16;
   else
    return WDC_ADDR_MODE.WDC_MODE_8;
  }

  /// <summary>
  /// Adds off to addr in unchecked ulong arithmetic and converts the sum to a pointer. The address
  /// must be readable in this process, or the read faults.
  /// </summary>
  public static byte WDC_ReadMem8(ulong addr, uint off) {
   return Marshal.ReadByte(new IntPtr((Int64)(addr + off)));
  }
  /// <summary>
  /// Reinterprets the signed 16-bit read as ushort, so a stored 0xFFFF returns 65535 rather than
  /// -1.
  /// </summary>
  public static ushort WDC_ReadMem16(ulong addr, uint off) {
   return (ushort)Marshal.ReadInt16(new IntPtr((Int64)(addr + off)));
  }
  public static uint WDC_ReadMem32(ulong addr, uint off) {
   return (uint)Marshal.ReadInt32(new IntPtr((Int64)(addr + off)));
  }
  public static ulong WDC_ReadMem64(ulong addr, uint off) {
   return (ulong)Marshal.ReadInt64(new IntPtr((Int64)(addr + off)));
  }

  public static void WDC_WriteMem8(ulong addr, uint off, byte val) {

   Marshal.WriteByte(new IntPtr((Int64)(addr + off)), val);
  }
  /// <summary>
  /// Casts val bit for bit to a signed 16-bit value before writing, so 0x8000 is stored unchanged.
  /// </summary>
  public static void WDC_WriteMem16(ulong addr, uint off,
   ushort val) {
   Marshal.WriteInt16(new IntPtr((Int64)(addr + off)), (Int16)val);
  }
  public static void WDC_WriteMem32(ulong addr, uint off,
   uint val) {
   Marshal.WriteInt32(new IntPtr((Int64)(addr + off)), (Int32)val);
  }
  public static void WDC_WriteMem64(ulong addr, uint off,
   ulong val) {
   Marshal.WriteInt64(new IntPtr((Int64)(addr + off)), (Int64)val);
  }
 }

 /// <summary>
 /// Holds the state for one opened device: its PCI identity and slot, address-space descriptors,
 /// card registration, kernel plug-in, interrupt and event records, and native handles. The helpers
 /// below read fields from it.
 /// </summary>
 public class WDC_DEVICE {

  protected internal IntPtr pWrapData;

  protected internal GCHandle hIntCmdsPin;
  public WD_PCI_ID id;
  public WD_PCI_SLOT slot;

  public uint dwNumAddrSpaces;

  public WDC_ADDR_DESC[] pAddrDesc;

  public WD_CARD_REGISTER cardReg;
  public WD_KERNEL_PLUGIN kerPlug;

  public WD_INTERRUPT Int;
  public IntPtr hIntThread;
  public WD_EVENT Event;
  public IntPtr hEvent;
  public IntPtr hDev;

 }

 public struct wdc_defs_macros {

  /// <summary>
  /// Unboxes addrDesc, so anything but a boxed WDC_ADDR_DESC throws InvalidCastException, and null
  /// throws NullReferenceException.
  /// </summary>
  public static ulong WDC_MEM_DIRECT_ADDR(ValueType addrDesc) {
   return ((WDC_ADDR_DESC)addrDesc).pUserDirectMemAddr;
  }

  public static bool WDC_ADDR_IS_MEM(ValueType addrDesc) {
   return ((WDC_ADDR_DESC)addrDesc).fIsMemory;
  }

  public static uint WDC_GET_KP_HANDLE(WDC_DEVICE wdcDevice) {
   return wdcDevice.kerPlug.hKernelPlugIn;
  }

  /// <summary>
  /// A device counts as using a kernel plug-in whenever its plug-in handle is nonzero.
  /// </summary>
  public static bool WDC_IS_KP(WDC_DEVICE wdcDevice) {
   return WDC_GET_KP_HANDLE(wdcDevice) != 0;
  }

  public static WD_CARD WDC_GET_PCARD(WDC_DEVICE wdcDevice) {
   return wdcDevice.cardReg.Card;
  }

  public static uint WDC_GET_CARD_HANDLE(WDC_DEVICE wdcDevice) {
   return wdcDevice.cardReg.hCard;
  }

  public static WD_PCI_SLOT WDC_GET_PPCI_SLOT(WDC_DEVICE
   wdcDevice) {
   return wdcDevice.slot;
  }

  /// <summary>
  /// Indexes pAddrDesc directly, so dwAddrSpace must be below its length, or
  /// IndexOutOfRangeException is thrown.
  /// </summary>
  public static WDC_ADDR_DESC WDC_GET_ADDR_DESC(WDC_DEVICE
   wdcDevice,
   uint dwAddrSpace) {
   return wdcDevice.pAddrDesc[dwAddrSpace];
  }

  public static uint WDC_GET_ENABLED_INT_TYPE(WDC_DEVICE
   wdcDevice) {
   return wdcDevice.Int.dwEnabledIntType;
  }

  public static uint WDC_GET_ENABLED_INT_LAST_MSG(WDC_DEVICE
   wdcDevice) {
   return wdcDevice.Int.dwLastMessage;
  }

  /// <summary>
  /// True when either bit of the 0x30 mask is set: 0x10 or 0x20 gives true, and 0x01 gives false.
  /// </summary>
  public static bool WDC_INT_IS_MSI(uint dwIntType) {
   return (dwIntType & 0x30) != 0;
  }
 }
}

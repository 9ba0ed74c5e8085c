/*
 * Describes a driver event: its handles, type, action and options, a union of PCI, USB or IPC
 * data, and USB match tables.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_EVENT {

  public uint hEvent;
  public uint dwEventType;
  public uint dwAction;
  public uint dwEventId;
  public uint hKernelPlugIn;
  public uint dwOptions;
  public U u;
  public uint dwNumMatchTables;
  public WDU_MATCH_TABLE[] matchTables;

  /// <summary>
  /// Explicit layout puts Pci, Usb and Ipc all at offset 0, so they share storage and writing one
  /// overwrites the others.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(
   System.Runtime.InteropServices.LayoutKind.Explicit, Pack = 
   8
  )]
  public struct U {

   [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
   public PCI Pci;

   [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
   public USB Usb;

   [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
   public IPC Ipc;
  }

  public WD_EVENT() {

   // Only one match table is allocated.
   matchTables = new WDU_MATCH_TABLE[1];

  }

 }
}

/*
 * Holds USB vendor, product and class fields used to match a device.
 */
namespace Melratia.wdapi_dotnet {
 public struct WDU_MATCH_TABLE {
  public ushort wVendorId;
  public ushort wProductId;
  public byte bDeviceClass;
  public byte bDeviceSubClass;
  public byte bInterfaceClass;
  public byte bInterfaceSubClass;
  public byte bInterfaceProtocol;

  /// <summary>
  /// Takes signed 16-bit IDs and casts them bit for bit to ushort, so -1 becomes 0xFFFF. All class
  /// and protocol fields start at zero.
  /// </summary>
  public WDU_MATCH_TABLE(short _wVendorId, short _wProductId) {
   wVendorId = (ushort)_wVendorId;
   wProductId = (ushort)_wProductId;
   bDeviceClass = 0;
   bDeviceSubClass = 0;
   bInterfaceClass = 0;
   bInterfaceSubClass = 0;
   bInterfaceProtocol = 0;
  }
 }
}

/*
 * Holds a version number and a 128-element signed byte text buffer.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_VERSION {

  public uint dwVer;
  public sbyte[] cVer;

  public WD_VERSION() {
   cVer = new sbyte[128];
  }
 }
}

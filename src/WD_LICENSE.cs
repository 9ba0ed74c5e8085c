/*
 * Holds two licence words and a 3072-element (1024 * 3) signed byte text buffer.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_LICENSE {

  public sbyte[] cLicense;

  public uint dwLicense;
  public uint dwLicense2;

  public WD_LICENSE() {
   cLicense = new sbyte[((1024 * 3))];
  }
 }
}

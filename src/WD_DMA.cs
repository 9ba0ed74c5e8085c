/*
 * Describes a DMA buffer, and the constructor preallocates 256 page entries, because (1024 * 1024)
 * / (1024 * 4) = 256.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_DMA {

  public uint hDma;
  public System.IntPtr pUserAddr;
  public ulong pKernelAddr;
  public uint dwBytes;
  public uint dwOptions;
  public uint dwPages;
  public uint hCard;

  public WD_DMA_PAGE[] Page;

  public WD_DMA() {
   Page = new WD_DMA_PAGE[((((1024 * 1024)) / (1024 * 4)))];

  }

 }
}

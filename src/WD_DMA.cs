/*
 * Describes a DMA buffer, and the constructor preallocates WD_DMA_PAGES (256) page entries.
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
   Page = new WD_DMA_PAGE[windrvr_consts.WD_DMA_PAGES];

  }

 }
}

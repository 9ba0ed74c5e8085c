/*
 * Holds a PCI slot, a capability ID, options and a count, with room for 50 capabilities.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_PCI_SCAN_CAPS {
  public WD_PCI_SLOT pciSlot;
  public uint dwCapId;
  public uint dwOptions;
  public uint dwNumCaps;

  public WD_PCI_CAP[] pciCaps;

  public WD_PCI_SCAN_CAPS() {

   pciCaps = new WD_PCI_CAP[windrvr_consts.WD_PCI_MAX_CAPS];
  }

 }
}

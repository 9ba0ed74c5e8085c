/*
 * Holds a PCI scan's search ID, options and card count, with two 256-entry arrays for card IDs and
 * slots.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_PCI_SCAN_CARDS {
  public WD_PCI_ID searchId;
  public uint dwCards;

  public WD_PCI_ID[] cardId;

  public WD_PCI_SLOT[] cardSlot;

  public uint dwOptions;

  public WD_PCI_SCAN_CARDS() {
   cardId = new WD_PCI_ID[windrvr_consts.WD_PCI_CARDS];
   cardSlot = new WD_PCI_SLOT[windrvr_consts.WD_PCI_CARDS];
  }
 }
}

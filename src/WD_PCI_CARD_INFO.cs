/*
 * Pairs a PCI slot with a card, and the card is created empty on construction.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_PCI_CARD_INFO {
  public WD_PCI_SLOT pciSlot;

  public WD_CARD Card;

  public WD_PCI_CARD_INFO() {
   Card = new WD_CARD();

  }
 }
}

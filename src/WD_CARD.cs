/*
 * Holds a card's item count and a preallocated array of WD_CARD_ITEMS (20) items.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_CARD {

  public uint dwItems;

  public WD_ITEMS[] Item;

  public WD_CARD() {

   Item = new WD_ITEMS[windrvr_consts.WD_CARD_ITEMS];
  }

 }
}

/*
 * Holds a card's item count and a preallocated array of 20 items (5 * 4).
 */
namespace Melratia.wdapi_dotnet {
 public class WD_CARD {

  public uint dwItems;

  public WD_ITEMS[] Item;

  public WD_CARD() {

   Item = new WD_ITEMS[(5 * 4)];
  }

 }
}

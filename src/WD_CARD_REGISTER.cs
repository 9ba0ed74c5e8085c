/*
 * Bundles a card with its registration handle and options. The name starts as 32 NUL characters
 * and the description as 100.
 */
namespace Melratia.wdapi_dotnet {
 public class WD_CARD_REGISTER {

  public WD_CARD Card;

  public uint fCheckLockOnly;

  public uint hCard;

  public uint dwOptions;

  public string cName;
  public string cDescription;

  public WD_CARD_REGISTER() {
   cName = new string('\0', 32);
   cDescription = new string('\0', 100);
  }
 }
}

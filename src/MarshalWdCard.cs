using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_CARD structure custom marshaler
    /// </summary>
    public partial class MarshalWdCard: WDC_CustomMarshaler
    {
        #region Members
        private WD_CARD wdCard;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdCard();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pWdCard">A pointer to the native WD_CARD.</param>
        /// <returns>A new WD_CARD, kept in wdCard, with its item count and items.</returns>
        public override object MarshalNativeToManaged(IntPtr pWdCard)
        {
            wdCard = new WD_CARD();
            wdCard.dwItems = (uint)Marshal.ReadInt32(pWdCard, 0);
            PtrToArray(pWdCard + 8, wdCard.Item, windrvr_consts.WD_CARD_ITEMS);

            return wdCard;
        }
        /// <summary>
        /// Converts the managed data to unmanaged data.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be converted.</param>
        /// <returns>An System.IntPtr that represents the unmanaged view of the managed object.</returns>
        public override IntPtr MarshalManagedToNative(object ManagedObj)
        {
            return IntPtr.Zero;
        }
        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        /// <returns>The size, in bytes , of the native data (0).</returns>
        public override int GetNativeDataSize()
        {
            return 0;
        }
        /// <summary>
        /// Performs necessary cleanup of the unmanaged data when it is no longer needed.
        /// </summary>
        /// <param name="pNativeData">A pointer to the unmanaged data to be destroyed.</param>
        public override void CleanUpNativeData(IntPtr pNativeData)
        {
        }
        /// <summary>
        /// Performs necessary cleanup of the managed data when it is no longer needed.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be destroyed.</param>
        public override void CleanUpManagedData(object ManagedObj)
        {
        }
        #endregion
    }
}

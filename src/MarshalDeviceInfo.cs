using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_PCI_CARD_INFO structure custom marshaler
    /// </summary>
    public partial class MarshalDeviceInfo: WDC_CustomMarshaler
    {
        #region Members
        private WD_PCI_CARD_INFO wdCardInfo;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalDeviceInfo();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pNativeData">A pointer to the native WD_PCI_CARD_INFO.</param>
        /// <returns>The WD_PCI_CARD_INFO kept by MarshalManagedToNative, with its slot and card filled from the native record.</returns>
        public override object MarshalNativeToManaged(IntPtr pNativeData)
        {
            wdCardInfo.pciSlot = Marshal.PtrToStructure<WD_PCI_SLOT>(pNativeData);
            wdCardInfo.Card = (WD_CARD)new MarshalWdCard().MarshalNativeToManaged(pNativeData + 16);

            return wdCardInfo;
        }
        /// <summary>
        /// Converts the managed data to unmanaged data.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be converted.</param>
        /// <returns>An System.IntPtr that represents the unmanaged view of the managed object.</returns>
        public override IntPtr MarshalManagedToNative(object ManagedObj)
        {
            IntPtr pNativeData = Marshal.AllocHGlobal(GetNativeDataSize());
            wdCardInfo = ManagedObj as WD_PCI_CARD_INFO;
            Marshal.StructureToPtr(wdCardInfo.pciSlot, pNativeData, false);

            return pNativeData;
        }
        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        /// <returns>The size, in bytes , of the native data (6252).</returns>
        public override int GetNativeDataSize()
        {
            return 6252;
        }
        /// <summary>
        /// Performs necessary cleanup of the unmanaged data when it is no longer needed.
        /// </summary>
        /// <param name="pNativeData">A pointer to the unmanaged data to be destroyed.</param>
        public override void CleanUpNativeData(IntPtr pNativeData)
        {
            Marshal.FreeHGlobal(pNativeData);
        }
        /// <summary>
        /// Performs necessary cleanup of the managed data when it is no longer needed.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be destroyed.</param>
        public override void CleanUpManagedData(object ManagedObj)
        {
            ManagedObj = wdCardInfo;
        }
        #endregion
    }
}

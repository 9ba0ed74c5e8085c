using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// PCI scan result custom marshaler
    /// </summary>
    public partial class MarshalScanResult: WDC_CustomMarshaler
    {
        #region Members
        private WDC_PCI_SCAN_RESULT scanResult;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalScanResult();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pScanResult">A pointer to the unmanaged data to be wrapped.</param>
        /// <returns>The WDC_PCI_SCAN_RESULT kept by MarshalManagedToNative (a new one when none was kept), filled from the native record.</returns>
        public override object MarshalNativeToManaged(IntPtr pScanResult)
        {
            if (scanResult == null)
                scanResult = new WDC_PCI_SCAN_RESULT();
            scanResult.dwNumDevices = (uint)Marshal.ReadInt32(pScanResult, 0);
            PtrToArray(pScanResult + 4, scanResult.deviceId, windrvr_consts.WD_PCI_CARDS);
            PtrToArray(pScanResult + 2052, scanResult.deviceSlot, windrvr_consts.WD_PCI_CARDS);

            return scanResult;
        }
        /// <summary>
        /// Converts the managed data to unmanaged data.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be converted.</param>
        /// <returns>An System.IntPtr that represents the unmanaged view of the managed object.</returns>
        public override IntPtr MarshalManagedToNative(object ManagedObj)
        {
            IntPtr pScanResult = Marshal.AllocHGlobal(GetNativeDataSize());
            scanResult = ManagedObj as WDC_PCI_SCAN_RESULT;

            return pScanResult;
        }
        /// <summary>
        /// Returns the size of the native data to be marshaled.
        /// </summary>
        /// <returns>The size, in bytes , of the native data (5124).</returns>
        public override int GetNativeDataSize()
        {
            return 5124;
        }
        /// <summary>
        /// Performs necessary cleanup of the unmanaged data when it is no longer needed.
        /// </summary>
        /// <param name="pScanResult">A pointer to the unmanaged data to be destroyed.</param>
        public override void CleanUpNativeData(IntPtr pScanResult)
        {
            Marshal.FreeHGlobal(pScanResult);
        }
        /// <summary>
        /// Performs necessary cleanup of the managed data when it is no longer needed.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be destroyed.</param>
        public override void CleanUpManagedData(object ManagedObj)
        {
            ManagedObj = scanResult;
        }
        #endregion
    }
}

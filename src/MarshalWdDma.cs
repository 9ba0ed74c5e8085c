using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_DMA structure custom marshaler
    /// </summary>
    public partial class MarshalWdDma: WDC_CustomMarshaler
    {
        #region Members
        private WD_DMA wdDma;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdDma();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pWdDma">A pointer to the native WD_DMA.</param>
        /// <returns>A new WD_DMA, kept in wdDma, with its fields and its dwPages pages.</returns>
        public override object MarshalNativeToManaged(IntPtr pWdDma)
        {
            wdDma = new WD_DMA();
            wdDma.hDma = (uint)Marshal.ReadInt32(pWdDma, 0);
            wdDma.pUserAddr = Marshal.ReadIntPtr(pWdDma, 8);
            wdDma.pKernelAddr = (ulong)Marshal.ReadInt64(pWdDma, 16);
            wdDma.dwBytes = (uint)Marshal.ReadInt32(pWdDma, 24);
            wdDma.dwOptions = (uint)Marshal.ReadInt32(pWdDma, 28);
            wdDma.dwPages = (uint)Marshal.ReadInt32(pWdDma, 32);
            wdDma.hCard = (uint)Marshal.ReadInt32(pWdDma, 36);
            PtrToArray(pWdDma + 40, wdDma.Page, (int)wdDma.dwPages);

            return wdDma;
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

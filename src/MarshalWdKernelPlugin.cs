using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_KERNEL_PLUGIN structure custom marshaler
    /// </summary>
    public partial class MarshalWdKernelPlugin: WDC_CustomMarshaler
    {
        #region Members
        private WD_KERNEL_PLUGIN wdKernelPlugin;
        #endregion
        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdKernelPlugin();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pWdKernelPlugin">A pointer to the native WD_KERNEL_PLUGIN.</param>
        /// <returns>The WD_KERNEL_PLUGIN read from the record, kept in wdKernelPlugin.</returns>
        public override object MarshalNativeToManaged(IntPtr pWdKernelPlugin)
        {
            wdKernelPlugin = Marshal.PtrToStructure<WD_KERNEL_PLUGIN>(pWdKernelPlugin);

            return wdKernelPlugin;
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

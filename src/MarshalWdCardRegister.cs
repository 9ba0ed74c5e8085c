using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_CARD_REGISTER structure custom marshaler
    /// </summary>
    public partial class MarshalWdCardRegister: WDC_CustomMarshaler
    {
        #region Members
        private WD_CARD_REGISTER wdCardRegister;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdCardRegister();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pWdCardRegister">A pointer to the native WD_CARD_REGISTER.</param>
        /// <returns>A new WD_CARD_REGISTER, kept in wdCardRegister, with its card, handle, options, name and description.</returns>
        public override object MarshalNativeToManaged(IntPtr pWdCardRegister)
        {
            wdCardRegister = new WD_CARD_REGISTER();
            wdCardRegister.Card = (WD_CARD)new MarshalWdCard().MarshalNativeToManaged(pWdCardRegister);
            wdCardRegister.fCheckLockOnly = (uint)Marshal.ReadInt32(pWdCardRegister, 1128);
            wdCardRegister.hCard = (uint)Marshal.ReadInt32(pWdCardRegister, 1132);
            wdCardRegister.dwOptions = (uint)Marshal.ReadInt32(pWdCardRegister, 1136);
            wdCardRegister.cName = Marshal.PtrToStringAnsi(pWdCardRegister + 1140, 32).Split('\0')[0];
            wdCardRegister.cDescription = Marshal.PtrToStringAnsi(pWdCardRegister + 1172, 100).Split('\0')[0];

            return wdCardRegister;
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
        /// <returns>The size, in bytes , of the native data (1272).</returns>
        public override int GetNativeDataSize()
        {
            return 1272;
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

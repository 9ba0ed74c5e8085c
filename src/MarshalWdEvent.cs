using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WD_EVENT structure custom marshaler
    /// </summary>
    public partial class MarshalWdEvent: WDC_CustomMarshaler
    {
        #region Members
        private WD_EVENT wdEvent;
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdEvent();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pWdEvent">A pointer to the native WD_EVENT.</param>
        /// <returns>A new WD_EVENT, kept in wdEvent, with its union and its match tables (at least one).</returns>
        public override object MarshalNativeToManaged(IntPtr pWdEvent)
        {
            wdEvent = new WD_EVENT();
            wdEvent.hEvent = (uint)Marshal.ReadInt32(pWdEvent, 0);
            wdEvent.dwEventType = (uint)Marshal.ReadInt32(pWdEvent, 4);
            wdEvent.dwAction = (uint)Marshal.ReadInt32(pWdEvent, 8);
            wdEvent.dwEventId = (uint)Marshal.ReadInt32(pWdEvent, 12);
            wdEvent.hKernelPlugIn = (uint)Marshal.ReadInt32(pWdEvent, 16);
            wdEvent.dwOptions = (uint)Marshal.ReadInt32(pWdEvent, 20);
            wdEvent.u = Marshal.PtrToStructure<WD_EVENT.U>(pWdEvent + 24);
            wdEvent.dwNumMatchTables = (uint)Marshal.ReadInt32(pWdEvent, 56);
            wdEvent.matchTables = new WDU_MATCH_TABLE[Math.Max(1, wdEvent.dwNumMatchTables)];
            PtrToArray(pWdEvent + 60, wdEvent.matchTables, wdEvent.matchTables.Length);

            return wdEvent;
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

using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// WDC_DEVICE structure custom marshaler
    /// </summary>
    public partial class MarshalWdcDevice: WDC_CustomMarshaler
    {
        #region Members
        private WDC_DEVICE wdcDevice;
        private MarshalWdCardRegister wdCardRegMarshaler;
        private MarshalWdKernelPlugin wdKerPlugMarshaler;
        private MarshalWdEvent wdEventMarshaler;
        #endregion

        #region Constructors
        /// <summary>
        /// MarshalWdcDevice initialization
        /// </summary>
        public MarshalWdcDevice()
        {
            this.wdcDevice = new WDC_DEVICE();
            this.wdCardRegMarshaler = new MarshalWdCardRegister();
            this.wdKerPlugMarshaler = new MarshalWdKernelPlugin();
            this.wdEventMarshaler = new MarshalWdEvent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// static: Returns an instance of the marshaler
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns>marshaler instance</returns>
        public static ICustomMarshaler GetInstance(String cookie)
        {
            return new MarshalWdcDevice();
        }

        /// <summary>
        /// Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="hDev">The native device handle: a pointer to the native WDC_DEVICE.</param>
        /// <returns>this.wdcDevice, filled from the record that hDev points at.</returns>
        public override object MarshalNativeToManaged(IntPtr hDev)
        {
            this.wdcDevice.id = Marshal.PtrToStructure<WD_PCI_ID>(hDev);
            this.wdcDevice.slot = Marshal.PtrToStructure<WD_PCI_SLOT>(hDev + 8);
            this.wdcDevice.dwNumAddrSpaces = (uint)Marshal.ReadInt32(hDev, 20);
            this.wdcDevice.pAddrDesc = new WDC_ADDR_DESC[this.wdcDevice.dwNumAddrSpaces];
            PtrToArray(Marshal.ReadIntPtr(hDev, 24), this.wdcDevice.pAddrDesc, this.wdcDevice.pAddrDesc.Length);
            this.wdcDevice.cardReg = (WD_CARD_REGISTER)this.wdCardRegMarshaler.MarshalNativeToManaged(hDev + 32);
            this.wdcDevice.kerPlug = (WD_KERNEL_PLUGIN)this.wdKerPlugMarshaler.MarshalNativeToManaged(hDev + 1304);
            this.wdcDevice.Int = Marshal.PtrToStructure<WD_INTERRUPT>(hDev + 1576);
            this.wdcDevice.hIntThread = Marshal.ReadIntPtr(hDev, 1648);
            this.wdcDevice.Event = (WD_EVENT)this.wdEventMarshaler.MarshalNativeToManaged(hDev + 1656);
            this.wdcDevice.hEvent = Marshal.ReadIntPtr(hDev, 1728);
            this.wdcDevice.hDev = hDev;

            return this.wdcDevice;
        }
        /// <summary>
        /// Converts the managed data to unmanaged data.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be converted.</param>
        /// <returns>An System.IntPtr that represents the unmanaged view of the managed object.</returns>
        public override IntPtr MarshalManagedToNative(object ManagedObj)
        {
            this.wdcDevice = ManagedObj as WDC_DEVICE;
            return this.wdcDevice.hDev;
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
            ManagedObj = this.wdcDevice;
        }
        #endregion
    }
}

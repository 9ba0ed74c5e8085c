using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    // Callbacks

    /// <summary>
    /// INT_HANDLER callback
    /// </summary>
    /// <param name="pData"></param>
    public delegate void INT_HANDLER(IntPtr pData);

    /// <summary>
    /// EVENT_HANDLER_DOTNET callback.
    /// </summary>
    /// <param name="pEvent"></param>
    /// <param name="pData"></param>
    public delegate void EVENT_HANDLER_DOTNET(IntPtr pEvent, IntPtr pData);

    /// <summary>
    /// WDU hotplug/power management callback.
    /// </summary>
    /// <param name="hDevice">The device that was attached; containing 
    /// information that identifies this device</param>
    /// <param name="pDeviceInfo">Device device information</param>
    /// <param name="pUserData">User-defined data that was passed to 
    /// WDC_DriverOpen()</param>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool D_WDU_ATTACH_CALLBACK(IntPtr hDevice,
        ref WDU_DEVICE pDeviceInfo, IntPtr pUserData);

    /// <summary>
    /// WDU device detachment callback.
    /// </summary>
    /// <param name="hDevice">The device that was detached; containing 
    /// information that identifies this device</param>
    /// <param name="pUserData">User-defined data that was passed to 
    /// WDC_DriverOpen()</param>
    public delegate void D_WDU_DETACH_CALLBACK(IntPtr hDevice,
        IntPtr pUserData);

    /// <summary>
    /// WDU power management callback.
    /// </summary>
    /// <param name="hDevice">The device for which the PM state has changed;
    /// containing information that identifies this device</param>
    /// <param name="dwPowerState">The new PM state of the device</param>
    /// <param name="pUserData">User-defined data that was passed to WDC_DriverOpen()</param>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool D_WDU_POWER_CHANGE_CALLBCAK(IntPtr hDevice,
        int dwPowerState, IntPtr pUserData);
}

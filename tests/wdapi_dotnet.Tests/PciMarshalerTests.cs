/*
 * Tests the PCI marshalers. In the round trips, MarshalManagedToNative allocates a native buffer
 * for a managed object, and the test writes into it as native code would. MarshalNativeToManaged
 * then fills and returns that same object, and CleanUpNativeData frees the buffer. The caps test
 * reads without that first call and gets a new object.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Melratia.wdapi_dotnet.Tests
{
    public class PciMarshalerTests : NativeMemory
    {
        [Fact]
        public void ScanResultRoundTripFillsTheSameObject()
        {
            WDC_PCI_SCAN_RESULT scanResult = new WDC_PCI_SCAN_RESULT();
            ICustomMarshaler marshaler = MarshalScanResult.GetInstance(null);
            IntPtr p = marshaler.MarshalManagedToNative(scanResult);
            // The count is at 0 and the ids start at 4, 8 bytes each. The slots start at 2052, 12
            // bytes each, which leaves room for 256 ids.
            Marshal.WriteInt32(p, 0, 2);
            Marshal.StructureToPtr(new WD_PCI_ID { dwVendorId = 0x10EE, dwDeviceId = 0x7021 }, p + 4, false);
            Marshal.StructureToPtr(new WD_PCI_ID { dwVendorId = 0x8086, dwDeviceId = 0x1533 }, p + 12, false);
            Marshal.StructureToPtr(new WD_PCI_SLOT { dwBus = 1, dwSlot = 0, dwFunction = 0 }, p + 2052, false);
            Marshal.StructureToPtr(new WD_PCI_SLOT { dwBus = 3, dwSlot = 4, dwFunction = 5 }, p + 2064, false);

            object result = marshaler.MarshalNativeToManaged(p);
            // This buffer comes from the marshaler, not Alloc, so CleanUpNativeData must free it
            // once, after it has been read.
            marshaler.CleanUpNativeData(p);

            Assert.Same(scanResult, result);
            Assert.Equal(2u, scanResult.dwNumDevices);
            Assert.Equal(0x7021u, scanResult.deviceId[0].dwDeviceId);
            Assert.Equal(0x8086u, scanResult.deviceId[1].dwVendorId);
            Assert.Equal(1u, scanResult.deviceSlot[0].dwBus);
            Assert.Equal(new WD_PCI_SLOT { dwBus = 3, dwSlot = 4, dwFunction = 5 }, scanResult.deviceSlot[1]);
        }

        [Fact]
        public void ScanCapsResultWithoutAKeptObjectIsNew()
        {
            // The buffer is a count plus 8-byte caps, 404 bytes in all, which is room for 50 caps.
            IntPtr p = Alloc(404);
            Marshal.WriteInt32(p, 0, 2);
            Marshal.StructureToPtr(new WD_PCI_CAP { dwCapId = 0x01, dwCapOffset = 0x40 }, p + 4, false);
            Marshal.StructureToPtr(new WD_PCI_CAP { dwCapId = 0x10, dwCapOffset = 0x70 }, p + 12, false);

            WDC_PCI_SCAN_CAPS_RESULT caps = (WDC_PCI_SCAN_CAPS_RESULT)
                MarshalScanCapsResult.GetInstance(null).MarshalNativeToManaged(p);

            Assert.Equal(2u, caps.dwNumCaps);
            Assert.Equal(new WD_PCI_CAP { dwCapId = 0x01, dwCapOffset = 0x40 }, caps.pciCaps[0]);
            Assert.Equal(new WD_PCI_CAP { dwCapId = 0x10, dwCapOffset = 0x70 }, caps.pciCaps[1]);
        }

        [Fact]
        public void DeviceInfoSendsTheSlotAndReadsTheCardIntoTheSameObject()
        {
            WD_PCI_CARD_INFO info = new WD_PCI_CARD_INFO();
            info.pciSlot = new WD_PCI_SLOT { dwBus = 2, dwSlot = 7, dwFunction = 1 };
            ICustomMarshaler marshaler = MarshalDeviceInfo.GetInstance(null);
            IntPtr p = marshaler.MarshalManagedToNative(info);
            // The outgoing buffer starts with the slot, so native code can see which device is
            // asked for.
            Assert.Equal(info.pciSlot, Marshal.PtrToStructure<WD_PCI_SLOT>(p));
            // Overwriting dwFunction at offset 8 stands for native code changing the slot. The
            // assert shows the slot is read back as well, and the card follows at 16.
            Marshal.WriteInt32(p, 8, 6);
            WriteCard(p + 16);

            object result = marshaler.MarshalNativeToManaged(p);
            marshaler.CleanUpNativeData(p);

            Assert.Same(info, result);
            Assert.Equal(6u, info.pciSlot.dwFunction);
            AssertCard(info.Card);
        }

        [Fact]
        public void CardReadsItsItems()
        {
            // 1128 bytes is one card, the same area that starts WD_CARD_REGISTER.
            IntPtr p = Alloc(1128);
            WriteCard(p);

            AssertCard((WD_CARD)MarshalWdCard.GetInstance(null).MarshalNativeToManaged(p));
        }
    }
}

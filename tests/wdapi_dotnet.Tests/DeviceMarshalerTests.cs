/*
 * Checks the marshalers that turn native records into managed ones. Each test writes a native
 * record into zeroed memory from NativeMemory.Alloc at fixed byte offsets, runs
 * MarshalNativeToManaged, and compares the fields. These offsets are the native layout the
 * marshalers expect, so a layout change in a marshaler must be made here too. WriteCardRegister
 * builds on the shared WriteCard and is used both alone and inside a device record. The device
 * test also checks that the device marshaler hands back the caller's own pointer and object, and
 * that the wdc_defs_macros accessors see the fields it filled.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Melratia.wdapi_dotnet.Tests
{
    public class DeviceMarshalerTests : NativeMemory
    {
        /// <summary>
        /// No terminator is written, so the string ends only because Alloc zeroes memory. Text with
        /// an embedded "\0" still has the bytes after it copied.
        /// </summary>
        private static void WriteAnsi(IntPtr p, string text)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
            Marshal.Copy(bytes, 0, p, bytes.Length);
        }

        /// <summary>Writes a native WD_CARD_REGISTER: the card, handle 0x55, name and description.</summary>
        private static void WriteCardRegister(IntPtr p)
        {
            // The card takes offsets 0 to 1127, which matches the 1128 bytes CardReadsItsItems
            // allocates for a lone card. The register's own words follow at 1128, 1132 and 1136.
            WriteCard(p);
            Marshal.WriteInt32(p, 1128, 1);
            Marshal.WriteInt32(p, 1132, 0x55);
            Marshal.WriteInt32(p, 1136, 9);
            // The name starts at 1140 and the description at 1172, so the name area is 32 bytes.
            // The "\0old" after the name checks that the marshaler stops at the first NUL and
            // returns "my_card", not "my_card\0old".
            WriteAnsi(p + 1140, "my_card\0old");
            WriteAnsi(p + 1172, "A test card");
        }

        [Fact]
        public void CardRegisterReadsCardHandleAndTexts()
        {
            IntPtr p = Alloc(1272);
            WriteCardRegister(p);

            // The marshaler instance is fetched with a null cookie.
            WD_CARD_REGISTER cardReg = (WD_CARD_REGISTER)
                MarshalWdCardRegister.GetInstance(null).MarshalNativeToManaged(p);

            AssertCard(cardReg.Card);
            Assert.Equal(1u, cardReg.fCheckLockOnly);
            Assert.Equal(0x55u, cardReg.hCard);
            Assert.Equal(9u, cardReg.dwOptions);
            Assert.Equal("my_card", cardReg.cName);
            Assert.Equal("A test card", cardReg.cDescription);
        }

        [Fact]
        public void KernelPluginReadsHandleNamesAndData()
        {
            IntPtr p = Alloc(272);
            // The handle is at 0, the driver name at 4 and the path at 132, so each name area is
            // 128 bytes. The pointer at 264 fits in 272 bytes only with 8-byte pointers.
            Marshal.WriteInt32(p, 0, 3);
            WriteAnsi(p + 4, "KP_PCI");
            WriteAnsi(p + 132, "/usr/lib/kp_pci");
            Marshal.WriteIntPtr(p, 264, new IntPtr(0x1234));

            WD_KERNEL_PLUGIN kp = (WD_KERNEL_PLUGIN)MarshalWdKernelPlugin.GetInstance(null).MarshalNativeToManaged(p);

            Assert.Equal(3u, kp.hKernelPlugIn);
            Assert.Equal("KP_PCI", kp.cDriverName);
            Assert.Equal("/usr/lib/kp_pci", kp.cDriverPath);
            Assert.Equal(new IntPtr(0x1234), kp.pOpenData);
        }

        [Fact]
        public void EventReadsItsUnionAndEachMatchTableAndAtLeastOne()
        {
            IntPtr p = Alloc(80);
            // Six header words are written at offsets 0 to 20 with the values 1 to 6, so a swapped
            // field shows up as a wrong number.
            for (int i = 0; i < 6; i++)
                Marshal.WriteInt32(p, 4 * i, i + 1);
            IPC ipc = new IPC { hIpc = 7, dwMsgID = 8, qwMsgData = 0x1122334455667788 };
            // The union at 24 is written only as IPC. It is then read through both views:
            // Pci.cardId.dwVendorId shares its first four bytes with hIpc, so it reads 7.
            Marshal.StructureToPtr(ipc, p + 24, false);
            // The match-table count is at 56 and the tables start at 60 and 70, 10 bytes apart.
            Marshal.WriteInt32(p, 56, 2);
            Marshal.StructureToPtr(new WDU_MATCH_TABLE(0x1234, 0x5678) { bInterfaceProtocol = 2 }, p + 60, false);
            // A vendor id of -1 is stored as 0xFFFF, as asserted below.
            Marshal.StructureToPtr(new WDU_MATCH_TABLE(-1, 0x0002), p + 70, false);
            MarshalWdEvent marshaler = new MarshalWdEvent();

            WD_EVENT wdEvent = (WD_EVENT)marshaler.MarshalNativeToManaged(p);

            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6 }, new[] { wdEvent.hEvent, wdEvent.dwEventType,
                wdEvent.dwAction, wdEvent.dwEventId, wdEvent.hKernelPlugIn, wdEvent.dwOptions });
            Assert.Equal(ipc, wdEvent.u.Ipc);
            Assert.Equal(7u, wdEvent.u.Pci.cardId.dwVendorId);
            Assert.Equal(2u, wdEvent.dwNumMatchTables);
            Assert.Equal(2, wdEvent.matchTables.Length);
            Assert.Equal(0x5678, wdEvent.matchTables[0].wProductId);
            Assert.Equal(2, wdEvent.matchTables[0].bInterfaceProtocol);
            Assert.Equal(0xFFFF, wdEvent.matchTables[1].wVendorId);

            // With the count set to 0 the marshaler still returns one table, the one at 60, so the
            // array is never empty.
            Marshal.WriteInt32(p, 56, 0);
            wdEvent = (WD_EVENT)marshaler.MarshalNativeToManaged(p);
            Assert.Equal(0u, wdEvent.dwNumMatchTables);
            Assert.Equal(0x1234, Assert.Single(wdEvent.matchTables).wVendorId);
        }

        [Fact]
        public void DmaReadsItsFieldsAndOnlyItsPages()
        {
            // The 40-byte header is followed by 4096 bytes of 16-byte pages, which is room for 256
            // pages.
            IntPtr p = Alloc(4136);
            Marshal.WriteInt32(p, 0, 4);
            Marshal.WriteIntPtr(p, 8, new IntPtr(0x7000));
            // The kernel address has its top bit set, so the unchecked cast keeps the bit pattern
            // and it comes back as the ulong 0xFFFF800000001000.
            Marshal.WriteInt64(p, 16, unchecked((long)0xFFFF800000001000));
            Marshal.WriteInt32(p, 24, 0x2000);
            Marshal.WriteInt32(p, 28, (int)WD_DMA_OPTIONS.DMA_FROM_DEVICE);
            // dwPages is 2 but three pages are written. The third page must come back as default,
            // which shows that only dwPages entries are copied.
            Marshal.WriteInt32(p, 32, 2);
            Marshal.WriteInt32(p, 36, 0x55);
            for (int i = 0; i < 3; i++)
                Marshal.StructureToPtr(new WD_DMA_PAGE { pPhysicalAddr = 0x10000u * (uint)(i + 1), dwBytes = 0x1000 }, p + 40 + 16 * i, false);

            WD_DMA dma = (WD_DMA)MarshalWdDma.GetInstance(null).MarshalNativeToManaged(p);

            Assert.Equal(4u, dma.hDma);
            Assert.Equal(new IntPtr(0x7000), dma.pUserAddr);
            Assert.Equal(0xFFFF800000001000, dma.pKernelAddr);
            Assert.Equal(0x2000u, dma.dwBytes);
            Assert.Equal((uint)WD_DMA_OPTIONS.DMA_FROM_DEVICE, dma.dwOptions);
            Assert.Equal(2u, dma.dwPages);
            Assert.Equal(0x55u, dma.hCard);
            Assert.Equal(0x10000ul, dma.Page[0].pPhysicalAddr);
            Assert.Equal(new WD_DMA_PAGE { pPhysicalAddr = 0x20000, dwBytes = 0x1000 }, dma.Page[1]);
            Assert.Equal(default(WD_DMA_PAGE), dma.Page[2]);
        }

        [Fact]
        public void DeviceIsReadFromItsHandleAndTheMacrosSeeIt()
        {
            // The address descriptors live in a separate 80-byte block, two 40-byte entries,
            // reached through the pointer at offset 24.
            IntPtr hDev = Alloc(1736);
            IntPtr pAddrDesc = Alloc(80);
            Marshal.StructureToPtr(new WD_PCI_ID { dwVendorId = 0x10EE, dwDeviceId = 0x7021 }, hDev, false);
            Marshal.StructureToPtr(new WD_PCI_SLOT { dwBus = 1, dwSlot = 2, dwFunction = 3 }, hDev + 8, false);
            // The count of 2 at offset 20 tells the marshaler how many descriptors to read through
            // that pointer.
            Marshal.WriteInt32(hDev, 20, 2);
            Marshal.WriteIntPtr(hDev, 24, pAddrDesc);
            Marshal.StructureToPtr(new WDC_ADDR_DESC { dwAddrSpace = 0, fIsMemory = true, pAddr = 0xF0000000 }, pAddrDesc, false);
            Marshal.StructureToPtr(new WDC_ADDR_DESC { dwAddrSpace = 1, fIsMemory = false, pAddr = 0x3F8, qwBytes = 8 }, pAddrDesc + 40, false);
            // The card register sits at 32. It is 1272 bytes, so the kernel-plugin record starts
            // at 1304.
            WriteCardRegister(hDev + 32);
            // A nonzero kernel-plugin handle is what makes WDC_IS_KP true below.
            Marshal.WriteInt32(hDev, 1304, 6);
            // The interrupt record starts at 1576, which is 1304 plus the 272-byte kernel-plugin
            // record.
            Marshal.StructureToPtr(new WD_INTERRUPT { hInterrupt = 0x99, dwEnabledIntType = 0x20, dwLastMessage = 4 }, hDev + 1576, false);
            Marshal.WriteIntPtr(hDev, 1648, new IntPtr(0x4000));
            Marshal.WriteInt32(hDev, 1656, 0x42);
            Marshal.WriteInt32(hDev, 1656 + 4, (int)WD_EVENT_TYPE.WD_EVENT_TYPE_PCI);
            Marshal.WriteIntPtr(hDev, 1728, new IntPtr(0x5000));
            WDC_DEVICE dev = new WDC_DEVICE { hDev = hDev };
            ICustomMarshaler marshaler = MarshalWdcDevice.GetInstance(null);

            // MarshalManagedToNative returns the device's own hDev rather than a new block.
            // MarshalNativeToManaged then fills and returns the same dev object.
            Assert.Equal(hDev, marshaler.MarshalManagedToNative(dev));
            Assert.Same(dev, marshaler.MarshalNativeToManaged(hDev));

            Assert.Equal(0x7021u, dev.id.dwDeviceId);
            Assert.Equal(3u, wdc_defs_macros.WDC_GET_PPCI_SLOT(dev).dwFunction);
            Assert.Equal(2u, dev.dwNumAddrSpaces);
            Assert.Equal(0x3F8ul, wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 1).pAddr);
            Assert.Equal(8ul, wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 1).qwBytes);
            Assert.True(wdc_defs_macros.WDC_ADDR_IS_MEM(wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 0)));
            Assert.Equal(0x55u, wdc_defs_macros.WDC_GET_CARD_HANDLE(dev));
            Assert.Equal("my_card", dev.cardReg.cName);
            AssertCard(wdc_defs_macros.WDC_GET_PCARD(dev));
            Assert.True(wdc_defs_macros.WDC_IS_KP(dev));
            Assert.Equal(6u, wdc_defs_macros.WDC_GET_KP_HANDLE(dev));
            Assert.Equal(0x20u, wdc_defs_macros.WDC_GET_ENABLED_INT_TYPE(dev));
            Assert.Equal(0x99u, dev.Int.hInterrupt);
            Assert.Equal(new IntPtr(0x4000), dev.hIntThread);
            Assert.Equal(0x42u, dev.Event.hEvent);
            Assert.Equal((uint)WD_EVENT_TYPE.WD_EVENT_TYPE_PCI, dev.Event.dwEventType);
            Assert.Equal(new IntPtr(0x5000), dev.hEvent);
            Assert.Equal(hDev, dev.hDev);
        }
    }
}

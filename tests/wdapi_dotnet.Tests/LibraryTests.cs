/*
 * Tests library helpers that work without a marshaler. They cover the shared driver name, status
 * texts, address-mode and width conversions, and the raw memory accessors on native memory. They
 * also check the WD_DEBUG layout and the wdc_defs_macros accessors on a managed WDC_DEVICE built
 * by Device().
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Melratia.wdapi_dotnet.Tests
{
    public class LibraryTests : NativeMemory
    {
        [Fact]
        public void DriverNameIsKeptAndReplaced()
        {
            // The driver name is static state and the order of calls matters. Passing null returns
            // the current name without changing it, and the first assert expects no name to be set
            // yet. Any earlier call in the same process that sets a name would break this assert.
            Assert.Null(windrvr_decl.WD_DriverName(null));
            Assert.Equal("windrvr1270", windrvr_decl.WD_DriverName("windrvr1270"));
            Assert.Equal("windrvr1270", windrvr_decl.WD_DriverName(null));
            Assert.Equal("my_driver", windrvr_decl.WD_DriverName("my_driver"));
            Assert.Equal("my_driver", windrvr_decl.WD_DriverName(null));
        }

        [Fact]
        public void StatusTexts()
        {
            Assert.Equal("Device not found", utils.Stat2Str((uint)WD_ERROR_CODES.WD_DEVICE_NOT_FOUND));
            Assert.Equal("Success", utils.Stat2Str((uint)WD_ERROR_CODES.WD_STATUS_SUCCESS));
            Assert.Equal("Unknown status 0x12345678", utils.Stat2Str(0x12345678));
        }

        [Fact]
        public void AccessWidth()
        {
            Assert.Equal(4u, wdc_lib_macros.WDC_ADDR_MODE_TO_SIZE(WDC_ADDR_MODE.WDC_MODE_32));
            // Sizes that are not a width map upward: 5 gives 64-bit, 3 gives 32-bit, 2 gives
            // 16-bit and 0 gives 8-bit.
            Assert.Equal(WDC_ADDR_MODE.WDC_MODE_64, wdc_lib_macros.WDC_ADDR_SIZE_TO_MODE(5));
            Assert.Equal(WDC_ADDR_MODE.WDC_MODE_32, wdc_lib_macros.WDC_ADDR_SIZE_TO_MODE(3));
            Assert.Equal(WDC_ADDR_MODE.WDC_MODE_16, wdc_lib_macros.WDC_ADDR_SIZE_TO_MODE(2));
            Assert.Equal(WDC_ADDR_MODE.WDC_MODE_8, wdc_lib_macros.WDC_ADDR_SIZE_TO_MODE(0));
        }

        [Fact]
        public void MemoryWritesAndReadsEachWidthAtAnOffset()
        {
            IntPtr p = Alloc(32);
            // The native pointer's value is used directly as the address for the ReadMem and
            // WriteMem accessors, each of which adds its offset to it.
            ulong addr = (ulong)p;
            wdc_lib_macros.WDC_WriteMem8(addr, 1, 0xAB);
            wdc_lib_macros.WDC_WriteMem16(addr, 2, 0xFFFF);
            // Byte 5 later reads 0x80, which shows the 16-bit value is stored little-endian at
            // offsets 4 and 5.
            wdc_lib_macros.WDC_WriteMem16(addr, 4, 0x8000);
            wdc_lib_macros.WDC_WriteMem32(addr, 8, 0xDEADBEEF);
            wdc_lib_macros.WDC_WriteMem64(addr, 16, 0x0123456789ABCDEF);

            // Byte 0 stays zero, so an 8-bit write at offset 1 touches only addr+1.
            Assert.Equal(0, Marshal.ReadByte(p, 0));
            Assert.Equal(0xAB, wdc_lib_macros.WDC_ReadMem8(addr, 1));
            Assert.Equal(0xFFFF, wdc_lib_macros.WDC_ReadMem16(addr, 2));
            Assert.Equal(0x80, Marshal.ReadByte(p, 5));
            Assert.Equal(0x8000, wdc_lib_macros.WDC_ReadMem16(addr, 4));
            Assert.Equal(0xDEADBEEFu, wdc_lib_macros.WDC_ReadMem32(addr, 8));
            Assert.Equal(0x0123456789ABCDEFul, wdc_lib_macros.WDC_ReadMem64(addr, 16));
        }

        [Fact]
        public void DebugRecordCarriesItsFiveWords()
        {
            WD_DEBUG debug = new WD_DEBUG { dwCmd = 1, dwLevel = 2, dwSection = 3, dwLevelMessageBox = 4, dwBufferSize = 5 };
            // 20 bytes is five 4-byte words with no padding, which the offset loop below depends
            // on.
            Assert.Equal(20, Marshal.SizeOf<WD_DEBUG>());
            IntPtr p = Alloc(20);
            Marshal.StructureToPtr(debug, p, false);
            for (int i = 0; i < 5; i++)
                Assert.Equal(i + 1, Marshal.ReadInt32(p, 4 * i));
            Assert.Equal(debug, Marshal.PtrToStructure<WD_DEBUG>(p));
        }

        /// <summary>
        /// Builds a device in managed memory only. It has a memory space with a direct address, an
        /// I/O space at 0x3F8, card handle 12, interrupt type 0x10 and last message 7. The
        /// kernel-plugin handle is left at 0.
        /// </summary>
        private static WDC_DEVICE Device()
        {
            return new WDC_DEVICE
            {
                slot = new WD_PCI_SLOT { dwBus = 1, dwSlot = 2, dwFunction = 3 },
                pAddrDesc = new[]
                {
                    new WDC_ADDR_DESC { fIsMemory = true, pUserDirectMemAddr = 0x7F000000 },
                    new WDC_ADDR_DESC { fIsMemory = false, pAddr = 0x3F8 },
                },
                cardReg = new WD_CARD_REGISTER { Card = new WD_CARD(), hCard = 12 },
                Int = new WD_INTERRUPT { dwEnabledIntType = 0x10, dwLastMessage = 7 },
            };
        }

        [Fact]
        public void DeviceRecordMacros()
        {
            WDC_DEVICE dev = Device();
            WDC_ADDR_DESC mem = wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 0);
            Assert.True(wdc_defs_macros.WDC_ADDR_IS_MEM(mem));
            Assert.Equal(0x7F000000ul, wdc_defs_macros.WDC_MEM_DIRECT_ADDR(mem));
            Assert.False(wdc_defs_macros.WDC_ADDR_IS_MEM(wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 1)));
            Assert.Same(dev.cardReg.Card, wdc_defs_macros.WDC_GET_PCARD(dev));
            Assert.Equal(12u, wdc_defs_macros.WDC_GET_CARD_HANDLE(dev));
            Assert.Equal(dev.slot, wdc_defs_macros.WDC_GET_PPCI_SLOT(dev));
            Assert.False(wdc_defs_macros.WDC_IS_KP(dev));
            // Only the nonzero kernel-plugin handle changes between the two WDC_IS_KP checks.
            dev.kerPlug.hKernelPlugIn = 5;
            Assert.True(wdc_defs_macros.WDC_IS_KP(dev));
            Assert.Equal(5u, wdc_defs_macros.WDC_GET_KP_HANDLE(dev));
            Assert.Equal(0x10u, wdc_defs_macros.WDC_GET_ENABLED_INT_TYPE(dev));
            Assert.Equal(7u, wdc_defs_macros.WDC_GET_ENABLED_INT_LAST_MSG(dev));
            // Types 0x10 and 0x20 count as MSI and 0x01 does not.
            Assert.True(wdc_defs_macros.WDC_INT_IS_MSI(0x10));
            Assert.True(wdc_defs_macros.WDC_INT_IS_MSI(0x20));
            Assert.False(wdc_defs_macros.WDC_INT_IS_MSI(0x01));
        }

        [Fact]
        public void DeviceRecordMacrosRejectABadIndexOrValue()
        {
            WDC_DEVICE dev = Device();
            // Index 2 is past the two descriptors and throws instead of returning a default.
            Assert.Throws<IndexOutOfRangeException>(() => wdc_defs_macros.WDC_GET_ADDR_DESC(dev, 2));
            // These macros accept a slot when compiled and fail on the cast when run.
            Assert.Throws<InvalidCastException>(() => wdc_defs_macros.WDC_ADDR_IS_MEM(dev.slot));
            Assert.Throws<InvalidCastException>(() => wdc_defs_macros.WDC_MEM_DIRECT_ADDR(dev.slot));
        }
    }
}

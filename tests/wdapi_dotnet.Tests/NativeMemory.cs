/*
 * Base class for the marshaler tests. It hands out zeroed unmanaged blocks and frees them all in
 * Dispose, which xUnit calls on each test's own class instance. WriteCard and AssertCard form a
 * pair: one writes a native two-item card and the other checks the managed card read back from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace Melratia.wdapi_dotnet.Tests
{
    /// <summary>
    /// Zeroed native memory for one test, freed after it, and the two-item card that several
    /// native records hold.
    /// </summary>
    public abstract class NativeMemory : IDisposable
    {
        /// <summary>
        /// This list holds every block this test instance has allocated.
        /// </summary>
        private readonly List<IntPtr> blocks = new List<IntPtr>();

        protected IntPtr Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            // Zeroing matters because the tests rely on unwritten bytes being 0, such as string
            // terminators, zero counts and default pages.
            Marshal.Copy(new byte[size], 0, p, size);
            blocks.Add(p);
            return p;
        }

        public void Dispose()
        {
            // Every block is freed here, so no pointer from Alloc may be used after Dispose.
            blocks.ForEach(Marshal.FreeHGlobal);
        }

        /// <summary>Writes a native WD_CARD: a memory item, then an interrupt item.</summary>
        protected static void WriteCard(IntPtr pCard)
        {
            WD_ITEMS mem = new WD_ITEMS { item = (uint)ITEM_TYPE.ITEM_MEMORY };
            mem.I.Mem.pPhysicalAddr = 0xF0000000;
            mem.I.Mem.qwBytes = 0x1000;
            mem.I.Mem.dwBar = 2;
            WD_ITEMS irq = new WD_ITEMS { item = (uint)ITEM_TYPE.ITEM_INTERRUPT, fNotSharable = 1 };
            irq.I.Int.dwInterrupt = 11;
            irq.I.Int.hInterrupt = 0x77;
            // dwItems is at offset 0 and the items start at 8, 56 bytes each.
            Marshal.WriteInt32(pCard, 0, 2);
            Marshal.StructureToPtr(mem, pCard + 8, false);
            Marshal.StructureToPtr(irq, pCard + 8 + 56, false);
        }

        protected static void AssertCard(WD_CARD card)
        {
            Assert.Equal(2u, card.dwItems);
            // The item array always has 20 entries whatever dwItems says.
            Assert.Equal(20, card.Item.Length);
            Assert.Equal((uint)ITEM_TYPE.ITEM_MEMORY, card.Item[0].item);
            Assert.Equal(0xF0000000ul, card.Item[0].I.Mem.pPhysicalAddr);
            Assert.Equal(0x1000ul, card.Item[0].I.Mem.qwBytes);
            Assert.Equal(2u, card.Item[0].I.Mem.dwBar);
            Assert.Equal((uint)ITEM_TYPE.ITEM_INTERRUPT, card.Item[1].item);
            Assert.Equal(1u, card.Item[1].fNotSharable);
            Assert.Equal(11u, card.Item[1].I.Int.dwInterrupt);
            Assert.Equal(0x77u, card.Item[1].I.Int.hInterrupt);
        }
    }
}

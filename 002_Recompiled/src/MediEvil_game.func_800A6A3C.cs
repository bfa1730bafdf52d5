/*
 * Formats a list of format strings and their arguments into the byte buffer at 0x800F3A44, then
 * counts the bytes in range 0x21 to 0xDF into the 16-bit field at 0x26 of the record that was
 * passed in A0 and is kept in S0. The list pointer from A1 and the output cursor are held in the
 * global words at GP+0x834 and GP+0x830, which func_800A6B98 reads and advances for each string.
 * func_800A7268 and func_800A7474 then run on the record, and the entry chosen by the scratchpad
 * index yields two 16-bit differences.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>0x800A6A3C</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6A3C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            c.V0 = (uint) 0x800F0000;
            c.V0 = c.V0 + 0x3A44;
            a.WriteU32(c.GP + 0x830, c.V0);
            c.V0 = 1;
            a.WriteU32(c.SP + 0x14, c.RA);
            a.WriteU32(c.GP + 0x834, c.A1);
            a.WriteU8(c.S0 + 0x74, (byte) c.V0);
            a.WriteU8(c.S0 + 0x75, (byte) c.V0);
            c.V1 = a.ReadU32(c.GP + 0x834);
            a.WriteU16(c.S0 + 0x7A, (ushort) c.A2);
            c.V0 = a.ReadU32(c.V1);
            // The first entry is a format-string pointer; a null first entry skips formatting and
            // leaves an empty buffer.
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.V1);
                    c.RA = (uint) 0x800A6A8C;
                    func_800A6B98(c, m);
                    // func_800A6B98 leaves GP+0x834 on the last entry it consumed, so one word
                    // past it is the next format string, and a zero word there ends the list.
                    c.V0 = a.ReadU32(c.GP + 0x834);
                    c.V1 = c.V0 + 4;
                    a.WriteU32(c.GP + 0x834, c.V1);
                    c.V0 = a.ReadU32(c.V0 + 4);
                } while (c.V0 != 0);
            }
            c.V0 = a.ReadU32(c.GP + 0x830);
            // Writes the terminating zero at the final cursor, then rewinds GP+0x830 to the buffer
            // start for the count.
            a.WriteU8(c.V0, (byte) 0x0);
            c.V0 = (uint) 0x800F0000;
            c.V1 = a.ReadU8(c.V0 + 0x3A44);
            c.V0 = c.V0 + 0x3A44;
            a.WriteU32(c.GP + 0x830, c.V0);
            if (c.V1 == 0) {
                a.WriteU16(c.S0 + 0x26, (ushort) 0);
            } else {
                a.WriteU16(c.S0 + 0x26, (ushort) 0);
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.GP + 0x830);
                    c.V0 = a.ReadU8(c.V0);
                    // Counts bytes 0x21 through 0xDF: 0x41 gives 0x20 < 0xBF and counts, 0x20
                    // wraps to 0xFF and 0xE0 gives 0xBF, so byte 0x20 and the 0xE0-0xFF codes the
                    // formatter emits are skipped.
                    c.V0 = c.V0 - 0x21;
                    c.V0 = c.V0 & 0xFF;
                    c.V0 = c.V0 < 0xBF ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU16(c.S0 + 0x26);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S0 + 0x26, (ushort) c.V0);
                    }
                    c.V0 = a.ReadU32(c.GP + 0x830);
                    c.V1 = c.V0 + 1;
                    a.WriteU32(c.GP + 0x830, c.V1);
                    c.V0 = a.ReadU8(c.V0 + 1);
                } while (c.V0 != 0);
            }
            c.A0 = c.S0;
            c.RA = (uint) 0x800A6B2C;
            func_800A7268(c, m);
            // The scratchpad word at 0x1F800004 is an index: a byte offset into the flags at 0x74
            // set to 1 above, and below a word index into the pointer table at 0x28; it is re-read
            // after func_800A7474.
            c.V0 = (uint) 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 4);
            c.A0 = c.S0;
            c.V0 = c.S0 + c.V0;
            a.WriteU8(c.V0 + 0x74, (byte) 0x0);
            c.RA = (uint) 0x800A6B44;
            func_800A7474(c, m);
            c.A0 = (uint) 0x1F800000;
            c.A0 = a.ReadU32(c.A0 + 4);
            c.A0 = c.A0 << 2;
            c.A0 = c.S0 + c.A0;
            c.V0 = a.ReadU32(c.A0 + 0x28);
            c.V1 = a.ReadU16(c.S0 + 0x18);
            c.V0 = a.ReadU16(c.V0 + 8);
            // Stores the difference between the halfwords at 8 and 0xA of the selected entry and
            // the record's halfwords at 0x18 and 0x1A.
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S0 + 0x20, (ushort) c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x28);
            c.V1 = a.ReadU16(c.S0 + 0x1A);
            c.V0 = a.ReadU16(c.V0 + 0xA);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S0 + 0x22, (ushort) c.V0);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }
    }
}

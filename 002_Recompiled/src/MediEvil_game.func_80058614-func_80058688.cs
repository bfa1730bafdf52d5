/*
 * Marks referenced objects, builds a linked 44-byte record, and releases such a record.
 * DestroyFragments sets bit 0x100 in the halfword at offset 10 of each object referenced by an
 * array of 84-byte entries, then calls func_800A42B4. func_80058614 fills a record returned by
 * func_800A403C and returns it in V0. func_80058688 passes that record's offset-40 word, then the
 * record, to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DestroyFragments(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            c.SP -= 24u;
            // RA is saved because the nested call below overwrites it.
            mem.WriteU32(c.SP + 16u, c.RA);

            c.V0 = mem.ReadU8(c.A0 + 4u);
            c.A2 = mem.ReadU32(c.A0 + 8u);
            if (c.V0 == 0x00000000u) {
                c.A1 = 0x00000000u;
            } else {
                c.A1 = 0x00000000u;
                // The count byte at A0+4 is reread each pass. With a count of 3, entries at A2,
                // A2+84 and A2+168 are marked, and A1 ends at 3.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A2);
                    c.V1 = mem.ReadU16(c.V0 + 10u);
                    c.A1 = c.A1 + 1u;
                    // ORing in the bit keeps the halfword's other bits.
                    c.V1 = c.V1 | 0x100u;
                    mem.WriteU16(c.V0 + 10u, (ushort)c.V1);
                    c.V0 = mem.ReadU8(c.A0 + 4u);
                    c.V0 = (uint)((c.A1 < c.V0) ? 1 : 0);
                    if (c.V0 == 0x00000000u) {
                        break;
                    }
                    c.A2 = c.A2 + 84u;
                }
                c.A2 = c.A2 + 84u;
            }
            c.RA = 0x80058604u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058614(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            c.SP -= 32u;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.A0 = 0x0000002cu;
            c.A1 = 0x00000000u;
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x80058634u;
            // func_800A403C receives A0=44 and A1=0, and its V0 is used as the record base. The
            // highest write, at offset 40, ends at byte 44.
            func_800A403C(c, m);
            c.A2 = mem.ReadU32(c.S1 + 8u);
            c.V1 = mem.ReadU32(c.A2 + 44u);
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.S0 = c.V0;
            // Word 0 is reached by reading offset 44 of the argument's +8 pointer, then following
            // +4 twice.
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.A1 = c.S0 + 12u;
            mem.WriteU32(c.S0 + 4u, c.S1);
            mem.WriteU32(c.S0 + 8u, c.A2);
            mem.WriteU32(c.S0, c.V1);
            c.A0 = c.V1;
            c.RA = 0x80058668u;
            func_800586BC(c, m);
            mem.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = c.S0;
            mem.WriteU32(c.V0 + 36u, 0x00000000u);
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058688(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            c.SP -= 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            // S0 keeps the record across the first call, because A0 is reused for that call's
            // argument.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20u, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 40u);
            c.RA = 0x800586A4u;
            func_800A42B4(c, m);
            c.A0 = c.S0;
            c.RA = 0x800586ACu;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

    }
}

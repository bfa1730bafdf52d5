/*
 * Works on a table of record pointers held in global memory, passing every argument and result
 * through the register fields of c and every load and store through the PSMemory cast of m.
 * func_80017E54 visits slots 2, 1 and 0. For each slot it stores a start value at offset 26 of the
 * slot's record, gets a value back from func_80018094, then rewrites offset 26 so the span between
 * them is centred in a 64-unit column. func_80017FA4_tl builds a 24-byte block at a shared cursor,
 * splices it into a linked chain and zeroes offset 16 in the records of slots 0 to 5, the same
 * word that func_80018094 sets to 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_tl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017E54/* 80017E54 */(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // Reserves a 48-byte frame: RA and S0 to S5 go to offsets 40 down to 16 and are
            // reloaded from the same slots before SP is restored, so the caller sees them
            // unchanged.
            c.SP = (uint)((int)c.SP + -48);
            c.A0 = (uint)((int)0 + 1);
            a.WriteU32(40 + c.SP, c.RA);
            a.WriteU32(36 + c.SP, c.S5);
            a.WriteU32(32 + c.SP, c.S4);
            a.WriteU32(28 + c.SP, c.S3);
            a.WriteU32(24 + c.SP, c.S2);
            a.WriteU32(20 + c.SP, c.S1);
            a.WriteU32(16 + c.SP, c.S0);
            c.RA = 2147581564u;
            // The dispatched call receives A0 = 1, and its V0 is overwritten straight afterwards.
            Dispatcher.Call(c, m, 2147581860u);
            // S2 counts slots down from 2 to 0, and S3 points at the matching pointer-table entry
            // (table base plus 8, stepping back 4 each pass). S1 holds 1 + 64 * S2, so the three
            // passes use start values 129, 65 and 1.
            c.S2 = (uint)((int)0 + 2);
            c.S5 = (uint)((int)0 + 64);
            c.V0 = 2147614720u;
            // S4 is a fixed address passed as A0 to func_80018094, which stores it in a global
            // word before its own call.
            c.S4 = (uint)((int)c.V0 + -28916);
            c.V0 = 2147614720u;
            c.V0 = (uint)((int)c.V0 + -28816);
            c.S3 = (uint)((int)c.V0 + 8);
            c.S1 = (uint)((int)0 + 129);
            while (true) {
                Interrupts.Poll(c, m);
                // A signed halfword index is scaled by 4 and added to a base pointer, and bit 7 of
                // the word 1236 bytes past that slot picks which branch runs.
                c.V1 = 2148466688u;
                c.V0 = 2148466688u;
                c.V0 = (uint)(short)((ushort)a.ReadU16((uint)((int)c.V0 + -8944)));
                c.V1 = (uint)a.ReadU32((uint)((int)c.V1 + -8948));
                c.V0 = (uint)((uint)c.V0 << 2);
                c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
                c.V0 = (uint)a.ReadU32((uint)((int)c.V1 + 1236));
                c.V0 = (uint)((int)c.V0 & (int)128);
                if ((uint)c.V0 == (uint)((int)0 + 0)) {
                    c.A0 = (uint)((int)c.S4 + 0);
                    c.V0 = (uint)a.ReadU32(c.S3);
                    c.A1 = c.S2;
                    a.WriteU16(c.V0 + 26u, (ushort)c.S1);
                    c.RA = 2147581740u;
                    func_80018094(c, m);
                    c.A0 = (uint)((int)0 + c.S4);
                    c.A1 = c.S2;
                    // Centring: width = result − S1, and the field becomes S1 + (64 − width) / 2
                    // using an arithmetic shift. For S1 = 129 and a result of 161, the width is 32
                    // and the field is set to 145. A width of 80 gives −8, moving the start to
                    // 121.
                    c.V0 = (uint)((int)c.V0 - (int)c.S1);
                    c.V0 = (uint)((int)c.S5 - (int)c.V0);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = (uint)a.ReadU32((uint)((int)0 + c.S3));
                    c.V0 = (uint)((int)c.S1 + (int)c.V0);
                    a.WriteU16(c.V1 + 26u, (ushort)c.V0);
                    c.RA = 2147581776u;
                    // The second call sees the centred value already in place; its result is not
                    // read.
                    func_80018094(c, m);
                    c.S3 = (uint)((int)c.S3 - 4);
                }
                else {
                    // With bit 7 set, func_80017CD8 gets A0 = S2, and its result is kept in S0
                    // across the calls. S0 then replaces S4 as the address given to func_80018094
                    // and is handed last to MediEvil_game.func_800A42B4.
                    c.A0 = (uint)((int)c.S4 + 0);
                    c.A0 = c.S2;
                    c.RA = 2147581648u;
                    func_80017CD8(c, m);
                    c.S0 = (uint)((int)c.V0 + 0);
                    c.A0 = (uint)((int)c.S0 + 0);
                    c.V0 = (uint)a.ReadU32((uint)((int)0 + c.S3));
                    c.A1 = c.S2;
                    a.WriteU16(c.V0 + 26u, (ushort)c.S1);
                    c.RA = 2147581672u;
                    func_80018094(c, m);
                    c.A0 = (uint)((int)c.S0 + 0);
                    c.A1 = c.S2;
                    c.V0 = (uint)((int)c.V0 - (int)c.S1);
                    c.V0 = (uint)((int)c.S5 - (int)c.V0);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = (uint)a.ReadU32((uint)((int)0 + c.S3));
                    c.V0 = (uint)((int)c.S1 + (int)c.V0);
                    a.WriteU16(c.V1 + 26u, (ushort)c.V0);
                    c.RA = 2147581708u;
                    func_80018094(c, m);
                    c.A0 = (uint)((int)c.S0 + 0);
                    c.RA = 2147581716u;
                    MediEvil_game.func_800A42B4(c, m);
                    c.S3 = (uint)((int)c.S3 - 4);
                }
                // The loop exits once S2 drops below 0, so it makes exactly three passes, and S1
                // drops by 64 only between passes.
                c.S2 = (uint)((int)c.S2 - 1);
                if ((int)c.S2 < (int)0 + 0) {
                    break;
                }
                c.S1 = (uint)((int)c.S1 - 64);
            }
            c.S1 = (uint)((int)c.S1 - 64);
            c.V0 = 2147614720u;
            // Passes one global word from each of the two base regions used above to the closing
            // calls, in this order.
            c.A0 = (uint)a.ReadU32((uint)((int)c.V0 + -28768));
            c.RA = 2147581808u;
            MediEvil_game.func_8009FD78(c, m);
            c.V0 = 2148466688u;
            c.A0 = (uint)a.ReadU32((uint)((int)c.V0 + -9292));
            c.RA = 2147581824u;
            MediEvil_game.func_800A05FC(c, m);
            c.RA = (uint)a.ReadU32(40u + c.SP);
            c.S5 = (uint)a.ReadU32(36u + c.SP);
            c.S4 = (uint)a.ReadU32(32u + c.SP);
            c.S3 = (uint)a.ReadU32(28u + c.SP);
            c.S2 = (uint)a.ReadU32(24u + c.SP);
            c.S1 = (uint)a.ReadU32(20u + c.SP);
            c.S0 = (uint)a.ReadU32(16u + c.SP);
            c.SP = (uint)((int)c.SP + 48);
        }

        /// <summary>
        /// Fills a 24-byte block at the cursor stored 16 bytes past a fixed address, links it into
        /// a chain and advances the cursor. A0 = 1 selects 192 instead of 256 for the halfwords at
        /// offsets 18 and 22.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017FA4_tl/* 80017FA4 */(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.T0 = (uint)a.ReadU32((uint)((int)c.V0 + 16));
            c.V0 = (uint)((int)0 + 5);
            a.WriteU8(3u + c.T0, (byte)c.V0);
            c.V0 = (uint)((int)0 + 40);
            a.WriteU8(7u + c.T0, (byte)c.V0);
            c.V0 = (uint)((int)0 + 180);
            a.WriteU16(c.T0 + 12u, (ushort)c.V0);
            c.V0 = (uint)((int)0 + 1);
            a.WriteU16(c.T0 + 8u, (ushort)((int)0 + 0));
            a.WriteU16(c.T0 + 10u, (ushort)((int)0 + 0));
            a.WriteU16(c.T0 + 14u, (ushort)((int)0 + 0));
            // Offset 16 is zeroed on both paths, so only the value written at offset 18 depends on
            // A0.
            if ((uint)c.A0 != (uint)c.V0) {
                a.WriteU16(c.T0 + 16u, (ushort)((int)0 + 0));
                c.V0 = (uint)((int)0 + 256);
            }
            else{
                a.WriteU16(c.T0 + 16u, (ushort)((int)0 + 0));
                c.V0 = (uint)((int)0 + 192);
            }
            a.WriteU16(c.T0 + 18u, (ushort)c.V0);
            c.V0 = (uint)((int)0 + 180);
            a.WriteU16(c.T0 + 20u, (ushort)c.V0);
            c.V0 = (uint)((int)0 + 1);
            // Offset 22 follows the same rule as offset 18: 192 when A0 is 1, and 256 for any
            // other value.
            if ((uint)c.A0 != (uint)c.V0) {
                c.V0 = (uint)((int)0 + 256);
            }
            else{
                c.V0 = (uint)((int)0 + 256);
                c.V0 = (uint)((int)0 + 192);
            }
            a.WriteU16(c.T0 + 22u, (ushort)c.V0);
            // A1 masks the low 24 bits and A3 the top byte. Each link word keeps its own top byte
            // and carries the next item's address in its low 24 bits.
            c.A1 = 16711680u;
            c.A1 = (uint)((uint)c.A1 | 65535u);
            c.T2 = (uint)((int)0 + 5);
            c.V0 = 2147614720u;
            c.V0 = (uint)((int)c.V0 + -28816);
            c.T1 = (uint)((int)c.V0 + 20);
            c.V0 = 2147614720u;
            a.WriteU8(c.T0 + 4u, (byte)((int)0 + 0));
            a.WriteU8(c.T0 + 5u, (byte)((int)0 + 0));
            a.WriteU8(c.T0 + 6u, (byte)((int)0 + 0));
            c.A0 = (uint)a.ReadU32((uint)((int)c.V0 + -28768));
            c.A3 = 4278190080u;
            // The head word sits 12 bytes into the structure reached through offset 120 of a
            // global object. The block takes over the head's old link, and the head then points at
            // T0, so if the head linked to X, the block now links to X and the head links to the
            // block.
            c.V0 = (uint)a.ReadU32((uint)((int)c.A0 + 120));
            c.V1 = (uint)a.ReadU32(0u + c.T0);
            c.V0 = (uint)a.ReadU32((uint)((int)c.V0 + 12));
            c.V1 = (uint)((uint)c.V1 & (uint)c.A3);
            c.V0 = (uint)((uint)c.V0 & (uint)c.A1);
            c.V1 = (uint)((uint)c.V1 | (uint)c.V0);
            a.WriteU32(c.T0, c.V1);
            c.A2 = (uint)a.ReadU32((uint)((int)c.A0 + 120));
            c.A0 = 528482304u;
            c.V1 = (uint)((int)c.T0 + 24);
            c.V0 = (uint)a.ReadU32((uint)((int)c.A2 + 12));
            c.A1 = (uint)((uint)c.T0 & (uint)c.A1);
            // Advancing the cursor to T0 + 24 makes the next call build its block directly after
            // this one.
            a.WriteU32(c.A0 + 16u, c.V1);
            c.V0 = (uint)((uint)c.V0 & (uint)c.A3);
            c.V0 = (uint)((uint)c.V0 | (uint)c.A1);
            a.WriteU32(c.A2 + 12u, c.V0);
            // Walks the table from entry 5 down to entry 0, zeroing offset 16 of each record. The
            // loop breaks right after reading entry 0, so that record is cleared after the loop.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)a.ReadU32(0u + c.T1);
                c.T1 = (uint)((int)c.T1 - 4);
                c.T2 = (uint)((int)c.T2 - 1);
                if ((int)c.T2 < (int)0 + 0) {
                    break;
                }
                a.WriteU32(c.V0 + 16u, (uint)((int)0 + 0));
            }
            a.WriteU32(c.V0 + 16u, (uint)((int)0 + 0));
        }

        /// <summary>
        /// A1 is a slot index and A0 a value stored in a global word whose address is passed on. V0
        /// returns a signed halfword from the record's data plus a global byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018094/* 80018094 */(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = (uint)((int)c.SP + -24);
            c.V0 = 2147614720u;
            c.V0 = (uint)((int)c.V0 + -28816);
            c.A1 = (uint)((uint)c.A1 << 2);
            c.A1 = (uint)((uint)c.A1 + (uint)c.V0);
            a.WriteU32(20 + c.SP, c.RA);
            a.WriteU32(16 + c.SP, c.S0);
            c.S0 = (uint)a.ReadU32((uint)((int)0 + c.A1));
            c.A1 = 2147614720u;
            c.V0 = (uint)((int)0 + 1);
            a.WriteU32(c.A1 - 28908u, c.A0);
            c.A1 = (uint)((int)c.A1 + -28908);
            c.A2 = (uint)((int)0 + 0);
            c.A0 = (uint)((int)0 + c.S0);
            a.WriteU32(16 + c.S0, c.V0);
            c.RA = 2147582164u;
            MediEvil_game.func_800A6A3C(c, m);
            // A global word picks one of the record's 4-byte pointers starting at offset 40, and
            // the signed halfword h at offset 38 picks a 20-byte entry. Offset 20 * h − 10 is byte
            // 10 of entry h − 1, so h = 2 with pointer P reads P + 30.
            c.V0 = 528482304u;
            c.V0 = (uint)a.ReadU32((uint)((int)c.V0 + 4));
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 38u);
            // RA and S0 are reloaded before the final arithmetic, which only uses V0, V1 and A0.
            c.RA = (uint)a.ReadU32(20u + c.SP);
            c.V0 = (uint)((uint)c.V0 << 2);
            c.S0 = (uint)((int)c.S0 + (int)c.V0);
            c.V0 = (uint)((uint)c.V1 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)a.ReadU32((uint)((int)c.S0 + 40));
            c.V0 = (uint)((uint)c.V0 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = 2148335616u;
            // The halfword is sign-extended before the unsigned byte is added, so the result can
            // be negative.
            c.A0 = (uint)(short)a.ReadU16(c.V0 - 10u);
            c.V0 = (uint)a.ReadU8((uint)((int)c.V1 + -6908));
            c.S0 = (uint)a.ReadU32(16u + c.SP);
            c.V0 = (uint)((int)c.A0 + (int)c.V0);
            c.SP = (uint)((int)c.SP + 24);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018308/* 80018308 */(CpuContext c, IMemory m) {
            // Sets LO and HI to zero, then hands control to the dispatcher with target 0 and
            // changes no other register.
            ulong Temp64;
            Temp64 = 0ul;
            c.LO = (uint)(Temp64 & 0xFFFFFFFF);
            c.HI = (uint)(Temp64 >> 32);
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800183F8/* 800183F8 */(CpuContext c, IMemory m) {
            // Passes control to the dispatcher with target 0 and leaves every register as it was.
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018474/* 80018474 */(CpuContext c, IMemory m) {
            // Same body as func_800183F8.
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800184D4/* 800184D4 */(CpuContext c, IMemory m) {
            // Same body as func_800183F8.
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018B08/* 80018B08 */(CpuContext c, IMemory m) {
            // Same body as func_800183F8.
            Dispatcher.Call(c, m, 0u);
        }
    }
}

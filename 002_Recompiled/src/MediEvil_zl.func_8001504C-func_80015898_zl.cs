/*
 * Two groups of routines work on emulated memory through CpuContext registers, and each saves its
 * callee-saved registers on the emulated stack and restores them before returning. func_8001504C
 * works on the block at A0+288. It compares an offset from the vector at S5+20 with three
 * halfwords of the object whose pointer is held at 528482304+164, turns the result into two table
 * lookups, and averages them over an eight-slot ring. From that it fills a result at +64, two
 * 32-byte records, and the entries at +160 and +220. func_800153E0 and func_80015438 act on the
 * same +160, +220 and +284 offsets of their own A0. The second group shares the block pointed to
 * by that object's +144 word: func_800154F4 fills it (+0 cleared, +4 from func_80055BA0, +8 set to
 * -1, a countdown at +12), and func_80015660_zl and func_80015898_zl then read the +4 word, so
 * func_800154F4 has to run first.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_zl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001504C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The 160-byte frame holds the saved registers at SP+128..152, a call parameter block
            // at SP+104..127 and working vectors at SP+16..72.
            c.SP = c.SP - 160u;
            c.V0 = 2148466688u;
            mem.WriteU32(c.SP + 132, c.S1);
            // S1 keeps A0+288 for the whole method, and every later block offset here (ring at
            // +0/+32, result at +64, records at +96/+128, entries at +160/+220, counter at +280,
            // +284) is relative to it.
            c.S1 = c.A0 + 288u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = c.SP + 104u;
            mem.WriteU32(c.SP + 152, c.RA);
            mem.WriteU32(c.SP + 148, c.S5);
            mem.WriteU32(c.SP + 144, c.S4);
            mem.WriteU32(c.SP + 140, c.S3);
            mem.WriteU32(c.SP + 136, c.S2);
            mem.WriteU32(c.SP + 128, c.S0);
            // Parameter block for func_8003B578 at SP+104: zero halfwords at +0 and +12, S5+20 at
            // +4, a word from the pointer at 2148466688-9412 (+1328) at +8, 104 at +14, and SP+40
            // at +20, which is where the three words read right after the call come from.
            mem.WriteU16(c.SP + 104, (ushort)(int)0u);
            c.V1 = mem.ReadU32(c.V0 + 1328u);
            c.V0 = 2147614720u;
            c.S5 = mem.ReadU32(c.V0 - 13724u);
            c.S2 = c.SP + 40u;
            mem.WriteU16(c.SP + 116, (ushort)(int)0u);
            mem.WriteU32(c.SP + 124, c.S2);
            c.V0 = c.S5 + 20u;
            mem.WriteU32(c.SP + 108, c.V0);
            c.V0 = 104u;
            mem.WriteU16(c.SP + 118, (ushort)(int)c.V0);
            mem.WriteU32(c.SP + 112, c.V1);
            c.RA = 2147569840u;
            MediEvil_game.func_8003B578(c, m);
            c.A2 = 528482304u;
            c.A1 = mem.ReadU32(c.SP + 40u);
            c.V0 = mem.ReadU32(c.S5 + 20u);
            c.A0 = mem.ReadU32(c.SP + 44u);
            // Subtracts the vector at S5+20..28 from the three words at SP+40..48 in place,
            // leaving a difference vector, for example 300 minus 100 stored as 200.
            c.A1 = c.A1 - c.V0;
            mem.WriteU32(c.SP + 40, c.A1);
            c.V0 = mem.ReadU32(c.S5 + 24u);
            c.V1 = mem.ReadU32(c.SP + 48u);
            c.A0 = c.A0 - c.V0;
            mem.WriteU32(c.SP + 44, c.A0);
            c.V0 = mem.ReadU32(c.S5 + 28u);
            // A2 is the object pointer held at 528482304+164. The same object is read again later
            // at +92, +116 and +128.
            c.A2 = mem.ReadU32(c.A2 + 164u);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.SP + 48, c.V1);
            c.V0 = (uint)(int)(short)mem.ReadU16(c.A2 + 20u);
            // The difference vector is dotted with the signed halfwords at object+20, +26 and +32
            // (also kept at SP+24..32). Only LO, the low 32 bits of each signed product, enters
            // the sum, so very large products wrap.
            c.LO = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.A1) >> 0);
            c.HI = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.A1) >> 32);
            mem.WriteU32(c.SP + 24, c.V0);
            c.A1 = c.LO;
            c.V0 = (uint)(int)(short)mem.ReadU16(c.A2 + 26u);
            c.LO = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.A0) >> 0);
            c.HI = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.A0) >> 32);
            mem.WriteU32(c.SP + 28, c.V0);
            c.A0 = c.LO;
            c.V0 = (uint)(int)(short)mem.ReadU16(c.A2 + 32u);
            c.LO = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.V1) >> 0);
            c.HI = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.V1) >> 32);
            mem.WriteU32(c.SP + 32, c.V0);
            c.V0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            // A sum of zero or less skips all table work, and both new ring samples become 0.
            if ((int)c.V0 <= 0) {
            c.A0 = c.A2 + 16u;
            } else {
            c.A0 = c.A2 + 16u;
            // func_800A45E8 gets A0=object+16 and A1=SP+72. func_800A65F8 then takes SP+72 with
            // the difference vector at SP+40 as both input and output, and func_800A4B9C gets
            // SP+40 for both arguments. The two words read next come from that vector.
            c.S0 = c.SP + 72u;
            c.A1 = c.S0;
            c.RA = 2147569984u;
            MediEvil_game.func_800A45E8(c, m);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S2;
            c.RA = 2147570000u;
            MediEvil_game.func_800A65F8(c, m);
            c.A0 = c.S2;
            c.A1 = c.A0;
            c.RA = 2147570012u;
            MediEvil_game.func_800A4B9C(c, m);
            c.V1 = mem.ReadU32(c.SP + 44u);
            c.V0 = 2148401152u;
            // A0 is the base of a signed-halfword table that the two lookups below index.
            c.A0 = c.V0 + 21148u;
            // The second vector word is clamped to -4096..4096 and shifted to an index of 0..8192.
            // For example 5000 clamps to 4096, giving index 8192, and -10 gives index 4086.
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0u) {
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            } else {
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            c.V1 = 4294963200u;
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0u) {
            c.V0 = c.V1 + 4096u;
            } else {
            c.V0 = c.V1 + 4096u;
            c.V1 = 4096u;
            c.V0 = c.V1 + 4096u;
            }
            // Each index is doubled into a byte offset because the entries are halfwords.
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(int)(short)mem.ReadU16(c.V0);
            c.V1 = mem.ReadU32(c.SP + 40u);
            // The first sample is the table entry minus 1024.
            c.A1 = c.V0 - 1024u;
            // The first vector word goes through the same clamp and shift to index the same table.
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0u) {
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            } else {
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            c.V1 = 4294963200u;
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0u) {
            c.V0 = c.V1 + 4096u;
            } else {
            c.V0 = c.V1 + 4096u;
            c.V1 = 4096u;
            c.V0 = c.V1 + 4096u;
            }
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)(int)(short)mem.ReadU16(c.V0);
            c.V0 = 1024u;
            // The second sample is 1024 minus that entry, the opposite sign from the first.
            c.A2 = c.V0 - c.V1;
            goto L0;
            }
            // Reached only when the dot product was zero or less, so both samples are 0.
            c.A1 = 0u;
            c.A2 = c.A1;
            L0:;
            c.A3 = 0u;
            c.V0 = 2148466688u;
            // The low three bits of the word at 2148466688-4580 pick the ring slot. For example
            // 13&7=5 gives a byte offset of 20, so the samples go to S1+20 and S1+52.
            c.V1 = mem.ReadU32(c.V0 - 4580u);
            c.A0 = c.S1;
            c.V1 = c.V1 & 7u;
            c.V1 = c.V1 << 2;
            c.V1 = c.S1 + c.V1;
            mem.WriteU32(c.V1 + 0u, c.A1);
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.A1 = c.A3;
            c.V0 = c.V0 & 7u;
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            mem.WriteU32(c.V0 + 32u, c.A2);
            c.A2 = c.A3;
            // Sums the eight words at S1+0..28 into A1 and the eight at S1+32..60 into A2.
            while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A0 + 0u);
            c.V1 = mem.ReadU32(c.A0 + 32u);
            c.A0 = c.A0 + 4u;
            c.A3 = c.A3 + 1u;
            c.A1 = c.A1 + c.V0;
            c.V0 = (uint)((int)c.A3 < 8 ? 1 : 0);
            // The loop exits before adding the eighth +32 word, so the add after the loop
            // completes that sum, and both totals cover all eight slots.
            if (c.V0 == 0u) {
            break;
            }
            c.A2 = c.A2 + c.V1;
            }
            c.A2 = c.A2 + c.V1;
            c.S0 = 528482304u;
            c.V1 = mem.ReadU32(c.S0 + 164u);
            // The arithmetic shift by 3 averages each total, rounding toward negative infinity: -9
            // gives -2.
            c.A1 = (uint)((int)c.A1 >> 3);
            // The averages are added to the halfwords at +64 and +66 of the record the object
            // points to at +128, then masked to 0..4095 so they wrap. For example 4000+200 gives
            // 4200, which becomes 104.
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.A2 = (uint)((int)c.A2 >> 3);
            c.V0 = mem.ReadU16(c.V0 + 64u);
            c.A0 = c.SP + 16u;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.SP + 16u, (ushort)(int)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.S2 = c.S1 + 64u;
            c.V0 = mem.ReadU16(c.V0 + 66u);
            c.A1 = c.S2;
            // The third halfword of the triple at SP+16 is fixed at 0.
            mem.WriteU16(c.SP + 20u, (ushort)(int)0u);
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.SP + 18u, (ushort)(int)c.V0);
            c.RA = 2147570316u;
            // func_800A7C4C receives the triple at SP+16 and S1+64. The 18 bytes at S1+64..81 are
            // then copied into both records below.
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = mem.ReadU32(c.S0 + 164u);
            // The countdown step runs only when object byte +92 is 5 and byte +95 of the structure
            // the object points to at +116 is 1. Otherwise control goes straight to the record
            // loop.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.V0 = 5u;
            if (c.V1 != c.V0) {
            c.S4 = 0u;
            } else {
            c.S4 = 0u;
            c.V0 = mem.ReadU32(c.A0 + 116u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 95u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
            c.S3 = 160u;
            goto L1;
            }
            c.S3 = 160u;
            // Decrements the counter at S1+280 and stores it. While the counter is still 0 or more
            // nothing else happens; 0 becomes -1 and goes on to func_80048DB8.
            c.V0 = mem.ReadU32(c.S1 + 280u);
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 >= 0) {
            mem.WriteU32(c.S1 + 280u, c.V0);
            goto L1;
            }
            mem.WriteU32(c.S1 + 280u, c.V0);
            c.A0 = 16u;
            c.A1 = c.S1 + 284u;
            c.A2 = c.S2;
            c.A3 = c.S5 + 20u;
            c.RA = 2147570404u;
            // func_80048DB8 gets A0=16, A1=S1+284, A2=S1+64 and A3=S5+20. A nonzero result resets
            // the counter to 2 and runs func_80015438 on S1. A zero result leaves the counter
            // negative, so the call repeats on every later pass.
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 == 0u) {
            c.V0 = 2u;
            } else {
            c.V0 = 2u;
            mem.WriteU32(c.S1 + 280u, c.V0);
            c.A0 = c.S1;
            c.RA = 2147570424u;
            func_80015438(c, m);
            }
            c.S4 = 0u;
            }
            c.S3 = 160u;
            L1:;
            // S2 walks 8-byte entries starting at 2147614720-1976, S0 steps the 32-byte records at
            // S1+96 and S1+128, and S3 steps 60 bytes from offset 160.
            c.V0 = 2147614720u;
            c.S2 = c.V0 - 1976u;
            c.S0 = c.S1;
            while (true) {
            Interrupts.Poll(c, m);
            // Copies four words and a halfword from S1+64..80 into the current record.
            c.V0 = mem.ReadU32(c.S1 + 64u);
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 68u);
            mem.WriteU32(c.S0 + 100u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 72u);
            c.A0 = c.S5;
            mem.WriteU32(c.S0 + 104u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 76u);
            c.A1 = c.S2;
            mem.WriteU32(c.S0 + 108u, c.V0);
            c.V0 = mem.ReadU16(c.S1 + 80u);
            c.A2 = c.SP + 56u;
            mem.WriteU16(c.S0 + 112u, (ushort)(int)c.V0);
            c.RA = 2147570508u;
            // func_800A4880 gets S5, the current table entry and SP+56. The three words at
            // SP+56..64 are added to S5's vector and stored at record +116..124.
            MediEvil_game.func_800A4880(c, m);
            c.V0 = mem.ReadU32(c.S5 + 20u);
            mem.WriteU32(c.S0 + 116u, c.V0);
            c.V0 = mem.ReadU32(c.S5 + 24u);
            mem.WriteU32(c.S0 + 120u, c.V0);
            c.V0 = mem.ReadU32(c.S5 + 28u);
            c.S2 = c.S2 + 8u;
            mem.WriteU32(c.S0 + 124u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 116u);
            c.V1 = mem.ReadU32(c.SP + 56u);
            c.S4 = c.S4 + 1u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 116u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 120u);
            c.V1 = mem.ReadU32(c.SP + 60u);
            c.A0 = c.S1 + c.S3;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 120u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 124u);
            c.V1 = mem.ReadU32(c.SP + 64u);
            c.S3 = c.S3 + 60u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 124u, c.V0);
            c.RA = 2147570608u;
            // func_8008D5B8 is called on S1+160 in the first pass and on S1+220 in the second.
            MediEvil_game.func_8008D5B8(c, m);
            // The loop runs exactly two passes.
            c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.S0 = c.S0 + 32u;
            }
            c.S0 = c.S0 + 32u;
            c.RA = mem.ReadU32(c.SP + 152u);
            c.S5 = mem.ReadU32(c.SP + 148u);
            c.S4 = mem.ReadU32(c.SP + 144u);
            c.S3 = mem.ReadU32(c.SP + 140u);
            c.S2 = mem.ReadU32(c.SP + 136u);
            c.S1 = mem.ReadU32(c.SP + 132u);
            c.S0 = mem.ReadU32(c.SP + 128u);
            c.SP = c.SP + 160u;
        }

        /// <summary>
        /// Calls func_8008D56C on A0+160 and then A0+220, and then func_8003C3F4 on A0+284. S2
        /// holds the base, S0 the offset and S1 the count across the calls, because these registers
        /// have to survive them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800153E0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0u;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 160u;
            mem.WriteU32(c.SP + 28, c.RA);
            while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S2 + c.S0;
            c.RA = 2147570696u;
            MediEvil_game.func_8008D56C(c, m);
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.S0 = c.S0 + 60u;
            }
            c.S0 = c.S0 + 60u;
            c.A0 = c.S2 + 284u;
            c.RA = 2147570720u;
            MediEvil_game.func_8003C3F4(c, m);
            c.RA = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Takes A0 as a base, kept in S2, that carries entries at +160 and +220. It also works on
        /// the structure pointed to by word +144 of the object held at 528482304+164, kept in S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015438(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.V0 = mem.ReadU32(c.S0 + 668u);
            // When the word at S0+668 is negative, the method only rewrites it to -1 and returns.
            // When it is 0 or more, func_80049420 decides what happens next.
            if ((int)c.V0 < 0) {
            c.S2 = c.A0;
            } else {
            c.S2 = c.A0;
            c.A0 = c.S0 + 404u;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A2 = 0u;
            c.A1 = mem.ReadU32(c.V0 + 1328u);
            c.A3 = 5u;
            // func_80049420 gets S0+404, the word at +1328 of the structure pointed to from
            // 2148466688-9412 plus 36, then 0 and 5. A nonzero result takes the same path as a
            // negative S0+668 word.
            c.A1 = c.A1 + 36u;
            c.RA = 2147570828u;
            MediEvil_game.func_80049420(c, m);
            if (c.V0 == 0u) {
            c.S1 = 0u;
            goto L0;
            }
            c.S1 = 0u;
            }
            // On both paths that reach here, S0+668 ends as -1, so func_80049420 is reached again
            // only once that word is 0 or more again.
            c.V0 = unchecked((uint)(-1));
            mem.WriteU32(c.S0 + 668u, c.V0);
            goto L1;
            L0:;
            // Reached only when func_80049420 returned 0. It calls func_8008E45C on S2+160 and
            // S2+220.
            c.S0 = 160u;
            while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S2 + c.S0;
            c.RA = 2147570860u;
            MediEvil_game.func_8008E45C(c, m);
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.S0 = c.S0 + 60u;
            }
            c.S0 = c.S0 + 60u;
            // func_80066E28 gets 182, 0, object+36 and 0, and its fifth argument, also 0, goes in
            // the first stack argument slot at SP+16.
            c.A0 = 182u;
            c.A1 = 0u;
            c.V0 = 528482304u;
            c.A2 = mem.ReadU32(c.V0 + 164u);
            c.A3 = c.A1;
            mem.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.A2 + 36u;
            c.RA = 2147570908u;
            MediEvil_game.func_80066E28(c, m);
            L1:;
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Fills the block pointed to by object word +144 (kept in S1) and updates several fields
        /// of the object and of the global halfwords at 2148466688+14788.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800154F4(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40, c.S0);
            c.S0 = 528482304u;
            c.V1 = mem.ReadU32(c.S0 + 164u);
            c.V0 = 2147549184u;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 44, c.S1);
            // The left/right word pairs copy eight bytes from 2147549184+276, which may be
            // unaligned, to SP+32..39. These become the two words copied into the array below.
            c.T3 = c.V0 + 276u;
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            mem.WriteWordLeft(c.SP + 35, c.T0);
            mem.WriteWordRight(c.SP + 32, c.T0);
            mem.WriteWordLeft(c.SP + 39, c.T1);
            mem.WriteWordRight(c.SP + 36, c.T1);
            c.S1 = mem.ReadU32(c.V1 + 144u);
            c.RA = 2147571008u;
            // func_80047FC8 receives A0..A3 exactly as this method received them, and
            // func_80046D74 then gets 1 and 1.
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147571020u;
            MediEvil_game.func_80046D74(c, m);
            c.A3 = 2148466688u;
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.A0 = c.A3 + 14788u;
            // V1 points to the structure at object+132. Its bytes 16..18 become 150, and the word
            // at +16 (those three bytes plus byte 19 as it was) is then copied to +20.
            c.V1 = mem.ReadU32(c.V0 + 132u);
            c.V0 = 150u;
            mem.WriteU8(c.V1 + 16u, (byte)c.V0);
            mem.WriteU8(c.V1 + 17u, (byte)c.V0);
            mem.WriteU8(c.V1 + 18u, (byte)c.V0);
            c.A2 = mem.ReadU32(c.S0 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 16u);
            c.A1 = c.A2 + 16u;
            mem.WriteU32(c.V1 + 20u, c.V0);
            // Stores 5120 in the halfword at object+48 and in the three halfwords at
            // 2148466688+14788, +8 and +16, then calls func_800A4F4C with that global address and
            // object+16.
            c.V0 = 5120u;
            mem.WriteU16(c.A2 + 48u, (ushort)(int)c.V0);
            mem.WriteU16(c.A3 + 14788u, (ushort)(int)c.V0);
            mem.WriteU16(c.A0 + 8u, (ushort)(int)c.V0);
            mem.WriteU16(c.A0 + 16u, (ushort)(int)c.V0);
            c.RA = 2147571092u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = 3u;
            mem.WriteU32(c.S1 + 0u, 0u);
            // Parameter block at SP+16: bytes 3, 2 and 8 at +0..+2, two words from the structure
            // pointed to from 2148466688-8812 (offsets 1180 and 17544) at +4 and +8, and the eight
            // copied bytes at +16..+23.
            mem.WriteU8(c.SP + 16u, (byte)c.V0);
            c.V0 = 2u;
            mem.WriteU8(c.SP + 17u, (byte)c.V0);
            c.V0 = 2148466688u;
            c.V1 = mem.ReadU32(c.V0 - 8812u);
            c.V0 = 8u;
            mem.WriteU8(c.SP + 18u, (byte)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 1180u);
            c.A0 = c.SP + 16u;
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 17544u);
            c.A1 = 28u;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147571156u;
            // func_80055BA0 gets SP+16 and 28, and its result is stored at S1+4. Both of the
            // following methods read it from there.
            MediEvil_game.func_80055BA0(c, m);
            c.A1 = 0u;
            c.A2 = c.SP + 16u;
            mem.WriteU32(c.S1 + 4u, c.V0);
            // Copies SP+32 and SP+36 into the first two words of the array that the result points
            // to at +8. For example the second pass writes at byte offset 4.
            while (true) {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.A2 + 16u);
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = c.A1 << 2;
            c.V1 = mem.ReadU32(c.V1 + 8u);
            c.A1 = c.A1 + 1u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.V0 + 0u, c.A0);
            c.V0 = (uint)(c.A1 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            c.A1 = 0u;
            c.A0 = c.A1;
            // Sets bit 1 of the halfword at +28 in each of the three 104-byte elements of the
            // array that the result points to at +32 (offsets 0, 104 and 208).
            while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.A1 = c.A1 + 1u;
            c.V1 = c.A0 + c.V1;
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 | 2u;
            mem.WriteU16(c.V1 + 28u, (ushort)(int)c.V0);
            c.V0 = (uint)(c.A1 < 3u ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
            // S1+8 becomes -1 and the countdown at S1+12 becomes 0, so the first func_80015660_zl
            // call underflows it and takes the reload branch.
            c.V0 = unchecked((uint)(-1));
            mem.WriteU32(c.S1 + 8u, c.V0);
            mem.WriteU16(c.S1 + 12u, (ushort)(int)0u);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015660_zl(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 48u;
            c.V0 = 2147549184u;
            mem.WriteU32(c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            // Copies 16 bytes from 2147549184+284 to SP+16..31. Only the first three words are
            // used below, as a vector.
            c.T2 = c.V0 + 284u;
            c.A3 = mem.ReadU32(c.T2 + 0u);
            c.T0 = mem.ReadU32(c.T2 + 4u);
            c.T1 = mem.ReadU32(c.T2 + 8u);
            mem.WriteU32(c.SP + 16u, c.A3);
            mem.WriteU32(c.SP + 20u, c.T0);
            mem.WriteU32(c.SP + 24u, c.T1);
            c.A3 = mem.ReadU32(c.T2 + 12u);
            mem.WriteU32(c.SP + 28u, c.A3);
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = 5u;
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.S1 = mem.ReadU32(c.A0 + 144u);
            // This is the same byte +92 == 5 and byte +95 == 1 test as in func_8001504C. A0 still
            // holds the object pointer, so func_8003B27C gets the object, 8 and 0.
            if (c.V0 != c.V1) {
            c.S2 = c.SP + 16u;
            } else {
            c.S2 = c.SP + 16u;
            c.V0 = mem.ReadU32(c.A0 + 116u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 95u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
            c.A1 = 8u;
            } else {
            c.A1 = 8u;
            c.A2 = 0u;
            c.RA = 2147571420u;
            MediEvil_game.func_8003B27C(c, m);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.A1;
            c.RA = 2147571440u;
            // func_800A65F8 gets the result and SP+16 as both input and output. The result's words
            // at +20..28 are then added to that vector.
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = mem.ReadU32(c.SP + 16u);
            c.V1 = mem.ReadU32(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 16, c.V0);
            c.V0 = mem.ReadU32(c.SP + 20u);
            c.V1 = mem.ReadU32(c.S0 + 24u);
            c.A1 = 0u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 20, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24u);
            c.V1 = mem.ReadU32(c.S0 + 28u);
            c.A0 = c.A1;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 24, c.V0);
            // Writes the vector to +60/+64/+68 of each of the three 104-byte elements, and again
            // to +92/+96/+100 with the second word lowered by 500. For example 1200 is written as
            // 700.
            while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.SP + 16u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 60u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.SP + 20u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 64u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 68u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.SP + 16u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 92u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 20u);
            c.V1 = c.A0 + c.V1;
            c.V0 = c.V0 - 500u;
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.A1 = c.A1 + 1u;
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 100u, c.V1);
            c.V0 = (uint)(c.A1 < 3u ? 1 : 0);
            if (c.V0 == 0u) {
            break;
            }
            c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
            }
            }
            c.A0 = mem.ReadU32(c.S1 + 4u);
            c.RA = 2147571672u;
            // func_8005605C gets the S1+4 word on every call, before the countdown is checked.
            MediEvil_game.func_8005605C(c, m);
            c.V0 = mem.ReadU16(c.S1 + 12u);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S1 + 12u, (ushort)(int)c.V0);
            // Decrements the 16-bit countdown at S1+12 and sign-extends it, so 0 becomes -1 and
            // takes the reload branch.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            if ((int)c.V1 >= 0) {
            c.V0 = 3u;
            } else {
            c.V0 = 3u;
            c.RA = 2147571712u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3926786048u;
            c.V1 = c.V1 | 41195u;
            // Multiplying by the constant, keeping HI, adding the value, shifting by 6 and
            // subtracting the sign bit gives the quotient by 70. Subtracting 70 times that
            // quotient leaves the remainder. For a non-negative func_800A43B8 result such as 150,
            // the quotient is 2 and the remainder 10, so the countdown reloads as 30, within
            // 20..89.
            c.LO = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.V1) >> 0);
            c.HI = (uint)(unchecked((long)(int)c.V0 * (long)(int)c.V1) >> 32);
            c.A0 = 2u;
            c.A1 = 0u;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A2 = c.A3 + c.V0;
            c.A2 = (uint)((int)c.A2 >> 6);
            c.A2 = c.A2 - c.V1;
            c.V1 = c.A2 << 3;
            c.V1 = c.V1 + c.A2;
            c.V1 = c.V1 << ((int)c.A0 & 31);
            c.V1 = c.V1 - c.A2;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 20u;
            mem.WriteU16(c.S1 + 12u, (ushort)(int)c.V0);
            c.RA = 2147571788u;
            // After a reload, func_8007A578 gets 2 and 0, and func_8007A5D4 gets 2 and
            // 2147614720-2272.
            MediEvil_game.func_8007A578(c, m);
            c.A0 = 2u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 2272u;
            goto L0;
            }
            // A countdown that is still 0 or more does work only when it equals exactly 3. Then
            // func_8007A578 gets 2 and 0, and func_8007A5D4 gets 2 and 2147614720-2244. Any other
            // value returns at once.
            if (c.V1 != c.V0) {
            c.A0 = 2u;
            goto L1;
            }
            c.A0 = 2u;
            c.A1 = 0u;
            c.RA = 2147571820u;
            MediEvil_game.func_8007A578(c, m);
            c.A0 = 2u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 2244u;
            L0:;
            c.RA = 2147571840u;
            MediEvil_game.func_8007A5D4(c, m);
            L1:;
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S2 = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015898_zl(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 144u);
            // Passes the word at +4 of the block pointed to by object word +144, which
            // func_800154F4 stores from func_80055BA0, to func_80056A18.
            c.A0 = mem.ReadU32(c.V0 + 4u);
            c.RA = 2147571900u;
            MediEvil_game.func_80056A18(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

    }
}

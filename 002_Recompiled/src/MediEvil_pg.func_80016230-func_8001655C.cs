#pragma warning disable 1591

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Moves the signed halfword at +0x5A of the object whose pointer is at 0x1F8000A4 by 5 per
        /// call. Bit 0x200 of the word at +0x28 of the record at +0xC picks the direction. The
        /// routine then sets flag bits at +0x34 and +0x50 and fills S6 + 1 meter entries through
        /// func_800966E8. S0–S7, FP and RA are restored before it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016230(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any other IMemory; every access below goes
            // through PSMemory.
            var memory = (PSMemory)m;

            // V0 = 0x1F800000
            c.V0 = 0x1F800000u;
            // V1 = 0x800F0000
            c.V1 = 0x800F0000u;
            // A0 = ram[0x1F8000A4]
            c.A0 = memory.ReadU32((c.V0 + 0xA4u));

            // This word, read from 0x800EE978, is spilled to SP+0x10 in both branches before any
            // call. It is read back as T2 near the end so ram[T2 + 8] can be passed to
            // func_80016B94.
            c.V1 = memory.ReadU32((c.V1 - 0x1688u));
            // The frame is 0x40 bytes. Saved registers sit at SP+0x18..0x3C and SP+0x10 is left
            // for the spill. The epilogue must read back from the same offsets.
            c.SP = (c.SP - 0x40u);
            memory.WriteU32((c.SP + 0x3Cu), c.RA);
            memory.WriteU32((c.SP + 0x38u), c.FP);
            memory.WriteU32((c.SP + 0x34u), c.S7);
            memory.WriteU32((c.SP + 0x30u), c.S6);
            memory.WriteU32((c.SP + 0x2Cu), c.S5);
            memory.WriteU32((c.SP + 0x28u), c.S4);
            memory.WriteU32((c.SP + 0x24u), c.S3);
            memory.WriteU32((c.SP + 0x20u), c.S2);
            memory.WriteU32((c.SP + 0x1Cu), c.S1);
            memory.WriteU32((c.SP + 0x18u), c.S0);
            // V0 = ram[A0 + 0xC]
            c.V0 = memory.ReadU32((c.A0 + 0xCu));
            c.S5 = memory.ReadU32((c.A0 + 0x90u));
            // V0 = ram[V0 + 0x28]
            c.V0 = memory.ReadU32((c.V0 + 0x28u));
            // V0 = V0 & 0x200
            c.V0 = (c.V0 & 0x200u);
            // With bit 0x200 set the value falls by 5; with it clear the value rises by 5. Nothing
            // in this routine clears the bit.
            if (c.V0 != 0u)
            {
                memory.WriteU32((c.SP + 0x10u), c.V1);
                // V0 = ram[A0 + 0x5A]
                c.V0 = memory.ReadU16((c.A0 + 0x5Au));
                // V0 = V0 - 5
                c.V0 = (c.V0 - 0x5u);
                // ram[A0 + 0x5A] = w{V0}
                memory.WriteU16((c.A0 + 0x5Au), (ushort)(c.V0));
                // V0 = sh{V0}
                c.V0 = unchecked((uint)(short)(c.V0));
                // V0 = V0 < 0x1F5
                c.V0 = ((int)c.V0 < 0x1F5) ? 1u : 0u;
                // A3 = 0x1F800000
                c.A3 = 0x1F800000u;
                // The test is signed and runs after the 16-bit store, so the call fires once the
                // value is 500 or less. The value is not clamped, so 503 steps to 498.
                if (c.V0 != 0u)
                {
                    // A1 = 3
                    c.A1 = 0x3u;
                    // RA holds the return address the callee saves and restores; each call site
                    // sets its own value.
                    c.RA = 0x800162F4u;
                    // game.func_8004847C()
                    MediEvil_game.func_8004847C(c, m);
                    // A3 = 0x1F800000
                    c.A3 = 0x1F800000u;
                }
            }
            else
            {
                memory.WriteU32((c.SP + 0x10u), c.V1);
                // V0 = ram[A0 + 0x5A]
                c.V0 = memory.ReadU16((c.A0 + 0x5Au));
                // V0 = V0 + 5
                c.V0 = (c.V0 + 0x5u);
                // ram[A0 + 0x5A] = w{V0}
                memory.WriteU16((c.A0 + 0x5Au), (ushort)(c.V0));
                // V0 = sh{V0}
                c.V0 = unchecked((uint)(short)(c.V0));
                // V0 = V0 < 0x28B
                c.V0 = ((int)c.V0 < 0x28B) ? 1u : 0u;
                // A3 = 0x1F800000
                c.A3 = 0x1F800000u;
                // Rising stops at 651 or more. For example, 646 steps to 651 and sets bit 0x200,
                // so the next call descends. The value can pass 650 by up to 4 and is not clamped.
                if (c.V0 == 0u)
                {
                    // V1 = ram[A0 + 0xC]
                    c.V1 = memory.ReadU32((c.A0 + 0xCu));
                    // V0 = ram[V1 + 0x28]
                    c.V0 = memory.ReadU32((c.V1 + 0x28u));
                    // V0 = V0 | 0x200
                    c.V0 = (c.V0 | 0x200u);
                    // ram[V1 + 0x28] = w{V0}
                    memory.WriteU32((c.V1 + 0x28u), (uint)(c.V0));
                }
            }
            // A2 = ram[A3 + 0xA4]
            c.A2 = memory.ReadU32((c.A3 + 0xA4u));
            // V1 = 0xDD670000
            c.V1 = 0xDD670000u;
            // V0 = sh{ram[A2 + 0x5A]}
            c.V0 = unchecked((uint)(short)memory.ReadU16((c.A2 + 0x5Au)));
            // V1 = V1 | 0xC8A7
            c.V1 = (c.V1 | 0xC8A7u);
            // V0 = V0 - 0x1F4
            c.V0 = (c.V0 - 0x1F4u);
            // Taking HI of the product with 0xDD67C8A7, adding the dividend, shifting right by 5
            // and subtracting the sign divides by 37, rounding toward zero. So S3 = (value - 500)
            // / 37. For example, 650 gives 150 / 37 = 4, and every value from 464 to 536 gives 0.
            long t1_55 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(t1_55);
            c.HI = (uint)(t1_55 >> 32);
            // A1 = ram[S5]
            c.A1 = memory.ReadU32(c.S5);
            // A0 = ram[A1 + 0x8]
            c.A0 = memory.ReadU32((c.A1 + 0x8u));
            // T0 = ram[A1 + 0x4]
            c.T0 = memory.ReadU32((c.A1 + 0x4u));
            // T1 = ram[A0 + 0x2]
            c.T1 = memory.ReadU8((c.A0 + 0x2u));
            // T2 = HI
            c.T2 = c.HI;
            // V1 = T2 + V0
            c.V1 = c.T2 + c.V0;
            // V1 = V1 >> 5 (arithmetic)
            c.V1 = (uint)((int)c.V1 >> 5);
            // V0 = V0 >> 31 (arithmetic)
            c.V0 = (uint)((int)c.V0 >> 31);
            // S3 = V1 - V0
            c.S3 = (c.V1 - c.V0);
            // V1 = 0xFFFFFFEF
            c.V1 = 0xFFFFFFEFu;
            // An S3 of zero clears bits 0x0C at +0x34 and sets 0x10 at +0x50. Any other S3,
            // negative ones included, does the reverse; the mask 0xFFFFFFEF clears only 0x10.
            if (c.S3 == 0u)
            {
                // V0 = ram[A2 + 0x34]
                c.V0 = memory.ReadU8((c.A2 + 0x34u));
                // V0 = V0 & 0xF3
                c.V0 = (c.V0 & 0xF3u);
                // ram[A2 + 0x34] = b{V0}
                memory.WriteU8((c.A2 + 0x34u), (byte)(c.V0));
                // V1 = ram[A3 + 0xA4]
                c.V1 = memory.ReadU32((c.A3 + 0xA4u));
                // V0 = ram[V1 + 0x50]
                c.V0 = memory.ReadU32((c.V1 + 0x50u));
                // V0 = V0 | 0x10
                c.V0 = (c.V0 | 0x10u);
                // ram[V1 + 0x50] = w{V0}
                memory.WriteU32((c.V1 + 0x50u), (uint)(c.V0));
            }
            else
            {
                // V0 = ram[A2 + 0x34]
                c.V0 = memory.ReadU8((c.A2 + 0x34u));
                // V0 = V0 | 0xC
                c.V0 = (c.V0 | 0xCu);
                // ram[A2 + 0x34] = b{V0}
                memory.WriteU8((c.A2 + 0x34u), (byte)(c.V0));
                // A0 = ram[A3 + 0xA4]
                c.A0 = memory.ReadU32((c.A3 + 0xA4u));
                // V0 = ram[A0 + 0x50]
                c.V0 = memory.ReadU32((c.A0 + 0x50u));
                // V0 = V0 & V1
                c.V0 = (c.V0 & c.V1);
                // ram[A0 + 0x50] = w{V0}
                memory.WriteU32((c.A0 + 0x50u), (uint)(c.V0));
            }
            // V1 = 0x1F800000
            c.V1 = 0x1F800000u;
            // V0 = S3 << 3
            c.V0 = (c.S3 << 3);
            // V0 = V0 + S3
            c.V0 = unchecked(c.V0 + c.S3);
            // V0 = V0 << 2
            c.V0 = (c.V0 << 2);
            // V0 = V0 + S3
            c.V0 = unchecked(c.V0 + c.S3);
            // V1 = ram[V1 + 0xA4]
            c.V1 = memory.ReadU32((c.V1 + 0xA4u));
            // V0 = V0 + 0x1F4
            c.V0 = (c.V0 + 0x1F4u);
            // A1 = sh{ram[V1 + 0x5A]}
            c.A1 = unchecked((uint)(short)memory.ReadU16((c.V1 + 0x5Au)));
            // A0 = ram[V1 + 0xC]
            c.A0 = memory.ReadU32((c.V1 + 0xCu));
            // S2 = A1 - V0
            c.S2 = (c.A1 - c.V0);
            // V1 = ram[A0 + 0x0]
            c.V1 = memory.ReadU32((c.A0 + 0x0u));
            // V0 = 0xC000
            c.V0 = 0xC000u;
            // V1 = V1 & 0x7FFF
            c.V1 = (c.V1 & 0x7FFFu);
            // V1 = V1 + V0
            c.V1 = unchecked(c.V1 + c.V0);
            // S7 = V1 >> 8 (arithmetic)
            c.S7 = (uint)((int)c.V1 >> 8);
            // S2 is the remainder value - (500 + 37 * S3), so 650 - 648 = 2. A zero remainder, or
            // a negative one when the value is below 500, becomes 1, so the partial entry never
            // gets a zero fraction.
            if ((int)c.S2 <= 0)
            {
                // S2 = 1
                c.S2 = 0x1u;
            }
            // V0 = 0xDD670000
            c.V0 = 0xDD670000u;
            // V0 = V0 | 0xC8A7
            c.V0 = (c.V0 | 0xC8A7u);
            // V1 = S2 << 16
            c.V1 = (c.S2 << 16);
            // The same divide-by-37 step, applied to S2 << 16, turns the remainder into a 16.16
            // fraction of one entry. For example, 18 gives 18 * 65536 / 37 = 31882. S2 is 1..36,
            // so the shift cannot overflow.
            long t1_117 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(t1_117);
            c.HI = (uint)(t1_117 >> 32);
            // A1 = ram[S5]
            c.A1 = memory.ReadU32(c.S5);
            // A0 = ram[A1 + 0x8]
            c.A0 = memory.ReadU32((c.A1 + 0x8u));
            // S6 = ram[A0 + 0x3]
            c.S6 = memory.ReadU8((c.A0 + 0x3u));
            // T2 = HI
            c.T2 = c.HI;
            // V0 = T2 + V1
            c.V0 = c.T2 + c.V1;
            // V0 = V0 >> 5 (arithmetic)
            c.V0 = (uint)((int)c.V0 >> 5);
            // V1 = V1 >> 31 (arithmetic)
            c.V1 = (uint)((int)c.V1 >> 31);
            // S2 = V0 - V1
            c.S2 = (c.V0 - c.V1);
            // V0 = S6 + 1
            c.V0 = unchecked(c.S6 + 0x1u);
            // V1 = ram[A1 + 0x2C]
            c.V1 = memory.ReadU32((c.A1 + 0x2Cu));
            // S0 = 0
            c.S0 = 0x0u;
            // S6 comes from ReadU8, so S6 + 1 lies in 1..256.
            if (c.V0 != 0u)
            {
                // Only LO is kept, and it is shifted logically, so S4 is the low 32 bits of T1 *
                // T0 shifted right by 16. For example, T1 = 200 and T0 = 0x10000 give 200. Only
                // the low byte of S4 is stored per entry.
                long t0_149 = (long)(int)c.T1 * (long)(int)c.T0;
                c.LO = (uint)(t0_149);
                c.HI = (uint)(t0_149 >> 32);
                // T2 = LO
                c.T2 = c.LO;
                // S4 = T2 >> 16 (logical)
                c.S4 = (c.T2 >> 16);
                // FP scales a full entry by the fraction: 200 * 31882 >> 16 = 97.
                long t1_152 = (long)(int)c.S4 * (long)(int)c.S2;
                c.LO = (uint)(t1_152);
                c.HI = (uint)(t1_152 >> 32);
                // S1 = V1 + 0x29
                c.S1 = unchecked(c.V1 + 0x29u);
                // T2 = LO
                c.T2 = c.LO;
                // FP = T2 >> 16 (logical)
                c.FP = (c.T2 >> 16);
                // S0 runs from 0 to S6. S1 starts at byte 0x29 of the table at ram[ram[S5] + 0x2C]
                // and steps 0x30 per entry. Entries below S3 get S4 with level S7, entry S3 gets
                // the partial pair, and later entries get 0. S7 = ((word & 0x7FFF) + 0xC000) >> 8,
                // so it lies in 0xC0..0x13F.
                while (true)
                {
                    // Poll at loop heads so cooperative fiber threads advance.
                    Interrupts.Poll(c, memory);
                    // V0 = (S0 < S3) ? 1 : 0
                    c.V0 = (c.S0 < c.S3) ? 1u : 0u;
                    // A1 = S0
                    c.A1 = c.S0;
                    // S0 < S3 is an unsigned compare. A negative S3, which comes from a value of
                    // 463 or less, therefore marks every entry full.
                    if (c.V0 != 0u)
                    {
                        // ram[S1] = b{S4}
                        memory.WriteU8(c.S1, (byte)(c.S4));
                        // A0 = ram[S5]
                        c.A0 = memory.ReadU32(c.S5);
                        // A2 = S7
                        c.A2 = c.S7;
                        c.RA = 0x8001645Cu;
                        // game.func_800966E8()
                        MediEvil_game.func_800966E8(c, m);
                        // S0 = S0 + 1
                        c.S0 = unchecked(c.S0 + 0x1u);
                    }
                    else if (c.S0 == c.S3)
                    {
                        // A2 = S7 * S2 >> 16, using LO only. For example, S7 = 192 and S2 = 31882
                        // give 93.
                        long t2_s7 = (long)(int)c.S7 * (long)(int)c.S2;
                        c.LO = (uint)(t2_s7);
                        c.HI = (uint)(t2_s7 >> 32);
                        // ram[S1] = b{FP}
                        memory.WriteU8(c.S1, (byte)(c.FP));
                        // A0 = ram[S5]
                        c.A0 = memory.ReadU32(c.S5);
                        // T2 = LO
                        c.T2 = c.LO;
                        // A2 = T2 >> 16 (logical)
                        c.A2 = (c.T2 >> 16);
                        c.RA = 0x80016484u;
                        // game.func_800966E8()
                        MediEvil_game.func_800966E8(c, m);
                        // S0 = S0 + 1
                        c.S0 = unchecked(c.S0 + 0x1u);
                    }
                    else
                    {
                        long t3_s7 = (long)(int)c.S7 * (long)(int)c.S2;
                        c.LO = (uint)(t3_s7);
                        c.HI = (uint)(t3_s7 >> 32);
                        // A0 = ram[S5]
                        c.A0 = memory.ReadU32(c.S5);
                        // A2 = 0
                        c.A2 = 0x0u;
                        // Here the byte is cleared after func_800966E8 returns; the two branches
                        // above write it before their call.
                        c.RA = 0x80016498u;
                        // game.func_800966E8()
                        MediEvil_game.func_800966E8(c, m);
                        // ram[S1] = b{0}
                        memory.WriteU8(c.S1, (byte)(0u));
                        // S0 = S0 + 1
                        c.S0 = unchecked(c.S0 + 0x1u);
                    }
                    // V0 = S6 + 1
                    c.V0 = unchecked(c.S6 + 0x1u);
                    // V0 = (S0 < V0) ? 1 : 0
                    c.V0 = (c.S0 < c.V0) ? 1u : 0u;
                    // The loop exits once S0 reaches S6 + 1. S1 is advanced only when another
                    // entry follows.
                    if (c.V0 == 0u) break;
                    // S1 = S1 + 0x30
                    c.S1 = unchecked(c.S1 + 0x30u);
                }
                // S1 = S1 + 0x30
                c.S1 = unchecked(c.S1 + 0x30u);
            }
            // S0 = 0x1F800000
            c.S0 = 0x1F800000u;
            // A0 = 0x10000
            c.A0 = 0x10000u;
            // V0 = 0x800F0000
            c.V0 = 0x800F0000u;
            // V0 = ram[V0 - 0x11E4]
            c.V0 = memory.ReadU32((c.V0 - 0x11E4u));
            // A2 = ram[S0 + 0xA4]
            c.A2 = memory.ReadU32((c.S0 + 0xA4u));
            // V0 = V0 & 1
            c.V0 = (c.V0 & 0x1u);
            // V1 = ram[A2 + 0x48]
            c.V1 = memory.ReadU32((c.A2 + 0x48u));
            // V0 = V0 << 16
            c.V0 = (c.V0 << 16);
            // V1 = V1 & A0
            c.V1 = (c.V1 & c.A0);
            // func_80096AF4 runs only when bit 16 of the word at object+0x48 equals bit 0 of the
            // word at 0x800EEE1C, shifted up to bit 16 for the compare.
            if (c.V1 == c.V0)
            {
                // A1 = ram[S5]
                c.A1 = memory.ReadU32(c.S5);
                // A0 = A2
                c.A0 = c.A2;
                c.RA = 0x800164E8u;
                // game.func_80096AF4()
                MediEvil_game.func_80096AF4(c, m);
            }
            // A2 = 0xFFFFFFFB
            c.A2 = 0xFFFFFFFBu;
            // A1 = ram[S0 + 0xA4]
            c.A1 = memory.ReadU32((c.S0 + 0xA4u));
            // T2 = ram[SP + 0x10]
            c.T2 = memory.ReadU32((c.SP + 0x10u));
            // V0 = ram[A1 + 0x70]
            c.V0 = memory.ReadU32((c.A1 + 0x70u));
            // A1 = A1 + 0x24
            c.A1 = unchecked(c.A1 + 0x24u);
            // A3 = ram[V0 + 0x4]
            c.A3 = memory.ReadU32((c.V0 + 0x4u));
            // A0 = ram[T2 + 0x8]
            c.A0 = memory.ReadU32((c.T2 + 0x8u));
            // A3 = A3 + 0x10
            c.A3 = unchecked(c.A3 + 0x10u);
            // The arguments are A0 = ram[spilled word + 8], A1 = object + 0x24, A2 = -5 and A3 =
            // ram[ram[object + 0x70] + 4] + 0x10. The object pointer is read again from 0x1F8000A4
            // because the earlier calls can leave other values in A registers.
            c.RA = 0x8001650Cu;
            func_80016B94(c, m);
            c.RA = 0x80016514u;
            // game.func_800A43B8()
            MediEvil_game.func_800A43B8(c, m);
            // V0 = V0 & 0xF
            c.V0 = (c.V0 & 0xFu);
            // A0 = 5
            c.A0 = 0x5u;
            // func_80023058 (A0 = 5, A1 = object + 0x24) runs only when the low four bits of V0
            // from func_800A43B8 are zero. S0 still holds 0x1F800000 here because callees preserve
            // S registers, as this routine does.
            if (c.V0 == 0u)
            {
                // A1 = ram[S0 + 0xA4]
                c.A1 = memory.ReadU32((c.S0 + 0xA4u));
                // A1 = A1 + 0x24
                c.A1 = unchecked(c.A1 + 0x24u);
                c.RA = 0x8001652Cu;
                // game.func_80023058()
                MediEvil_game.func_80023058(c, m);
            }
            // RA = ram[SP + 0x3C]
            c.RA = memory.ReadU32((c.SP + 0x3Cu));
            // FP = ram[SP + 0x38]
            c.FP = memory.ReadU32((c.SP + 0x38u));
            // S7 = ram[SP + 0x34]
            c.S7 = memory.ReadU32((c.SP + 0x34u));
            // S6 = ram[SP + 0x30]
            c.S6 = memory.ReadU32((c.SP + 0x30u));
            // S5 = ram[SP + 0x2C]
            c.S5 = memory.ReadU32((c.SP + 0x2Cu));
            // S4 = ram[SP + 0x28]
            c.S4 = memory.ReadU32((c.SP + 0x28u));
            // S3 = ram[SP + 0x24]
            c.S3 = memory.ReadU32((c.SP + 0x24u));
            // S2 = ram[SP + 0x20]
            c.S2 = memory.ReadU32((c.SP + 0x20u));
            // S1 = ram[SP + 0x1C]
            c.S1 = memory.ReadU32((c.SP + 0x1Cu));
            // S0 = ram[SP + 0x18]
            c.S0 = memory.ReadU32((c.SP + 0x18u));
            // SP = SP + 0x40
            c.SP = (c.SP + 0x40u);
            return;
        }

        /// <summary>
        /// A0 + 0x2C points to the block S3. A1 (S4) holds base words at +0x14/+0x18/+0x1C and
        /// halfword weights. A2 (S7) equal to 1 selects the wider spread. Nothing is written when
        /// bit 1 of the halfword at S3+2 is set or the halfword at S3+0x1A is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001655C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            // The frame is 0x38 bytes with saved registers at SP+0x10..0x30. The epilogue reads
            // them back from the same offsets.
            c.SP = (c.SP - 0x38u);
            memory.WriteU32((c.SP + 0x30u), c.RA);
            memory.WriteU32((c.SP + 0x2Cu), c.S7);
            memory.WriteU32((c.SP + 0x28u), c.S6);
            memory.WriteU32((c.SP + 0x24u), c.S5);
            memory.WriteU32((c.SP + 0x20u), c.S4);
            memory.WriteU32((c.SP + 0x1Cu), c.S3);
            memory.WriteU32((c.SP + 0x18u), c.S2);
            memory.WriteU32((c.SP + 0x14u), c.S1);
            memory.WriteU32((c.SP + 0x10u), c.S0);
            // S3 = ram[A0 + 0x2C]
            c.S3 = memory.ReadU32((c.A0 + 0x2Cu));
            // S4 = A1
            c.S4 = c.A1;
            // V0 = hu{ram[S3 + 0x2]}
            c.V0 = memory.ReadU16((c.S3 + 0x2u));
            // V0 = V0 & 0x2
            c.V0 = (c.V0 & 0x2u);
            // S7 = A2
            c.S7 = c.A2;
            if (c.V0 == 0u)
            {
                // V0 = sh{ram[S3 + 0x1A]}
                c.V0 = unchecked((uint)(short)memory.ReadU16((c.S3 + 0x1Au)));
                // S6 = 0x2F
                c.S6 = 0x2Fu;
                // The halfword at S3+0x1A is tested once, only for zero; its size does not change
                // how many slots are visited.
                if (c.V0 != 0u)
                {
                    // S5 = 0xEA0E0000
                    c.S5 = 0xEA0E0000u;
                    // S5 = S5 | 0xA0EB
                    c.S5 = (c.S5 | 0xA0EBu);
                    // S6 counts down from 47, and the loop ends when S6 - 1 reads as -1 in 16
                    // bits. Each call therefore visits exactly 48 slots, starting from the stored
                    // ring position.
                    do
                    {
                        // Poll at loop heads so cooperative fiber threads advance.
                        Interrupts.Poll(c, memory);
                        // V1 = hu{ram[S3 + 0x34]}
                        c.V1 = memory.ReadU16((c.S3 + 0x34u));
                        // A0 = V1 + 1
                        c.A0 = unchecked(c.V1 + 0x1u);
                        // V0 = V1 << 2
                        c.V0 = (c.V1 << 2);
                        // V0 = V0 + V1
                        c.V0 = unchecked(c.V0 + c.V1);
                        // V1 = ram[S3 + 0x20]
                        c.V1 = memory.ReadU32((c.S3 + 0x20u));
                        // V0 = V0 << 3
                        c.V0 = (c.V0 << 3);
                        // ram[S3 + 0x34] = h{A0}
                        memory.WriteU16((c.S3 + 0x34u), (ushort)(c.A0));
                        // S2 = V1 + V0
                        c.S2 = unchecked(c.V1 + c.V0);
                        // V0 = hu{ram[S3 + 0x18]}
                        c.V0 = memory.ReadU16((c.S3 + 0x18u));
                        // A0 = A0 & 0xFFFF
                        c.A0 = (c.A0 & 0xFFFFu);
                        // S2 was taken from the index before it advanced: slot = ram[S3 + 0x20] +
                        // index * 40, so index 3 gives base + 120. The index wraps to 0 only on
                        // exact equality with the halfword at S3+0x18. An index already past that
                        // count keeps rising until it wraps at 16 bits.
                        if (c.A0 == c.V0)
                        {
                            // ram[S3 + 0x34] = h{0}
                            memory.WriteU16((c.S3 + 0x34u), (ushort)(0u));
                        }
                        // V0 = ram[S2 + 0x20]
                        c.V0 = memory.ReadU32((c.S2 + 0x20u));
                        // A nonzero word at slot+0x20 leaves the slot untouched. With fewer than
                        // 48 slots a pass can reach one slot twice; the second visit skips it
                        // unless the lifetime just written was 0.
                        if (c.V0 != 0u)
                        {
                            // V0 = S6 - 1
                            c.V0 = unchecked(c.S6 - 0x1u);
                        }
                        else
                        {
                            // V0 = S6 - 1
                            c.V0 = unchecked(c.S6 - 0x1u);
                            c.RA = 0x80016608u;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // A0 = hu{ram[S3 + 0x1C]}
                            c.A0 = memory.ReadU16((c.S3 + 0x1Cu));
                            // V1 = hu{ram[S3 + 0x1E]}
                            c.V1 = memory.ReadU16((c.S3 + 0x1Eu));
                            // V1 = V1 - A0
                            c.V1 = (c.V1 - c.A0);
                            if (c.V1 != 0u)
                            {
                                // In C#, dividing int.MinValue by -1 throws OverflowException, so
                                // LO and HI are set directly for this pair.
                                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                                {
                                    c.LO = 0x80000000u;
                                    c.HI = 0x0u;
                                }
                                else
                                {
                                    // C# % keeps the dividend's sign, so a negative V0 gives a
                                    // lifetime below the halfword at +0x1C. Otherwise the word at
                                    // slot+0x20 is min + V0 % (max - min). For example, min 30,
                                    // max 50 and V0 1234 give 30 + 14 = 44.
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            // V1 = HI
                            c.V1 = c.HI;
                            // A0 = A0 + V1
                            c.A0 = unchecked(c.A0 + c.V1);
                            // ram[S2 + 0x20] = w{A0}
                            memory.WriteU32((c.S2 + 0x20u), (uint)(c.A0));
                            c.RA = 0x80016630u;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // HI of the product with 0xEA0EA0EB, plus the dividend, shifted right
                            // by 6 and minus the sign, divides by 70. The shifts below rebuild 70
                            // * q, so V0 ends as V0 % 70. The position is (base - 35 + V0 % 70) <<
                            // 16. For example, base 100 and V0 1000 give 85, stored as 0x550000.
                            long t1_151 = (long)(int)c.V0 * (long)(int)c.S5;
                            c.LO = (uint)(t1_151);
                            c.HI = (uint)(t1_151 >> 32);
                            // A1 = ram[S4 + 0x14]
                            c.A1 = memory.ReadU32((c.S4 + 0x14u));
                            // A1 = A1 - 0x23
                            c.A1 = unchecked(c.A1 - 0x23u);
                            // V1 = HI
                            c.V1 = c.HI;
                            // A0 = V1 + V0
                            c.A0 = unchecked(c.V1 + c.V0);
                            // A0 = A0 >> 6 (arithmetic)
                            c.A0 = (uint)((int)c.A0 >> 6);
                            // V1 = V0 >> 31 (arithmetic)
                            c.V1 = (uint)((int)c.V0 >> 31);
                            // A0 = A0 - V1
                            c.A0 = (c.A0 - c.V1);
                            // V1 = A0 << 3
                            c.V1 = (c.A0 << 3);
                            // V1 = V1 + A0
                            c.V1 = unchecked(c.V1 + c.A0);
                            // V1 = V1 << 2
                            c.V1 = (c.V1 << 2);
                            // V1 = V1 - A0
                            c.V1 = (c.V1 - c.A0);
                            // V1 = V1 << 1
                            c.V1 = (c.V1 << 1);
                            // V0 = V0 - V1
                            c.V0 = (c.V0 - c.V1);
                            // A1 = A1 + V0
                            c.A1 = unchecked(c.A1 + c.V0);
                            // A1 = A1 << 16
                            c.A1 = (c.A1 << 16);
                            // ram[S2 + 0x0] = w{A1}
                            memory.WriteU32((c.S2 + 0x0u), (uint)(c.A1));
                            c.RA = 0x8001667Cu;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // This step is the same as above, from the word at S4+0x18 into
                            // slot+4.
                            long t1_184 = (long)(int)c.V0 * (long)(int)c.S5;
                            c.LO = (uint)(t1_184);
                            c.HI = (uint)(t1_184 >> 32);
                            // A1 = ram[S4 + 0x18]
                            c.A1 = memory.ReadU32((c.S4 + 0x18u));
                            // A1 = A1 - 0x23
                            c.A1 = unchecked(c.A1 - 0x23u);
                            // V1 = HI
                            c.V1 = c.HI;
                            // A0 = V1 + V0
                            c.A0 = unchecked(c.V1 + c.V0);
                            // A0 = A0 >> 6 (arithmetic)
                            c.A0 = (uint)((int)c.A0 >> 6);
                            // V1 = V0 >> 31 (arithmetic)
                            c.V1 = (uint)((int)c.V0 >> 31);
                            // A0 = A0 - V1
                            c.A0 = (c.A0 - c.V1);
                            // V1 = A0 << 3
                            c.V1 = (c.A0 << 3);
                            // V1 = V1 + A0
                            c.V1 = unchecked(c.V1 + c.A0);
                            // V1 = V1 << 2
                            c.V1 = (c.V1 << 2);
                            // V1 = V1 - A0
                            c.V1 = (c.V1 - c.A0);
                            // V1 = V1 << 1
                            c.V1 = (c.V1 << 1);
                            // V0 = V0 - V1
                            c.V0 = (c.V0 - c.V1);
                            // A1 = A1 + V0
                            c.A1 = unchecked(c.A1 + c.V0);
                            // A1 = A1 << 16
                            c.A1 = (c.A1 << 16);
                            // ram[S2 + 0x4] = w{A1}
                            memory.WriteU32((c.S2 + 0x4u), (uint)(c.A1));
                            c.RA = 0x800166C8u;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // This step is the same again, from S4+0x1C into slot+8. Both branches
                            // below make that store.
                            long t1_217 = (long)(int)c.V0 * (long)(int)c.S5;
                            c.LO = (uint)(t1_217);
                            c.HI = (uint)(t1_217 >> 32);
                            // A1 = ram[S4 + 0x1C]
                            c.A1 = memory.ReadU32((c.S4 + 0x1Cu));
                            // A1 = A1 - 0x23
                            c.A1 = unchecked(c.A1 - 0x23u);
                            // V1 = HI
                            c.V1 = c.HI;
                            // A0 = V1 + V0
                            c.A0 = unchecked(c.V1 + c.V0);
                            // A0 = A0 >> 6 (arithmetic)
                            c.A0 = (uint)((int)c.A0 >> 6);
                            // V1 = V0 >> 31 (arithmetic)
                            c.V1 = (uint)((int)c.V0 >> 31);
                            // A0 = A0 - V1
                            c.A0 = (c.A0 - c.V1);
                            // V1 = A0 << 3
                            c.V1 = (c.A0 << 3);
                            // V1 = V1 + A0
                            c.V1 = unchecked(c.V1 + c.A0);
                            // V1 = V1 << 2
                            c.V1 = (c.V1 << 2);
                            // V1 = V1 - A0
                            c.V1 = (c.V1 - c.A0);
                            // V1 = V1 << 1
                            c.V1 = (c.V1 << 1);
                            // V0 = V0 - V1
                            c.V0 = (c.V0 - c.V1);
                            // A1 = A1 + V0
                            c.A1 = unchecked(c.A1 + c.V0);
                            // A1 = A1 << 16
                            c.A1 = (c.A1 << 16);
                            // V0 = 0x1
                            c.V0 = 0x1u;
                            // If S7 is anything but 1, S1 and S0 each fall in -31..32. If S7 is 1,
                            // they fall in -127..128.
                            if (c.S7 != c.V0)
                            {
                                // ram[S2 + 0x8] = w{A1}
                                memory.WriteU32((c.S2 + 0x8u), (uint)(c.A1));
                                c.RA = 0x80016740u;
                                // game.func_800A43B8()
                                MediEvil_game.func_800A43B8(c, m);
                                // V0 = V0 & 0x3F
                                c.V0 = (c.V0 & 0x3Fu);
                                // S1 = V0 - 0x1F
                                c.S1 = unchecked(c.V0 - 0x1Fu);
                                c.RA = 0x8001674Cu;
                                // game.func_800A43B8()
                                MediEvil_game.func_800A43B8(c, m);
                                // V0 = V0 & 0x3F
                                c.V0 = (c.V0 & 0x3Fu);
                                // S0 = V0 - 0x1F
                                c.S0 = unchecked(c.V0 - 0x1Fu);
                            }
                            else
                            {
                                // ram[S2 + 0x8] = w{A1}
                                memory.WriteU32((c.S2 + 0x8u), (uint)(c.A1));
                                c.RA = 0x80016720u;
                                // game.func_800A43B8()
                                MediEvil_game.func_800A43B8(c, m);
                                // V0 = V0 & 0xFF
                                c.V0 = (c.V0 & 0xFFu);
                                // S1 = V0 - 0x7F
                                c.S1 = unchecked(c.V0 - 0x7Fu);
                                c.RA = 0x8001672Cu;
                                // game.func_800A43B8()
                                MediEvil_game.func_800A43B8(c, m);
                                // V0 = V0 & 0xFF
                                c.V0 = (c.V0 & 0xFFu);
                                // S0 = V0 - 0x7F
                                c.S0 = unchecked(c.V0 - 0x7Fu);
                            }
                            // S1 = S1 << 16
                            c.S1 = (c.S1 << 16);
                            // V0 = sh{ram[S4 + 0x0]}
                            c.V0 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0x0u)));
                            // S1 = S1 >> 16 (arithmetic)
                            c.S1 = (uint)((int)c.S1 >> 16);
                            // Each velocity word is (h_a * S1 + h_b * S0) << 2, using the halfword
                            // pairs at S4+0/+4, +6/+0xA and +0xC/+0x10. Only the low 32 bits of
                            // each product count. For example, 4096 * 10 with the second weight 0
                            // gives 40960 << 2 = 163840.
                            long t1_298 = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)(t1_298);
                            c.HI = (uint)(t1_298 >> 32);
                            // S0 = S0 << 16
                            c.S0 = (c.S0 << 16);
                            // V1 = LO
                            c.V1 = c.LO;
                            // V0 = sh{ram[S4 + 0x4]}
                            c.V0 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0x4u)));
                            // S0 = S0 >> 16 (arithmetic)
                            c.S0 = (uint)((int)c.S0 >> 16);
                            long t2_309 = (long)(int)c.V0 * (long)(int)c.S0;
                            c.LO = (uint)(t2_309);
                            c.HI = (uint)(t2_309 >> 32);
                            // T0 = LO
                            c.T0 = c.LO;
                            // V0 = V1 + T0
                            c.V0 = unchecked(c.V1 + c.T0);
                            // V0 = V0 << 2
                            c.V0 = (c.V0 << 2);
                            // ram[S2 + 0x10] = w{V0}
                            memory.WriteU32((c.S2 + 0x10u), (uint)(c.V0));
                            // The multiplies below are issued after this call, so LO holds their
                            // products. The call's V0 gives (V0 & 0x3F) << 15, from 0 to 0x1F8000,
                            // which is subtracted from slot+0x14.
                            c.RA = 0x8001678Cu;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // V1 = sh{ram[S4 + 0x6]}
                            c.V1 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0x6u)));
                            long t1_319 = (long)(int)c.V1 * (long)(int)c.S1;
                            c.LO = (uint)(t1_319);
                            c.HI = (uint)(t1_319 >> 32);
                            // A0 = LO
                            c.A0 = c.LO;
                            // V1 = sh{ram[S4 + 0xA]}
                            c.V1 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0xAu)));
                            long t1_328 = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)(t1_328);
                            c.HI = (uint)(t1_328 >> 32);
                            // V0 = V0 & 0x3F
                            c.V0 = (c.V0 & 0x3Fu);
                            // V0 = V0 << 15
                            c.V0 = (c.V0 << 15);
                            // V1 = LO
                            c.V1 = c.LO;
                            // V1 = A0 + V1
                            c.V1 = unchecked(c.A0 + c.V1);
                            // V1 = V1 << 2
                            c.V1 = (c.V1 << 2);
                            // V1 = V1 - V0
                            c.V1 = (c.V1 - c.V0);
                            // ram[S2 + 0x14] = w{V1}
                            memory.WriteU32((c.S2 + 0x14u), (uint)(c.V1));
                            // V0 = sh{ram[S4 + 0xC]}
                            c.V0 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0xCu)));
                            long t1_346 = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)(t1_346);
                            c.HI = (uint)(t1_346 >> 32);
                            // V1 = LO
                            c.V1 = c.LO;
                            // V0 = sh{ram[S4 + 0x10]}
                            c.V0 = unchecked((uint)(short)memory.ReadU16((c.S4 + 0x10u)));
                            long t0_355 = (long)(int)c.V0 * (long)(int)c.S0;
                            c.LO = (uint)(t0_355);
                            c.HI = (uint)(t0_355 >> 32);
                            // T0 = LO
                            c.T0 = c.LO;
                            // V0 = V1 + T0
                            c.V0 = unchecked(c.V1 + c.T0);
                            // V0 = V0 << 2
                            c.V0 = (c.V0 << 2);
                            // ram[S2 + 0x18] = w{V0}
                            memory.WriteU32((c.S2 + 0x18u), (uint)(c.V0));
                            // The byte at slot+0x27 gets 0..7 from the low three bits.
                            c.RA = 0x800167F4u;
                            // game.func_800A43B8()
                            MediEvil_game.func_800A43B8(c, m);
                            // V0 = V0 & 0x7
                            c.V0 = (c.V0 & 0x7u);
                            // ram[S2 + 0x27] = b{V0}
                            memory.WriteU8((c.S2 + 0x27u), (byte)(c.V0));
                            // V0 = S6 - 1
                            c.V0 = unchecked(c.S6 - 0x1u);
                        }
                        // S6 = V0
                        c.S6 = c.V0;
                        // V0 = sh{V0}
                        c.V0 = unchecked((uint)(short)(c.V0));
                        // V1 = 0xFFFFFFFF
                        c.V1 = 0xFFFFFFFFu;
                    }
                    while (c.V0 != c.V1);
                }
            }
            // RA = ram[SP + 0x30]
            c.RA = memory.ReadU32((c.SP + 0x30u));
            // S7 = ram[SP + 0x2C]
            c.S7 = memory.ReadU32((c.SP + 0x2Cu));
            // S6 = ram[SP + 0x28]
            c.S6 = memory.ReadU32((c.SP + 0x28u));
            // S5 = ram[SP + 0x24]
            c.S5 = memory.ReadU32((c.SP + 0x24u));
            // S4 = ram[SP + 0x20]
            c.S4 = memory.ReadU32((c.SP + 0x20u));
            // S3 = ram[SP + 0x1C]
            c.S3 = memory.ReadU32((c.SP + 0x1Cu));
            // S2 = ram[SP + 0x18]
            c.S2 = memory.ReadU32((c.SP + 0x18u));
            // S1 = ram[SP + 0x14]
            c.S1 = memory.ReadU32((c.SP + 0x14u));
            // S0 = ram[SP + 0x10]
            c.S0 = memory.ReadU32((c.SP + 0x10u));
            // SP = SP + 0x38
            c.SP = (c.SP + 0x38u);
            return;
        }
    }
}

/*
 * Interpolates pairs of 3-halfword vectors one step at a time, optionally adds a table-driven
 * offset to each vector's third component, and records a per-step value in the word array at T2.
 * func_80010C78_tl and func_80010DD8_tl form one inner loop that passes control through the
 * dispatcher. All of its state lives in CpuContext registers and in a 328-byte stack frame whose
 * saved registers sit at SP+288..324. func_80010E98 is the same loop tail without the offset, and
 * func_80010F54 is the part after the inner loop on its own. That part packs the T2 array, runs
 * Gte.Rtpt over consecutive entry pairs into 20-byte records at T3, then uses the outer counter T5
 * to either continue at 0x80010C50 or restore the saved registers. func_800110AC is a separate
 * wrapper around func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_tl {
        /// <summary>
        /// Top of the inner loop. Computes t = (S0 &lt;&lt; 12) / V1 as a 12-bit fixed fraction,
        /// then writes base + ((target - base) * t &gt;&gt; 12) for six halfword components:
        /// targets S7, S7+2, S7+4 against bases T4, T1-2, T1 into S5, S1-2, S1, and targets FP,
        /// FP+2, FP+4 against bases T0, T0+2, T0+4 into S3, S2-2, S2. Example: S0 = 1 and V1 = 4
        /// give t = 1024; base 100 and target 200 give 100 + (100 * 1024 &gt;&gt; 12) = 125.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C78_tl(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.S0 << 12;
            // When V1 is zero no division happens and LO keeps whatever the last multiply or
            // divide left there, so t is then that leftover value.
            if (c.V1 != 0u) {
                // int.MinValue / -1 overflows in C#, so that case is written out directly with
                // quotient 0x80000000 and remainder 0.
                if (c.A0 == 2147483648u && c.V1 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V1);
                    c.HI = (uint)((int)c.A0 % (int)c.V1);
                }
            }
            c.A0 = c.LO;
            // Target and base are read sign-extended so the difference can be negative. The base
            // is read again unsigned below, which gives the same low 16 bits once the sum is
            // truncated to a halfword.
            c.V0 = (uint)(short)mem.ReadU16(c.S7);
            c.V1 = (uint)(short)mem.ReadU16(c.T4);
            c.V0 = c.V0 - c.V1;
            long product1 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.V0 = mem.ReadU16(c.T4);
            c.V1 = c.LO;
            // The arithmetic shift keeps the sign of the scaled difference, so a target below the
            // base moves the result below the base.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 2u);
            c.V1 = (uint)(short)mem.ReadU16(c.T1 - 2u);
            c.V0 = c.V0 - c.V1;
            long product2 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V0 = mem.ReadU16(c.T1 - 2u);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1 - 2u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.T1);
            c.V0 = c.V0 - c.V1;
            long product3 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.V0 = mem.ReadU16(c.T1);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.FP);
            c.V1 = (uint)(short)mem.ReadU16(c.T0);
            c.V0 = c.V0 - c.V1;
            long product4 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.V0 = mem.ReadU16(c.T0);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S3, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.FP + 2u);
            c.V1 = (uint)(short)mem.ReadU16(c.T0 + 2u);
            c.V0 = c.V0 - c.V1;
            long product5 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.V0 = mem.ReadU16(c.T0 + 2u);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 - 2u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.FP + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.T0 + 4u);
            c.V0 = c.V0 - c.V1;
            long product6 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product6;
            c.HI = (uint)(product6 >> 32);
            c.V0 = mem.ReadU16(c.T0 + 4u);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2, (ushort)c.V0);
            // The offset step needs both the bit with value 2 in the flag word at S4 and a nonzero
            // amplitude at S4+172. If either is missing, control goes straight to func_80010E98,
            // which leaves the blended components as they are.
            c.V0 = mem.ReadU32(c.S4);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                func_80010E98(c, m);
                return;
            }
            c.A1 = mem.ReadU32(c.S4 + 172u);
            if (c.A1 == 0u) {
                func_80010E98(c, m);
                return;
            }
            // Both phase products share the multiplier read from T9-4580: T7 = multiplier * word
            // at S4+160 (also kept at SP+284), and LO = multiplier * word at S4+164.
            c.V1 = mem.ReadU32(c.T9 - 4580u);
            c.V0 = mem.ReadU32(c.S4 + 160u);
            long product7 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product7;
            c.HI = (uint)(product7 >> 32);
            c.T7 = c.LO;
            mem.WriteU32(c.SP + 284u, c.T7);
            c.V0 = mem.ReadU32(c.S4 + 164u);
            long product8 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product8;
            c.HI = (uint)(product8 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.S5);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 - 2u);
            // Components are shifted left by 4 before the phase is added, so a change of 256 in a
            // component moves the table index by 4096, which is one full wrap.
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.T7;
            c.V1 = c.V1 << 4;
            c.A0 = c.LO;
            c.A0 = c.V1 + c.A0;
            // func_80010DD8_tl carries on from here with V0 and A0 as the two table indices and A1
            // as the amplitude.
            Dispatcher.Call(c, m, 0x80010DD8u);
        }
        
        /// <summary>
        /// Adds the offset to the third component of each blended vector, then finishes one inner
        /// step. Each index is masked to 0..4095 and multiplied by 4 into the table at T6, so
        /// entries are 4 bytes apart and a signed halfword is read from each. The two samples are
        /// summed, multiplied by the amplitude and shifted right by 12. Example: samples 2048 and
        /// 1024 with amplitude 4096 add 3072 to the halfword at S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8_tl(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V1 = c.V0 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.T6;
            c.V0 = c.A0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T6;
            c.V1 = (uint)(short)mem.ReadU16(c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            c.V1 = c.V1 + c.V0;
            long product1 = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.V0 = mem.ReadU16(c.S1);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1, (ushort)c.V0);
            // The phase products are recomputed for the second vector, whose first two components
            // at S3 and S2-2 drive the offset added at S2.
            c.V1 = mem.ReadU32(c.T9 - 4580u);
            c.V0 = mem.ReadU32(c.S4 + 160u);
            long product2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T7 = c.LO;
            mem.WriteU32(c.SP + 284u, c.T7);
            c.V0 = mem.ReadU32(c.S4 + 164u);
            long product3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.S3);
            c.V1 = (uint)(short)mem.ReadU16(c.S2 - 2u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.T7;
            c.V1 = c.V1 << 4;
            c.A0 = c.LO;
            c.A0 = c.V1 + c.A0;
            c.V1 = c.V0 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.T6;
            c.V0 = c.A0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T6;
            c.V1 = (uint)(short)mem.ReadU16(c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            // The amplitude is reloaded here because A0 was reused as the second index.
            c.A0 = mem.ReadU32(c.S4 + 172u);
            c.V1 = c.V1 + c.V0;
            long product4 = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.V0 = mem.ReadU16(c.S2);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2, (ushort)c.V0);
            // Per-step value: (S6 / count + 8) * word at S4+156 >> 16, where count is the word at
            // S4+144; the result is stored at T2 + S0*4. Example: S6 = 160, count 4 and scale
            // 65536 give (40 + 8) * 65536 >> 16 = 48. A zero count skips the divide, leaving LO as
            // the preceding product.
            c.V0 = mem.ReadU32(c.S4 + 144u);
            if (c.V0 != 0u) {
                if (c.S6 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.S6 / (int)c.V0);
                    c.HI = (uint)((int)c.S6 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.S4 + 156u);
            c.V0 = c.V0 + 8u;
            long product5 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.V0 = c.S0 << 2;
            c.V0 = c.T2 + c.V0;
            c.V1 = c.LO;
            // The shift is arithmetic, so a negative product gives a negative step value.
            c.A3 = (uint)((int)c.V1 >> 16);
            mem.WriteU32(c.V0, c.A3);
            // func_800105C0 runs only while T5 is below the word at S4+140. It receives A0 = S5,
            // A1 = S3, A3 = the step value and A2 = the running value at SP+280. Its V0 replaces
            // that running value for the next call.
            c.V0 = mem.ReadU32(c.S4 + 140u);
            c.V0 = (uint)((int)c.T5 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.S5;
            } else {
                c.A0 = c.S5;
                c.A2 = mem.ReadU32(c.SP + 280u);
                c.A1 = c.S3;
                // T0 through T6 and T9 hold pointers and counters this loop still needs. They are
                // stored in the frame and reloaded after the call because the callee may overwrite
                // them.
                mem.WriteU32(c.SP + 240u, c.T0);
                mem.WriteU32(c.SP + 244u, c.T1);
                mem.WriteU32(c.SP + 248u, c.T2);
                mem.WriteU32(c.SP + 252u, c.T3);
                mem.WriteU32(c.SP + 256u, c.T4);
                mem.WriteU32(c.SP + 260u, c.T5);
                mem.WriteU32(c.SP + 264u, c.T6);
                mem.WriteU32(c.SP + 272u, c.T9);
                c.RA = 0x80010F08u;
                func_800105C0(c, m);
                mem.WriteU32(c.SP + 280u, c.V0);
                c.T9 = mem.ReadU32(c.SP + 272u);
                c.T6 = mem.ReadU32(c.SP + 264u);
                c.T5 = mem.ReadU32(c.SP + 260u);
                c.T4 = mem.ReadU32(c.SP + 256u);
                c.T3 = mem.ReadU32(c.SP + 252u);
                c.T2 = mem.ReadU32(c.SP + 248u);
                c.T1 = mem.ReadU32(c.SP + 244u);
                c.T0 = mem.ReadU32(c.SP + 240u);
            }
            // The four output pointers move forward by one 8-byte entry per step.
            c.S1 = c.S1 + 8u;
            c.S5 = c.S5 + 8u;
            c.S2 = c.S2 + 8u;
            c.S3 = c.S3 + 8u;
            c.V1 = mem.ReadU32(c.S4 + 144u);
            // S0 is compared against count + 1, so steps up to and including count run. S6 grows
            // by 80 on both branches, so the next step's divide sees the new value.
            c.S0 = c.S0 + 1u;
            c.V0 = c.V1 + 1u;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S6 = c.S6 + 80u;
                // Goes back to func_80010C78_tl for the next step.
                Dispatcher.Call(c, m, 0x80010C78u);
                return;
            }
            c.S6 = c.S6 + 80u;
            // The inner loop is done. The word at T4 and the halfword at T1 are copied to SP+48
            // and SP+52, forming the first entry of the buffer that the projection loop reads.
            c.V0 = mem.ReadU32(c.T4);
            c.S5 = c.SP + 48u;
            mem.WriteU32(c.SP + 48u, c.V0);
            c.V0 = mem.ReadU16(c.T1);
            mem.WriteU16(c.S5 + 4u, (ushort)c.V0);
            // The same constant is stored at SP+192, and the loop below adds it to each entry from
            // T2+4 onward.
            c.V0 = 1375731712u;
            mem.WriteU32(c.SP + 192u, c.V0);
            c.V0 = mem.ReadU32(c.S4 + 144u);
            c.S0 = 1u;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            // Entries 1 through count of the T2 array become v * 65793 (shift-and-add three times)
            // plus the constant. For v below 256 this copies v into the three low bytes; for
            // example, 48 becomes 0x303030 before the constant is added. Entry 0 is not touched,
            // and a count of zero or less skips the loop.
            if (c.V0 == 0u) {
                c.S3 = c.SP + 56u;
            } else {
                c.S3 = c.SP + 56u;
                c.A1 = 1375731712u;
                c.A0 = c.T2 + 4u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0);
                    c.S0 = c.S0 + 1u;
                    c.V1 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.A1;
                    mem.WriteU32(c.A0, c.V1);
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.V0 = c.V0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
            }
            // Projection loop, skipped when count is zero or negative. For i from 0 to count-1,
            // the entry at S5 = SP+48+8i goes to Gte registers 0-1 and the entry at S3 = SP+56+8i
            // goes to both 2-3 and 4-5. Each pass therefore projects consecutive entries with the
            // second one repeated, runs Rtpt, and fills a 20-byte record at T3.
            c.V0 = mem.ReadU32(c.S4 + 144u);
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.A0 = c.T3 + 16u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each 8-byte entry is passed as two words, one per register.
                    uint tmp0 = mem.ReadU32(c.S5);
                    Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.S5 + 4u);
                    Gte.Write(1, tmp1);
                    uint tmp2 = mem.ReadU32(c.S3);
                    Gte.Write(2, tmp2);
                    uint tmp3 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(3, tmp3);
                    uint tmp4 = mem.ReadU32(c.S3);
                    Gte.Write(4, tmp4);
                    uint tmp5 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(5, tmp5);
                    Gte.Rtpt(12, false);
                    // Record layout: +4 holds T2[i], +8 Gte register 12, +12 T2[i+1], +16 Gte
                    // register 13. Offset 0 is not written here.
                    c.V0 = c.S0 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = c.S0 + 1u;
                    mem.WriteU32(c.A0 - 12u, c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    mem.WriteU32(c.A0 - 4u, c.V0);
                    c.V0 = c.T3 + 8u;
                    uint tmp6 = Gte.Read(12);
                    mem.WriteU32(c.V0, tmp6);
                    uint tmp7 = Gte.Read(13);
                    mem.WriteU32(c.A0, tmp7);
                    // A0 and T3 advance together, so A0 stays at T3 + 16.
                    c.A0 = c.A0 + 20u;
                    c.T3 = c.T3 + 20u;
                    c.S5 = c.S5 + 8u;
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.S0 = c.V1;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 8u;
                }
                c.S3 = c.S3 + 8u;
            }
            // The source pointers T1, T4, T0, S7 and FP each step one 8-byte entry per outer pass;
            // FP is advanced on both branches.
            c.T1 = c.T1 + 8u;
            c.T4 = c.T4 + 8u;
            c.T0 = c.T0 + 8u;
            c.S7 = c.S7 + 8u;
            // The outer limit comes from SP+276. While T5 is below it, control continues at
            // 0x80010C50 for the next pass.
            c.T7 = mem.ReadU32(c.SP + 276u);
            c.T5 = c.T5 + 1u;
            c.V0 = (uint)((int)c.T5 < (int)c.T7 ? 1 : 0);
            if (c.V0 != 0u) {
                c.FP = c.FP + 8u;
                Dispatcher.Call(c, m, 0x80010C50u);
                return;
            }
            c.FP = c.FP + 8u;
            // On the last pass, restores RA, FP and S0-S7 from SP+288..324 and releases the
            // 328-byte frame before returning.
            c.RA = mem.ReadU32(c.SP + 324u);
            c.FP = mem.ReadU32(c.SP + 320u);
            c.S7 = mem.ReadU32(c.SP + 316u);
            c.S6 = mem.ReadU32(c.SP + 312u);
            c.S5 = mem.ReadU32(c.SP + 308u);
            c.S4 = mem.ReadU32(c.SP + 304u);
            c.S3 = mem.ReadU32(c.SP + 300u);
            c.S2 = mem.ReadU32(c.SP + 296u);
            c.S1 = mem.ReadU32(c.SP + 292u);
            c.S0 = mem.ReadU32(c.SP + 288u);
            c.SP = c.SP + 328u;
        }

        /// <summary>
        /// The same tail as func_80010DD8_tl from the per-step value onward. func_80010C78_tl
        /// reaches it when the flag bit or the amplitude rules out the offset step, so the blended
        /// components stay as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E98(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S4 + 144u);
            if (c.V0 != 0u) {
                if (c.S6 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.S6 / (int)c.V0);
                    c.HI = (uint)((int)c.S6 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.S4 + 156u);
            c.V0 = c.V0 + 8u;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.S0 << 2;
            c.V0 = c.T2 + c.V0;
            c.V1 = c.LO;
            c.A3 = (uint)((int)c.V1 >> 16);
            mem.WriteU32(c.V0, c.A3);
            // As on the offset path, whether func_800105C0 is called and the registers are saved
            // depends only on T5 against the word at S4+140.
            c.V0 = mem.ReadU32(c.S4 + 140u);
            c.V0 = (uint)((int)c.T5 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.S5;
            } else {
                c.A0 = c.S5;
                c.A2 = mem.ReadU32(c.SP + 280u);
                c.A1 = c.S3;
                mem.WriteU32(c.SP + 240u, c.T0);
                mem.WriteU32(c.SP + 244u, c.T1);
                mem.WriteU32(c.SP + 248u, c.T2);
                mem.WriteU32(c.SP + 252u, c.T3);
                mem.WriteU32(c.SP + 256u, c.T4);
                mem.WriteU32(c.SP + 260u, c.T5);
                mem.WriteU32(c.SP + 264u, c.T6);
                mem.WriteU32(c.SP + 272u, c.T9);
                c.RA = 0x80010F08u;
                func_800105C0(c, m);
                mem.WriteU32(c.SP + 280u, c.V0);
                c.T9 = mem.ReadU32(c.SP + 272u);
                c.T6 = mem.ReadU32(c.SP + 264u);
                c.T5 = mem.ReadU32(c.SP + 260u);
                c.T4 = mem.ReadU32(c.SP + 256u);
                c.T3 = mem.ReadU32(c.SP + 252u);
                c.T2 = mem.ReadU32(c.SP + 248u);
                c.T1 = mem.ReadU32(c.SP + 244u);
                c.T0 = mem.ReadU32(c.SP + 240u);
            }
            c.S1 = c.S1 + 8u;
            c.S5 = c.S5 + 8u;
            c.S2 = c.S2 + 8u;
            c.S3 = c.S3 + 8u;
            c.V1 = mem.ReadU32(c.S4 + 144u);
            c.S0 = c.S0 + 1u;
            c.V0 = c.V1 + 1u;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            // Loops back to func_80010C78_tl exactly as the offset path does, so both paths share
            // the step counter S0 and the S6 increment.
            if (c.V0 != 0u) {
                c.S6 = c.S6 + 80u;
                Dispatcher.Call(c, m, 0x80010C78u);
                return;
            }
            c.S6 = c.S6 + 80u;
            // Builds the SP+48 entry, packs the T2 array and projects, the same as the post-loop
            // code of func_80010DD8_tl.
            c.V0 = mem.ReadU32(c.T4);
            c.S5 = c.SP + 48u;
            mem.WriteU32(c.SP + 48u, c.V0);
            c.V0 = mem.ReadU16(c.T1);
            mem.WriteU16(c.S5 + 4u, (ushort)c.V0);
            c.V0 = 1375731712u;
            mem.WriteU32(c.SP + 192u, c.V0);
            c.V0 = mem.ReadU32(c.S4 + 144u);
            c.S0 = 1u;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S3 = c.SP + 56u;
            } else {
                c.S3 = c.SP + 56u;
                c.A1 = 1375731712u;
                c.A0 = c.T2 + 4u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0);
                    c.S0 = c.S0 + 1u;
                    c.V1 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.A1;
                    mem.WriteU32(c.A0, c.V1);
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.V0 = c.V0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
            }
            c.V0 = mem.ReadU32(c.S4 + 144u);
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.A0 = c.T3 + 16u;
                while (true) {
                    Interrupts.Poll(c, m);
                    uint tmp0 = mem.ReadU32(c.S5);
                    Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.S5 + 4u);
                    Gte.Write(1, tmp1);
                    uint tmp2 = mem.ReadU32(c.S3);
                    Gte.Write(2, tmp2);
                    uint tmp3 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(3, tmp3);
                    uint tmp4 = mem.ReadU32(c.S3);
                    Gte.Write(4, tmp4);
                    uint tmp5 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(5, tmp5);
                    Gte.Rtpt(12, false);
                    c.V0 = c.S0 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = c.S0 + 1u;
                    mem.WriteU32(c.A0 - 12u, c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    mem.WriteU32(c.A0 - 4u, c.V0);
                    c.V0 = c.T3 + 8u;
                    uint tmp6 = Gte.Read(12);
                    mem.WriteU32(c.V0, tmp6);
                    uint tmp7 = Gte.Read(13);
                    mem.WriteU32(c.A0, tmp7);
                    c.A0 = c.A0 + 20u;
                    c.T3 = c.T3 + 20u;
                    c.S5 = c.S5 + 8u;
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.S0 = c.V1;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 8u;
                }
                c.S3 = c.S3 + 8u;
            }
            c.T1 = c.T1 + 8u;
            c.T4 = c.T4 + 8u;
            c.T0 = c.T0 + 8u;
            c.S7 = c.S7 + 8u;
            c.T7 = mem.ReadU32(c.SP + 276u);
            c.T5 = c.T5 + 1u;
            c.V0 = (uint)((int)c.T5 < (int)c.T7 ? 1 : 0);
            if (c.V0 != 0u) {
                c.FP = c.FP + 8u;
                Dispatcher.Call(c, m, 0x80010C50u);
                return;
            }
            c.FP = c.FP + 8u;
            c.RA = mem.ReadU32(c.SP + 324u);
            c.FP = mem.ReadU32(c.SP + 320u);
            c.S7 = mem.ReadU32(c.SP + 316u);
            c.S6 = mem.ReadU32(c.SP + 312u);
            c.S5 = mem.ReadU32(c.SP + 308u);
            c.S4 = mem.ReadU32(c.SP + 304u);
            c.S3 = mem.ReadU32(c.SP + 300u);
            c.S2 = mem.ReadU32(c.SP + 296u);
            c.S1 = mem.ReadU32(c.SP + 292u);
            c.S0 = mem.ReadU32(c.SP + 288u);
            c.SP = c.SP + 328u;
        }

        /// <summary>
        /// Only the post-inner-loop part of the same tail: the SP+48 copy, the T2 packing pass, the
        /// projection loop and the outer-counter test, with no blending or per-step value. It reads
        /// T1, T4, T2, T3, S4 and the frame as set by whatever transfers control here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010F54(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.T4);
            c.S5 = c.SP + 48u;
            mem.WriteU32(c.SP + 48u, c.V0);
            c.V0 = mem.ReadU16(c.T1);
            mem.WriteU16(c.S5 + 4u, (ushort)c.V0);
            c.V0 = 1375731712u;
            mem.WriteU32(c.SP + 192u, c.V0);
            c.V0 = mem.ReadU32(c.S4 + 144u);
            c.S0 = 1u;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S3 = c.SP + 56u;
            } else {
                c.S3 = c.SP + 56u;
                c.A1 = 1375731712u;
                c.A0 = c.T2 + 4u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0);
                    c.S0 = c.S0 + 1u;
                    c.V1 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 8;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.A1;
                    mem.WriteU32(c.A0, c.V1);
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.V0 = c.V0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
            }
            // As in the other tails, a count of zero or less skips projection and leaves S3 at
            // SP+56 and T3 unchanged.
            c.V0 = mem.ReadU32(c.S4 + 144u);
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.A0 = c.T3 + 16u;
                while (true) {
                    Interrupts.Poll(c, m);
                    uint tmp0 = mem.ReadU32(c.S5);
                    Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.S5 + 4u);
                    Gte.Write(1, tmp1);
                    uint tmp2 = mem.ReadU32(c.S3);
                    Gte.Write(2, tmp2);
                    uint tmp3 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(3, tmp3);
                    uint tmp4 = mem.ReadU32(c.S3);
                    Gte.Write(4, tmp4);
                    uint tmp5 = mem.ReadU32(c.S3 + 4u);
                    Gte.Write(5, tmp5);
                    Gte.Rtpt(12, false);
                    c.V0 = c.S0 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = c.S0 + 1u;
                    mem.WriteU32(c.A0 - 12u, c.V0);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.T2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    mem.WriteU32(c.A0 - 4u, c.V0);
                    c.V0 = c.T3 + 8u;
                    uint tmp6 = Gte.Read(12);
                    mem.WriteU32(c.V0, tmp6);
                    uint tmp7 = Gte.Read(13);
                    mem.WriteU32(c.A0, tmp7);
                    c.A0 = c.A0 + 20u;
                    c.T3 = c.T3 + 20u;
                    c.S5 = c.S5 + 8u;
                    c.V0 = mem.ReadU32(c.S4 + 144u);
                    c.S0 = c.V1;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 8u;
                }
                c.S3 = c.S3 + 8u;
            }
            c.T1 = c.T1 + 8u;
            c.T4 = c.T4 + 8u;
            c.T0 = c.T0 + 8u;
            c.S7 = c.S7 + 8u;
            // The same outer test as the other tails: continue at 0x80010C50 while T5 is below the
            // word at SP+276, otherwise restore the frame.
            c.T7 = mem.ReadU32(c.SP + 276u);
            c.T5 = c.T5 + 1u;
            c.V0 = (uint)((int)c.T5 < (int)c.T7 ? 1 : 0);
            if (c.V0 != 0u) {
                c.FP = c.FP + 8u;
                Dispatcher.Call(c, m, 0x80010C50u);
                return;
            }
            c.FP = c.FP + 8u;
            c.RA = mem.ReadU32(c.SP + 324u);
            c.FP = mem.ReadU32(c.SP + 320u);
            c.S7 = mem.ReadU32(c.SP + 316u);
            c.S6 = mem.ReadU32(c.SP + 312u);
            c.S5 = mem.ReadU32(c.SP + 308u);
            c.S4 = mem.ReadU32(c.SP + 304u);
            c.S3 = mem.ReadU32(c.SP + 300u);
            c.S2 = mem.ReadU32(c.SP + 296u);
            c.S1 = mem.ReadU32(c.SP + 292u);
            c.S0 = mem.ReadU32(c.SP + 288u);
            c.SP = c.SP + 328u;
        }

        /// <summary>
        /// A thin wrapper that pushes a 24-byte frame with RA saved at SP+16 and calls
        /// func_800A42B4 of the sibling class with the argument registers unchanged. It then
        /// restores RA and pops the frame, so the callee's results in the context pass straight
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800110AC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x800110BCu;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}

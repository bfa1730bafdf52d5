/*
 * Routines that work on a CpuContext's MIPS registers and a PSMemory, passing arguments in A0/A1,
 * returning results in V0, and saving callee-saved registers in stack frames they unwind
 * themselves. One group keeps a word table at 0x801CDCA4 and a halfword bit mask beside it, gated
 * by a flag halfword at 0x801CDCA0. func_801B56D4 and func_801B5774 clear and set that flag while
 * saving and restoring shared state. Two eight-entry handler tables, at 0x801CED48 and 0x801CED7C,
 * are each zeroed by an init routine, which passes a walker routine to func_801B5180 and returns
 * the address of a setter that fills the table. Small stubs load T1 (and T2) and hand off to
 * Dispatcher.Call or Bios.Syscall. func_801B5CD0 zeroes a memory range, sets SP, FP and GP, stores
 * two derived words, and calls onward.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_main {
        /// <summary>
        /// Stores A1 into entry A0 of the word table at 0x801CDCA4 and returns the entry's previous
        /// value in V0. When the value is unchanged, or the flag halfword at 0x801CDCA0 is zero,
        /// nothing is written. Otherwise bit A0 of the mask halfword at 0x801CDCD0 follows whether
        /// the new value is nonzero. Indices 0, 4, 5 and 6 also report that state through
        /// func_801B5CB0/func_801B5CC0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B558C(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            // 40-byte frame holding S0–S4 and RA. Both outcomes of the first test reach the
            // restores at the end, so the early "unchanged" case unwinds the frame too.
            c.SP = c.SP - 40u;
            am.WriteU32(c.SP + 0x0014u, c.S1);
            c.S1 = c.A0;
            am.WriteU32(c.SP + 0x0018u, c.S2);
            c.S2 = c.A1;
            // A1 becomes 0x801CDCA4 and A0 becomes base + index*4. For example, index 5 gives
            // 0x801CDCB8.
            c.A1 = 0x801D0000u;
            c.A1 = c.A1 - 0x235Cu;
            c.V0 = c.S1 << 2;
            c.A0 = c.V0 + c.A1;
            am.WriteU32(c.SP + 0x0024u, c.RA);
            am.WriteU32(c.SP + 0x0020u, c.S4);
            am.WriteU32(c.SP + 0x001Cu, c.S3);
            am.WriteU32(c.SP + 0x0010u, c.S0);
            c.S4 = am.ReadU32(c.A0);
            // An equal new and old value writes nothing; V0 carries the old value out.
            if (c.S2 == c.S4) { // Branch if ==
                c.V0 = c.S4;
            }
            else
            {
                c.V0 = c.S4;
                // The flag halfword sits 4 bytes below the table base and is the one func_801B56D4
                // clears and func_801B5774 sets. While it is zero, the table entry stays unchanged
                // even though the requested value differs.
                c.V0 = am.ReadU16(c.A1 - 0x0004u);
                if (c.V0 == 0x00000000u) { // Branch if ==
                    c.A2 = c.A1 - 0x0004u;
                }
                else
                {
                    c.A2 = c.A1 - 0x0004u;
                    c.V0 = 0x801D0000u;
                    c.V0 = am.ReadU32(c.V0 - 0x12D0u);
                    c.V1 = am.ReadU16(c.V0 + 0x0000u);
                    am.WriteU16(c.V0, (ushort) 0x0000u);
                    if (c.S2 == 0x00000000u) { // Branch if ==
                        // Clearing path: S3 is the saved halfword with bit (index & 31) cleared,
                        // and the same bit is cleared in the mask halfword at base+0x2C. Both
                        // values are halfwords, so when index & 31 is 16 or more neither changes.
                        c.S3 = c.V1 & 0xFFFFu;
                        c.V0 = 0x00000001u;
                        c.V0 = c.V0 << (int) (c.S1 & 0x1Fu);
                        c.V0 = ~(0x00000000u | c.V0);
                        am.WriteU32(c.A0, 0x00000000u);
                        c.V1 = am.ReadU16(c.A1 + 0x002Cu);
                        c.S3 = c.S3 & c.V0;
                        c.V1 = c.V1 & c.V0;
                        am.WriteU16(c.A1 + 0x002Cu, (ushort) c.V1);
                    }
                    else
                    {
                        // Setting path: S3 is the saved halfword with the index's bit set. Since
                        // A2 = base−4, A2+0x30 is base+0x2C, the same mask halfword the clearing
                        // path uses. Example: index 5 with a saved value of 0x0001 gives S3 =
                        // 0x0021.
                        c.S3 = c.V1 & 0xFFFFu;
                        c.V1 = 0x00000001u;
                        c.V1 = c.V1 << (int) (c.S1 & 0x1Fu);
                        am.WriteU32(c.A0, c.S2);
                        c.V0 = am.ReadU16(c.A2 + 0x0030u);
                        c.S3 = c.S3 | c.V1;
                        c.V0 = c.V0 | c.V1;
                        am.WriteU16(c.A2 + 0x0030u, (ushort) c.V0);
                    }
                    // Index 0 only: S0 = 1 when the new value is zero, else 0. S0 is callee-saved,
                    // so it survives func_801B5CB0 and is then passed as A1 to func_801B5CC0 with
                    // A0 = 3.
                    if (c.S1 != 0x00000000u) { // Branch if !=
                        c.V0 = 0x00000004u;
                    }
                    else
                    {
                        c.V0 = 0x00000004u;
                        c.S0 = (c.S2 < 0x00000001u ? 1u : 0u);
                        c.A0 = c.S0;
                        c.RA = 0x801B5650u;
                        func_801B5CB0(c, m);
                        c.A0 = 0x00000003u;
                        c.A1 = c.S0;
                        c.RA = 0x801B565Cu;
                        func_801B5CC0(c, m);
                        c.V0 = 0x00000004u;
                    }
                    // Indices 4, 5 and 6 call func_801B5CC0 with A0 = 0, 1 and 2 and with A1 = 1
                    // if the new value is zero. Indices 1–3 and 7 upward make none of these calls.
                    if (c.S1 != c.V0) { // Branch if !=
                        c.V0 = 0x00000005u;
                    }
                    else
                    {
                        c.V0 = 0x00000005u;
                        c.A0 = 0x00000000u;
                        c.A1 = (c.S2 < 0x00000001u ? 1u : 0u);
                        c.RA = 0x801B5674u;
                        func_801B5CC0(c, m);
                        c.V0 = 0x00000005u;
                    }
                    if (c.S1 != c.V0) { // Branch if !=
                        c.V0 = 0x00000006u;
                    }
                    else
                    {
                        c.V0 = 0x00000006u;
                        c.A0 = 0x00000001u;
                        c.A1 = (c.S2 < 0x00000001u ? 1u : 0u);
                        c.RA = 0x801B568Cu;
                        func_801B5CC0(c, m);
                        c.V0 = 0x00000006u;
                    }
                    if (c.S1 != c.V0) { // Branch if !=
                        c.A0 = 0x00000002u;
                    }
                    else
                    {
                        c.A0 = 0x00000002u;
                        c.A1 = (c.S2 < 0x00000001u ? 1u : 0u);
                        c.RA = 0x801B56A0u;
                        func_801B5CC0(c, m);
                    }
                    // The pointer is reloaded because the calls above may change V0. The saved
                    // halfword, with the index's bit updated, goes back through P.
                    c.V0 = 0x801D0000u;
                    c.V0 = am.ReadU32(c.V0 - 0x12D0u);
                    am.WriteU16(c.V0, (ushort) c.S3);
                }
                c.V0 = c.S4;
            }
            c.RA = am.ReadU32(c.SP + 0x0024u);
            c.S4 = am.ReadU32(c.SP + 0x0020u);
            c.S3 = am.ReadU32(c.SP + 0x001Cu);
            c.S2 = am.ReadU32(c.SP + 0x0018u);
            c.S1 = am.ReadU32(c.SP + 0x0014u);
            c.S0 = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// When the flag halfword at 0x801CDCA0 is nonzero, this saves the halfword at *P and the
        /// word at *Q into 0x801CDCD2/0x801CDCD4. It zeroes *P, masks *Q, calls func_801B5C60, then
        /// clears the flag. The whole sequence is bracketed by func_801B5C80. It returns 0x801CDCA0
        /// in V0, or 0 if the flag was already clear. func_801B5774 undoes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B56D4(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.SP = c.SP - 24u;
            am.WriteU32(c.SP + 0x0010u, c.S0);
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x2360u;
            am.WriteU32(c.SP + 0x0014u, c.RA);
            c.V0 = am.ReadU16(c.S0);
            if (c.V0 == 0x00000000u) { // Branch if ==
                c.V0 = 0x00000000u;
            }
            else
            {
                c.V0 = 0x00000000u;
                c.RA = 0x801B5700u;
                // func_801B5C80 passes A0 = 1 to Bios.Syscall before any shared state is touched.
                func_801B5C80(c, m);
                c.V0 = 0x801D0000u;
                c.V0 = am.ReadU32(c.V0 - 0x12D0u);
                c.A0 = 0x801D0000u;
                c.A0 = am.ReadU32(c.A0 - 0x12CCu);
                c.V1 = am.ReadU16(c.V0);
                // The halfword at P (pointer word at 0x801CED30) is kept at flag+0x32, and the
                // word at Q (pointer word at 0x801CED34) at flag+0x34. func_801B5774 reads them
                // back from these slots.
                am.WriteU16(c.S0 + 0x0032u, (ushort) c.V1);
                c.V1 = am.ReadU32(c.A0);
                c.A0 = 0x801D0000u;
                c.A0 = am.ReadU32(c.A0 - 0x12D4u);
                am.WriteU32(c.S0 + 0x0034u, c.V1);
                // After zeroing *P, whatever P reads back is copied into the halfword at the
                // pointer stored at 0x801CED2C.
                am.WriteU16(c.V0, (ushort) 0x0000u);
                c.V0 = am.ReadU16(c.V0);
                am.WriteU16(c.A0, (ushort) c.V0);
                c.A0 = 0x801D0000u;
                c.A0 = am.ReadU32(c.A0 - 0x12CCu);
                // ANDing with 0x77777777 clears bit 3 of every 4-bit group in *Q. For example,
                // 0xFFFF00FF becomes 0x77770077.
                c.V1 = 0x77770000u;
                c.V0 = am.ReadU32(c.A0);
                c.V1 = c.V1 | 0x00007777u;
                c.V0 = c.V0 & c.V1;
                am.WriteU32(c.A0, c.V0);
                c.RA = 0x801B575Cu;
                func_801B5C60(c, m);
                c.V0 = c.S0;
                // Clearing the flag last lets func_801B558C, and a second call here, see the saved
                // state as taken. Its address stays in V0 as the nonzero result.
                am.WriteU16(c.V0, (ushort) 0x0000u);
            }
            c.RA = am.ReadU32(c.SP + 0x0014u);
            c.S0 = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Inverse of func_801B56D4, acting only when the flag is zero. It calls func_801B5C70 with
        /// A0 = 0x801CDCD8, sets the flag to 1, and restores *P and *Q from the slots at
        /// flag+0x32/+0x34. It then calls func_801B5C90, which passes 2 to Bios.Syscall. V0 is
        /// 0x801CDCA0 on success, or 0 if the flag was already set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5774(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.SP = c.SP - 24u;
            am.WriteU32(c.SP + 0x0010u, c.S0);
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x2360u;
            am.WriteU32(c.SP + 0x0014u, c.RA);
            c.V0 = am.ReadU16(c.S0);
            if (c.V0 == 0x00000000u) { // Branch if ==
                c.A0 = c.S0 + 0x00000038u;
                c.RA = 0x801B57A0u;
                func_801B5C70(c, m);
                c.A0 = 0x801D0000u;
                c.A0 = am.ReadU32(c.A0 - 0x12D0u);
                c.V1 = am.ReadU16(c.S0 + 0x0032u);
                c.V0 = 0x00000001u;
                // The flag is set before *P and *Q are restored.
                am.WriteU16(c.S0, (ushort) c.V0);
                am.WriteU16(c.A0, (ushort) c.V1);
                c.V1 = 0x801D0000u;
                c.V1 = am.ReadU32(c.V1 - 0x12CCu);
                c.V0 = am.ReadU32(c.S0 + 0x0034u);
                am.WriteU32(c.V1, c.V0);
                c.RA = 0x801B57D0u;
                func_801B5C90(c, m);
                c.V0 = c.S0;
            }
            else
            {
                c.V0 = 0x00000000u;
            }
            c.RA = am.ReadU32(c.SP + 0x0014u);
            c.S0 = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Zeroes A1 consecutive words starting at A0. V0 counts down from A1−1 and the loop stops
        /// when it wraps to 0xFFFFFFFF. For example, A1 = 3 writes A0, A0+4 and A0+8 and leaves A0
        /// 12 bytes further on. With A1 = 0 nothing is written, and V0 still ends as 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B57EC(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            if (c.A1 == 0x00000000u) { // Branch if ==
                c.V0 = c.A1 - 0x00000001u;
                return;
            }
            c.V0 = c.A1 - 0x00000001u;
            c.V1 = 0xFFFFFFFFu;
            do
            {
                Interrupts.Poll(c, m);
                am.WriteU32(c.A0, 0x00000000u);
                c.V0 = c.V0 - 0x00000001u;
                if (c.V0 == c.V1) { // Branch if ==
                    break;
                }
                c.A0 = c.A0 + 0x00000004u;
            } while (true);
            c.A0 = c.A0 + 0x00000004u;
        }

        /// <summary>
        /// Prepares the handler table at 0x801CED48. It stores 0x100 through the pointer at
        /// 0x801CED6C, resets the counter at 0x801CED68 and zeroes the table's 8 words. It then
        /// passes 0 and func_801B5868's address to func_801B5180. V0 returns 0x801B58D4, the
        /// address of the setter func_801B58D4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5810(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.SP = c.SP - 24u;
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 0x12B8u;
            c.V1 = 0x801D0000u;
            c.V1 = am.ReadU32(c.V1 - 0x1294u);
            c.V0 = 0x00000100u;
            am.WriteU32(c.SP + 0x0010u, c.RA);
            am.WriteU32(c.V1, c.V0);
            c.At = 0x801D0000u;
            // Counter that func_801B5868 increments once per run.
            am.WriteU32(c.At - 0x1298u, 0x00000000u);
            c.A1 = 0x00000008u;
            c.RA = 0x801B5840u;
            func_801B5900(c, m);
            c.A1 = 0x801B0000u;
            c.A1 = c.A1 + 0x5868u;
            c.A0 = 0x00000000u;
            c.RA = 0x801B5850u;
            func_801B5180(c, m);
            c.V0 = 0x801B0000u;
            c.V0 = c.V0 + 0x58D4u;
            c.RA = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Increments the counter at 0x801CED68, then calls the handlers in table entries 0 through
        /// 7 in index order through Dispatcher.Call, skipping zero entries. S0 (entry address) and
        /// S1 (index) are callee-saved, so handlers cannot disturb the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5868(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1298u);
            c.SP = c.SP - 32u;
            am.WriteU32(c.SP + 0x0014u, c.S1);
            c.S1 = 0x00000000u;
            am.WriteU32(c.SP + 0x0010u, c.S0);
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 - 0x12B8u;
            am.WriteU32(c.SP + 0x0018u, c.RA);
            c.V0 = c.V0 + 0x00000001u;
            c.At = 0x801D0000u;
            am.WriteU32(c.At - 0x1298u, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = am.ReadU32(c.S0);
                if (c.V0 != 0x00000000u) { // Branch if ==
                    c.RA = 0x801B58B0u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.S1 = c.S1 + 0x00000001u;
                // Signed comparison; the loop ends once S1 reaches 8, after eight entries.
                c.V0 = ((int) c.S1 < 8 ? 1u : 0u);
                if (c.V0 == 0x00000000u) { // Branch if ==
                    break;
                }
                c.S0 = c.S0 + 0x00000004u;
            } while (true);
            c.S0 = c.S0 + 0x00000004u;
            c.RA = am.ReadU32(c.SP + 0x0018u);
            c.S1 = am.ReadU32(c.SP + 0x0014u);
            c.S0 = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Setter for the 0x801CED48 table: entry A0 = A1, written only when different. V0 returns
        /// the previous entry in both cases. For example, A0 = 3 addresses 0x801CED54.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B58D4(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = c.V0 - 0x12B8u;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = am.ReadU32(c.A0);
            if (c.A1 == c.V0) { // Branch if ==
                return;
            }
            am.WriteU32(c.A0, c.A1);
        }

        /// <summary>
        /// Same word-zeroing loop as func_801B57EC. A1 = 0 writes nothing, and V0 ends as
        /// 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5900(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            if (c.A1 == 0x00000000u) { // Branch if ==
                c.V0 = c.A1 - 0x00000001u;
                return;
            }
            c.V0 = c.A1 - 0x00000001u;
            c.V1 = 0xFFFFFFFFu;
            do
            {
                Interrupts.Poll(c, m);
                am.WriteU32(c.A0, 0x00000000u);
                c.V0 = c.V0 - 0x00000001u;
                if (c.V0 == c.V1) { // Branch if ==
                    break;
                }
                c.A0 = c.A0 + 0x00000004u;
            } while (true);
            c.A0 = c.A0 + 0x00000004u;
        }

        /// <summary>
        /// Prepares the second handler table at 0x801CED7C. It zeroes its 8 words, stores 0 into
        /// the word whose pointer sits at 0x801CED78, and passes 3 and func_801B597C's address to
        /// func_801B5180. V0 returns 0x801B5AFC, the address of the setter func_801B5AFC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5930(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.SP = c.SP - 24u;
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 0x1284u;
            am.WriteU32(c.SP + 0x0010u, c.RA);
            c.A1 = 0x00000008u;
            c.RA = 0x801B5948u;
            func_801B5BA8(c, m);
            c.A0 = 0x00000003u;
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1288u);
            c.A1 = 0x801B0000u;
            c.A1 = c.A1 + 0x597Cu;
            am.WriteU32(c.V0, 0x00000000u);
            c.RA = 0x801B5964u;
            func_801B5180(c, m);
            c.V0 = 0x801B0000u;
            c.V0 = c.V0 + 0x5AFCu;
            c.RA = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Reads word W through the pointer at 0x801CED78. For each set bit 24+k of W (k = 0..6),
        /// it writes W back with that top-byte bit kept and the other top-byte bits cleared, then
        /// calls table entry k at 0x801CED7C. It rereads W until bits 24–30 are all clear.
        /// Afterwards it may report W and seven other words through func_801B5F90.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B597C(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1288u);
            c.SP = c.SP - 48u;
            am.WriteU32(c.SP + 0x0028u, c.RA);
            am.WriteU32(c.SP + 0x0024u, c.S5);
            am.WriteU32(c.SP + 0x0020u, c.S4);
            am.WriteU32(c.SP + 0x001Cu, c.S3);
            am.WriteU32(c.SP + 0x0018u, c.S2);
            am.WriteU32(c.SP + 0x0014u, c.S1);
            am.WriteU32(c.SP + 0x0010u, c.S0);
            c.V0 = am.ReadU32(c.V0);
            c.V0 = c.V0 >> 24;
            // S1 holds bits 24–30 of W as bits 0–6, so bit k of S1 stands for table entry k.
            c.S1 = c.V0 & 0x0000007Fu;
            if (c.S1 != 0x00000000u) { // Branch if !=
                c.S4 = 0x00000001u;
                c.S3 = 0x00FF0000u;
                c.S3 = c.S3 | 0x0000FFFFu;
                c.S5 = 0x801D0000u;
                c.S5 = c.S5 - 0x1284u;
                do
                {
                    Interrupts.Poll(c, m);
                    if (c.S1 == 0x00000000u) { // Branch if ==
                        c.S0 = 0x00000000u;
                    }
                    else
                    {
                        c.S0 = 0x00000000u;
                        c.S2 = c.S5;
                        bool limitReached = false;
                        do
                        {
                            Interrupts.Poll(c, m);
                            // Signed check stops the inner walk at k = 7, so bits 31 and up are
                            // never dispatched.
                            c.V0 = ((int) c.S0 < 7 ? 1u : 0u);
                            if (c.V0 == 0x00000000u) { // Branch if ==
                                c.V0 = c.S1 & 0x00000001u;
                                limitReached = true;
                                break;
                            }
                            c.V0 = c.S1 & 0x00000001u;
                            if (c.V0 == 0x00000000u) { // Branch if ==
                                c.V0 = c.S0 + 0x00000018u;
                            }
                            else
                            {
                                c.V0 = c.S0 + 0x00000018u;
                                c.A0 = 0x801D0000u;
                                c.A0 = am.ReadU32(c.A0 - 0x1288u);
                                // Mask = (1 << (k+24)) | 0x00FFFFFF. For example, k = 2 gives
                                // 0x04FFFFFF, keeping the low 24 bits and bit 26 and clearing bits
                                // 24, 25 and 27–31 of the stored word.
                                c.V0 = c.S4 << (int) (c.V0 & 0x1Fu);
                                c.V1 = am.ReadU32(c.A0);
                                c.V0 = c.V0 | c.S3;
                                c.V1 = c.V1 & c.V0;
                                am.WriteU32(c.A0, c.V1);
                                // S2 walks the table in step with k, 4 bytes per bit. A zero entry
                                // gets its bit written back but no call.
                                c.V0 = am.ReadU32(c.S2);
                                if (c.V0 != 0x00000000u) { // Branch if ==
                                    c.RA = 0x801B5A24u;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            c.S2 = c.S2 + 0x00000004u;
                            // Shifting S1 right ends the walk early once no higher bits remain; S0
                            // is reset on the next pass anyway.
                            c.S1 = c.S1 >> 1;
                            if (c.S1 == 0x00000000u) { // Branch if ==
                                break;
                            }
                            c.S0 = c.S0 + 0x00000001u;
                        } while (true);
                        if (!limitReached)
                        {
                            c.S0 = c.S0 + 0x00000001u;
                        }
                    }
                    // W is reread after each pass, so bits set during the handlers cause another
                    // pass. The loop exits only when a read shows bits 24–30 clear.
                    c.V0 = 0x801D0000u;
                    c.V0 = am.ReadU32(c.V0 - 0x1288u);
                    c.V0 = am.ReadU32(c.V0);
                    c.V0 = c.V0 >> 24;
                    c.S1 = c.V0 & 0x0000007Fu;
                } while (c.S1 != 0x00000000u);
            }
            c.A1 = 0x801D0000u;
            c.A1 = am.ReadU32(c.A1 - 0x1288u);
            c.V0 = am.ReadU32(c.A1);
            c.V1 = 0xFF000000u;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x80000000u;
            bool reportState = true;
            // Reporting happens when the top byte of W is exactly 0x80 (bit 31 set, bits 24–30
            // clear), or otherwise when bit 15 is set.
            if (c.V0 != c.V1) { // Branch if !=
                c.V0 = am.ReadU32(c.A1);
                c.V0 = c.V0 & 0x00008000u;
                reportState = c.V0 != 0x00000000u;
            }
            if (reportState)
            {
                c.A0 = 0x801C0000u;
                c.A0 = c.A0 + 0x00000218u;
                c.A1 = am.ReadU32(c.A1);
                c.S0 = 0x00000000u;
                c.RA = 0x801B5AA4u;
                // The first call gets A0 = 0x801C0218 and A1 = W.
                func_801B5F90(c, m);
                // Seven more calls with A0 = 0x801C0234, A1 = index 0..6, and A2 = the word at
                // base + index*16. The base comes from the pointer stored at 0x801CED9C, so the
                // offsets run 0, 16, …, 96.
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x801C0000u;
                    c.A0 = c.A0 + 0x00000234u;
                    c.A1 = c.S0;
                    c.V0 = 0x801D0000u;
                    c.V0 = am.ReadU32(c.V0 - 0x1264u);
                    c.V1 = c.S0 << 4;
                    c.V1 = c.V1 + c.V0;
                    c.A2 = am.ReadU32(c.V1);
                    c.S0 = c.S0 + 0x00000001u;
                    c.RA = 0x801B5ACCu;
                    func_801B5F90(c, m);
                    c.V0 = ((int) c.S0 < 7 ? 1u : 0u);
                } while (c.V0 != 0x00000000u);
            }
            c.RA = am.ReadU32(c.SP + 0x0028u);
            c.S5 = am.ReadU32(c.SP + 0x0024u);
            c.S4 = am.ReadU32(c.SP + 0x0020u);
            c.S3 = am.ReadU32(c.SP + 0x001Cu);
            c.S2 = am.ReadU32(c.SP + 0x0018u);
            c.S1 = am.ReadU32(c.SP + 0x0014u);
            c.S0 = am.ReadU32(c.SP + 0x0010u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Setter for the 0x801CED7C table: entry A0 = A1, returning the previous entry in V0. On a
        /// change it also rewrites W through the pointer at 0x801CED78. The top byte is cleared,
        /// bit 23 is set, and bit A0+16 is set for a nonzero handler or cleared for a zero one.
        /// Entry k's bit k+16 here pairs with the bit k+24 that func_801B597C dispatches on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5AFC(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.A2 = c.A0;
            c.V1 = 0x801D0000u;
            c.V1 = c.V1 - 0x1284u;
            c.V0 = c.A2 << 2;
            c.V1 = c.V0 + c.V1;
            c.A3 = am.ReadU32(c.V1);
            c.A0 = c.A1;
            // Same value: no write to the table or W.
            if (c.A0 == c.A3) { // Branch if ==
                c.V0 = c.A3;
                return;
            }
            c.V0 = c.A3;
            if (c.A0 == 0x00000000u) { // Branch if ==
                c.V0 = 0x00FF0000u;
            }
            else
            {
                c.V0 = 0x00FF0000u;
                c.A1 = 0x801D0000u;
                c.A1 = am.ReadU32(c.A1 - 0x1288u);
                c.V0 = c.V0 | 0x0000FFFFu;
                am.WriteU32(c.V1, c.A0);
                c.A0 = am.ReadU32(c.A1);
                c.V1 = c.A2 + 0x00000010u;
                // Nonzero handler: W = (W & 0x00FFFFFF) | 0x00800000 | (1 << (A0+16)). For
                // example, A0 = 2 ORs in 0x00840000.
                c.A0 = c.A0 & c.V0;
                c.V0 = 0x00000001u;
                c.V0 = c.V0 << (int) (c.V1 & 0x1Fu);
                c.V1 = 0x00800000u;
                c.V0 = c.V0 | c.V1;
                c.A0 = c.A0 | c.V0;
                am.WriteU32(c.A1, c.A0);
                c.V0 = c.A3;
                return;
            }
            c.A1 = 0x801D0000u;
            c.A1 = am.ReadU32(c.A1 - 0x1288u);
            c.V0 = c.V0 | 0x0000FFFFu;
            am.WriteU32(c.V1, 0x00000000u);
            c.V1 = am.ReadU32(c.A1);
            c.A0 = c.A2 + 0x00000010u;
            // Zero handler: W = ((W & 0x00FFFFFF) | 0x00800000) & ~(1 << (A0+16)). For example, A0
            // = 2 clears bit 18.
            c.V1 = c.V1 & c.V0;
            c.V0 = 0x00800000u;
            c.V1 = c.V1 | c.V0;
            c.V0 = 0x00000001u;
            c.V0 = c.V0 << (int) (c.A0 & 0x1Fu);
            c.V0 = ~(0x00000000u | c.V0);
            c.V1 = c.V1 & c.V0;
            am.WriteU32(c.A1, c.V1);
            c.V0 = c.A3;
        }

        /// <summary>
        /// Third copy of the word-zeroing loop. func_801B5930 uses it for the 0x801CED7C table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5BA8(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            if (c.A1 == 0x00000000u) { // Branch if ==
                c.V0 = c.A1 - 0x00000001u;
                return;
            }
            c.V0 = c.A1 - 0x00000001u;
            c.V1 = 0xFFFFFFFFu;
            do
            {
                Interrupts.Poll(c, m);
                am.WriteU32(c.A0, 0x00000000u);
                c.V0 = c.V0 - 0x00000001u;
                if (c.V0 == c.V1) { // Branch if ==
                    break;
                }
                c.A0 = c.A0 + 0x00000004u;
            } while (true);
            c.A0 = c.A0 + 0x00000004u;
        }

        /// <summary>
        /// Stores A0 in the word at 0x801CEDA8 and returns the previous value in V0. func_801B5BE4
        /// reads the same word back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5BD0(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1258u);
            c.At = 0x801D0000u;
            am.WriteU32(c.At - 0x1258u, c.A0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5BE4(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1258u);
        }

        /// <summary>
        /// Loads 0x43 into T1 and passes control to address 0xA0 through Dispatcher.Call. A0–A3
        /// pass through untouched. The stubs below differ only in these two numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C00(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000A0u;
            c.T1 = 0x00000043u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C10(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000A0u;
            c.T1 = 0x00000044u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C20(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000A0u;
            c.T1 = 0x00000049u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C38(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000A0u;
            c.T1 = 0x00000072u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C50(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x00000017u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C60(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x00000018u;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C70(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x00000019u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Passes A0 = 1 to Bios.Syscall, overwriting any caller argument. func_801B56D4 calls it
        /// before saving state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C80(CpuContext c, IMemory m)
        {
            c.A0 = 0x00000001u;
            Bios.Syscall(c, m);
        }

        /// <summary>
        /// Passes A0 = 2 to Bios.Syscall. func_801B5774 calls it after restoring state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5C90(CpuContext c, IMemory m)
        {
            c.A0 = 0x00000002u;
            Bios.Syscall(c, m);
        }

        /// <summary>
        /// Switches the stack pointer to A0 and returns the previous SP in V0, so a caller can
        /// switch back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5CA0(CpuContext c, IMemory m)
        {
            c.V0 = c.SP;
            c.SP = c.A0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5CB0(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x0000005Bu;
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5CC0(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000C0u;
            c.T1 = 0x0000000Au;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Zeroes the words from 0x801D04F0 up to 0x801D4FD8 and sets SP and FP from the word at
        /// 0x801CEDE0. It stores a derived size at 0x801CEDC0 and the end address at 0x801CEDBC,
        /// saves RA at 0x801D0528 and sets GP to 0x801D04D4. It then calls func_801B5E50,
        /// func_801B0000, Bios.Break and func_801B5D78 in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5CD0(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory) m;
            c.V0 = 0x801D0000u;
            c.V0 = c.V0 + 0x04F0u;
            c.V1 = 0x801D0000u;
            c.V1 = c.V1 + 0x4FD8u;
            // The do-while writes before testing, so at least one word is cleared. Here that is
            // (0x4FD8 − 0x04F0) / 4 = 4794 words.
            do
            {
                Interrupts.Poll(c, m);
                am.WriteU32(c.V0, 0x00000000u);
                c.V0 = c.V0 + 0x00000004u;
                c.At = (c.V0 < c.V1 ? 1u : 0u);
            } while (c.At != 0x00000000u);
            c.V0 = 0x801D0000u;
            c.V0 = am.ReadU32(c.V0 - 0x1220u);
            c.V0 = c.V0 - 0x00000008u;
            c.T0 = 0x80000000u;
            // SP is 8 bytes below the word at 0x801CEDE0, with bit 31 forced on.
            c.SP = c.V0 | c.T0;
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 + 0x4FD8u;
            // Shifting left then right by 3 clears the top three bits, turning 0x801D4FD8 into
            // 0x001D4FD8.
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 >> 3;
            c.V1 = 0x801D0000u;
            c.V1 = am.ReadU32(c.V1 - 0x1224u);
            // A1 = (word at 0x801CEDE0 − 8) − word at 0x801CEDDC − 0x001D4FD8. It uses the value
            // from before bit 31 was forced on.
            c.A1 = c.V0 - c.V1;
            c.A1 = c.A1 - c.A0;
            c.At = 0x801D0000u;
            am.WriteU32(c.At - 0x1240u, c.A1);
            // Bit 31 is restored, so 0x801D4FD8 is stored at 0x801CEDBC.
            c.A0 = c.A0 | c.T0;
            c.At = 0x801D0000u;
            am.WriteU32(c.At - 0x1244u, c.A0);
            c.At = 0x801D0000u;
            am.WriteU32(c.At + 0x0528u, c.RA);
            c.GP = 0x801D0000u;
            c.GP = c.GP + 0x04D4u;
            c.FP = c.SP;
            c.A0 = c.A0 + 0x00000004u;
            c.RA = 0x801B5D60u;
            func_801B5E50(c, m);
            c.RA = 0x801D0000u;
            c.RA = am.ReadU32(c.RA + 0x0528u);
            c.RA = 0x801B5D74u;
            func_801B0000(c, m);
            Bios.Break(c, m);
            func_801B5D78(c, m);
        }
    }
}

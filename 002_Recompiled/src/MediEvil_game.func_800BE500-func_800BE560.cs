/*
 * Copies fields of a parameter block at A0 into a state block whose base is reread from the word
 * at SoundStatePointer, choosing what to copy from the flag word at A0+0. A zero flag word selects
 * every section. The left value (bits 1 and 4) is handled first, then the right value (bits 2 and
 * 8), then ApplyFlags; each stage calls the next, so this order is fixed. A value is either a
 * fixed halfword or a clamped one tagged with a mode picked through an eight-entry word table, and
 * an unrecognised table target goes to Dispatcher.Call, ending the chain here.
 */
namespace Recompiled {
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Dispatch;
    using ZalriVel.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class MediEvil_game {
        /// <summary>
        /// Address of a word holding the state block's base; every writer rereads it rather than
        /// keeping it.
        /// </summary>
        private const uint SoundStatePointer = 0x800F0000U - 0x363CU;
        /// <summary>
        /// Table entries sit at this base plus 0x79B0 (left) and 0x79D0 (right), one word per index
        /// 0..7.
        /// </summary>
        private const uint JumpTableBase = 0x800C0000U;
        /// <summary>
        /// Targets from this base in steps of 8 up to +0x38 map to modes; func_800BE558 and
        /// func_800BE560 match the first two steps.
        /// </summary>
        private const uint LeftCaseBase = 0x800BE558U;
        private const uint RightCaseBase = 0x800BE618U;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE500(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A2 = 0U;
            c.T1 = a.ReadU32(c.A0 + 0x0);
            // T2 is 1 only when the flag word is zero, and every later flag test treats that as
            // all flags set.
            c.T2 = (uint)(c.T1 < 1 ? 1 : 0);
            c.T0 = 0U;
            // With bit 1 clear the left value is skipped entirely; with it set, bit 4 decides
            // between a table mode and the fixed value at +4.
            if (c.T2 == 0) {
                c.V0 = c.T1 & 1;
                if (c.V0 == 0) {
                    c.V0 = c.T1 & 4;
                    ContinueWithRightVolume(c, m, a);
                    return;
                }
                c.V0 = c.T1 & 4;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x8);
                // Unsigned compare: a negative index sign-extends to a huge value and, like 8 and
                // above, falls through to mode 0.
                c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
                bool inTable = c.V0 != 0;
                c.V0 = c.V1 << 2;
                if (inTable) {
                    c.At = JumpTableBase + c.V0;
                    c.V0 = a.ReadU32(c.At + 0x79B0);
                    uint mode;
                    if (TryGetMode(c.V0, LeftCaseBase, out mode)) {
                        ResumeLeftVolume(c, m, a, mode);
                    } else if (TryGetMode(c.V0, RightCaseBase, out mode)) {
                        ResumeRightVolume(c, a, mode);
                    } else {
                        // Unknown target: control passes to Dispatcher.Call and the rest of the
                        // chain is not run from here.
                        Dispatcher.Call(c, m, c.V0);
                    }
                    return;
                }
            }
            // Reached with bit 1 set and bit 4 clear, or with an out-of-range index: the fixed
            // value is written.
            ResumeLeftVolume(c, m, a, 0U);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE558(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            ResumeLeftVolume(c, m, a, 0x8000U);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE560(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            ResumeLeftVolume(c, m, a, 0x9000U);
        }

        // Maps a jump-table target to its volume mode; mode 0 means a fixed level read from the block.
        private static bool TryGetMode(uint target, uint caseBase, out uint mode) {
            // Unsigned subtraction wraps targets below caseBase to large values, so the range
            // check also rejects them.
            uint offset = target - caseBase;
            if (offset > 0x38 || (offset & 7) != 0) {
                mode = 0U;
                return false;
            }
            // Offset 0x10 gives 0x8000 + 2 * 0x1000 = 0xA000; offsets 0 to 0x30 give 0x8000 to
            // 0xE000.
            mode = offset == 0x38 ? 0U : 0x8000U + (offset / 8) * 0x1000U;
            return true;
        }

        private static void ResumeLeftVolume(CpuContext c, IMemory m, PSMemory a, uint mode) {
            if (mode == 0) {
                // Zero-extended read; the full halfword passes through and WriteLeftVolume keeps
                // only its low 15 bits.
                c.A2 = a.ReadU16(c.A0 + 0x4);
            }
            c.A1 = mode;
            WriteLeftVolume(c, a);
            ContinueWithRightVolume(c, m, a);
        }

        private static void WriteLeftVolume(CpuContext c, PSMemory a) {
            if (c.A1 != 0) {
                c.A3 = (uint)(short)a.ReadU16(c.A0 + 0x4);
                // Non-zero mode: the sign-extended halfword is clamped to 0..0x7F, so 0x0200 with
                // mode 0xA000 writes 0xA07F and 0xFFF0 writes 0xA000.
                c.A2 = (int)c.A3 >= 0x80 ? 0x7FU : ((int)c.A3 < 0 ? 0U : c.A3);
            }
            c.V0 = c.A2 & 0x7FFF;
            c.V1 = a.ReadU32(SoundStatePointer);
            c.V0 = c.V0 | c.A1;
            // Left goes to base+0x180, right to base+0x182.
            a.WriteU16(c.V1 + 0x180, (ushort)c.V0);
        }

        private static void ContinueWithRightVolume(CpuContext c, IMemory m, PSMemory a) {
            c.V0 = c.T1 & 2;
            // Mirrors the left logic with bits 2 and 8, the index at +0xA and the value at +6.
            if (c.T2 == 0) {
                if (c.V0 == 0) {
                    c.V0 = c.T1 & 8;
                    ApplyFlags(c, a);
                    return;
                }
                c.V0 = c.T1 & 8;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 0xA);
                c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
                bool inTable = c.V0 != 0;
                c.V0 = c.V1 << 2;
                if (inTable) {
                    c.At = JumpTableBase + c.V0;
                    c.V0 = a.ReadU32(c.At + 0x79D0);
                    uint mode;
                    // Only right cases are accepted from the right table; anything else is
                    // dispatched.
                    if (!TryGetMode(c.V0, RightCaseBase, out mode)) {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    ResumeRightVolume(c, a, mode);
                    return;
                }
            }
            ResumeRightVolume(c, a, 0U);
        }

        private static void ResumeRightVolume(CpuContext c, PSMemory a, uint mode) {
            if (mode == 0) {
                c.T0 = a.ReadU16(c.A0 + 0x6);
            }
            c.A1 = mode;
            WriteRightVolume(c, a);
            ApplyFlags(c, a);
        }

        private static void WriteRightVolume(CpuContext c, PSMemory a) {
            if (c.A1 != 0) {
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 0x6);
                c.T0 = (int)c.A2 >= 0x80 ? 0x7FU : ((int)c.A2 < 0 ? 0U : c.A2);
            }
            c.V0 = c.T0 & 0x7FFF;
            c.V1 = a.ReadU32(SoundStatePointer);
            c.V0 = c.V0 | c.A1;
            a.WriteU16(c.V1 + 0x182, (ushort)c.V0);
        }

        private static void ApplyFlags(CpuContext c, PSMemory a) {
            // Halfword copies run before control-bit updates, and each section tests its own flag
            // independently.
            if (HasFlag(c, 0x40)) {
                CopyHalfword(c, a, 0x10, 0x1B0);
            }
            if (HasFlag(c, 0x80)) {
                CopyHalfword(c, a, 0x12, 0x1B2);
            }
            if (HasFlag(c, 0x400)) {
                CopyHalfword(c, a, 0x1C, 0x1B4);
            }
            if (HasFlag(c, 0x800)) {
                CopyHalfword(c, a, 0x1E, 0x1B6);
            }
            if (HasFlag(c, 0x100)) {
                UpdateControlBit(c, a, 0x14, 0x4);
            }
            if (HasFlag(c, 0x200)) {
                UpdateControlBit(c, a, 0x18, 0x1);
            }
            if (HasFlag(c, 0x1000)) {
                UpdateControlBit(c, a, 0x20, 0x8);
            }
            if (HasFlag(c, 0x2000)) {
                UpdateControlBit(c, a, 0x24, 0x2);
            }
        }

        private static bool HasFlag(CpuContext c, uint mask) {
            // Leaves the masked bits in V0 as a side effect.
            c.V0 = c.T1 & mask;
            return c.T2 != 0 || c.V0 != 0;
        }

        private static void CopyHalfword(CpuContext c, PSMemory a, uint source, uint target) {
            c.V1 = a.ReadU32(SoundStatePointer);
            c.V0 = a.ReadU16(c.A0 + source);
            a.WriteU16(c.V1 + target, (ushort)c.V0);
        }

        private static void UpdateControlBit(CpuContext c, PSMemory a, uint source, uint bit) {
            c.V0 = a.ReadU32(c.A0 + source);
            bool enabled = c.V0 != 0;
            c.V1 = a.ReadU32(SoundStatePointer);
            c.V0 = a.ReadU16(c.V1 + 0x1AA);
            // Read-modify-write of the shared halfword at base+0x1AA, so each call changes only
            // its own bit: a non-zero source word sets it, zero clears it.
            c.V0 = enabled ? c.V0 | bit : c.V0 & (0xFFFFU & ~bit);
            a.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
        }
    }
}

/*
 * Game routines that act on one record, whose address is the word at 0x1F8000A4. They set and
 * clear flag bits in its words at +0x48 to +0x54 and work through the structures it points to at
 * +0x8, +0xC, +0x80, +0x8C and +0x90. All state passes through the CpuContext registers and
 * memory: arguments go in A0–A3, results come back in V0, and RA is loaded with the return address
 * before every call. func_8001A740 is the range test that func_8001A160, func_8001A2C8 and
 * func_8001A3F4 apply to the target vector at [+0x8C]+8. func_8001A7E8 turns that vector into an
 * adjustment of [+0x80]+0x4C, using the factor func_8001A160 stores at [+0x80]+0x6C. func_8001A248
 * sets the byte at 0x800EE93A that func_8001A614 tests, and the bits func_8001A614 sets are the
 * ones func_8001A1D8 clears.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        /// <summary>
        /// Sets bit 0x8000 in the record's word at +0x54, then reloads RA, S1 and S0 from SP+0x20,
        /// +0x1C and +0x18 and pops 0x28 bytes it never pushed, so it must be entered with the
        /// caller's 0x28-byte frame still on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A108(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V0 + 0xA4u);
            c.V0 = mem.ReadU32(c.V1 + 0x54u);
            c.V0 = c.V0 | 0x8000u;
            mem.WriteU32(c.V1 + 0x54u, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x20u);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Stores 0x96 into [[record+0x80]+0x68], then calls func_8003B088 with A0 = record+0x24,
        /// A1 = [record+0x8C]+8, A2 = SP+0x10 inside the inherited frame, and A3 = 0. Afterwards
        /// the halfword at SP+0x12 is copied to the address already held in S1. It ends with the
        /// same 0x28-byte epilogue as func_8001A108.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A128(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.V0 + 0xA4u);
            c.V0 = 0x96u;
            c.A2 = c.SP + 0x10;
            c.V1 = mem.ReadU32(c.A0 + 0x80u);
            c.A3 = 0x0u;
            mem.WriteU32(c.V1 + 0x68u, c.V0);
            c.A1 = mem.ReadU32(c.A0 + 0x8Cu);
            c.A0 = c.A0 + 0x24;
            c.A1 = c.A1 + 0x8;
            c.RA = 0x8001A154u;
            MediEvil_game.func_8003B088(c, m);
            // S1 is never set in this method, so the caller must load it with the destination
            // address before entry.
            c.V0 = mem.ReadU16(c.SP + 0x12u);
            mem.WriteU16(c.S1 + 0x0u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 0x20u);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Sets bit 0x100 in record+0x50 and writes 0x249F0 into [[record+0x80]+0x6C], the
        /// multiplier that func_8001A7E8 reads. It then range-tests the target vector at
        /// [record+0x8C]+8 with func_8001A740. When that returns 1, func_8001A7E8 applies its
        /// adjustment; otherwise func_80046D74 is called with A0 = A1 = 1. It ends with the
        /// inherited 0x28-byte epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A160(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // 0x20000 | 0x49F0 builds the 32-bit constant 0x249F0 in two steps.
            c.A1 = 0x20000u;
            c.V0 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V0 + 0xA4u);
            c.A1 = c.A1 | 0x49F0;
            c.V0 = mem.ReadU32(c.V1 + 0x50u);
            c.A0 = mem.ReadU32(c.V1 + 0x80u);
            c.V0 = c.V0 | 0x100u;
            mem.WriteU32(c.V1 + 0x50u, c.V0);
            mem.WriteU32(c.A0 + 0x6Cu, c.A1);
            c.A0 = mem.ReadU32(c.V1 + 0x8Cu);
            c.A0 = c.A0 + 0x8;
            c.RA = 0x8001A190u;
            func_8001A740(c, m);
            c.V1 = 0x1u;
            // Only an exact 1 takes the adjustment path. The goto then skips the func_80046D74
            // call, so the two outcomes never both run.
            if (c.V0 != c.V1)
            {
                c.A0 = 0x1u;
            }
            else
            {
                c.A0 = 0x1u;
                c.RA = 0x8001A1A4u;
                func_8001A7E8(c, m);
                goto L0;
            }
            c.A1 = c.A0;
            c.RA = 0x8001A1B4u;
            MediEvil_game.func_80046D74(c, m);
        L0:
            c.RA = mem.ReadU32(c.SP + 0x20u);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Makes the same 0x96 store into [[record+0x80]+0x68] as func_8001A128, but without the
        /// func_8003B088 call. It ends with the inherited 0x28-byte epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A1BC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 0xA4u);
            c.V1 = mem.ReadU32(c.V0 + 0x80u);
            c.V0 = 0x96u;
            mem.WriteU32(c.V1 + 0x68u, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x20u);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// The state change happens once. When the byte at [record+0xC]+6 equals 1 and bit 0x200 of
        /// [record+0xC]+0x28 is still clear, it sets that bit, clears bit 0x1000 of record+0x50 and
        /// clears bit 0x40 of record+0x4C, undoing what func_8001A614 sets. Once bit 0x200 is set,
        /// later calls change nothing. It ends with the inherited 0x28-byte epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A1D8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.A1 = mem.ReadU32(c.V0 + 0xA4u);
            c.A0 = mem.ReadU32(c.A1 + 0xCu);
            c.V1 = mem.ReadU8(c.A0 + 0x6u);
            c.V0 = 0x1u;
            if (c.V1 == c.V0)
            {
                c.V1 = mem.ReadU32(c.A0 + 0x28u);
                c.V0 = c.V1 & 0x200u;
                if (c.V0 != 0u)
                {
                    // The bit is already set: the OR result goes only into V0 and memory is left
                    // untouched.
                    c.V0 = c.V1 | 0x200u;
                }
                else
                {
                    c.V0 = c.V1 | 0x200u;
                    mem.WriteU32(c.A0 + 0x28u, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 0x50u);
                    // 0xFFFFEFFF is the complement of 0x1000, so the AND clears only that bit;
                    // 0xFFFFFFBF below clears only 0x40.
                    c.V1 = 0xFFFFEFFFu;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A1 + 0x50u, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 0x4Cu);
                    c.V1 = 0xFFFFFFBFu;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A1 + 0x4Cu, c.V0);
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x20u);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Tests the halfword reached through the pointer stored at 0x800EDB28 (0x800F0000 -
        /// 0x24D8) for the value 1. If it is 1, func_80048548(0x71, 1) is called. The halfword is
        /// then loaded again; if it is still 1 and the record's signed byte at +0x5C is 15, byte
        /// 0x800EE93A is set to 1. func_80047210 is always called last, with A0 holding the
        /// halfword from the second load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A248(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 0x20;
            mem.WriteU32(c.SP + 0x14u, c.S1);
            // S1 and S0 are callee-saved, so the base 0x800F0000 and the constant 1 survive the
            // func_80048548 call.
            c.S1 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.S1 - 0x24D8u);
            mem.WriteU32(c.SP + 0x18u, c.RA);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.V0 = mem.ReadU16(c.V0 + 0x0u);
            c.S0 = 0x1u;
            if (c.V0 != c.S0)
            {
                c.A0 = 0x71u;
            }
            else
            {
                c.A0 = 0x71u;
                c.A1 = c.S0;
                c.RA = 0x8001A278u;
                MediEvil_game.func_80048548(c, m);
            }
            // The pointer and halfword are loaded again rather than reused, so any change made by
            // func_80048548 is seen.
            c.V0 = mem.ReadU32(c.S1 - 0x24D8u);
            c.A0 = mem.ReadU16(c.V0 + 0x0u);
            if (c.A0 != c.S0)
            {
                c.V0 = 0x1F800000u;
            }
            else
            {
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU32(c.V0 + 0xA4u);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x5Cu);
                c.V0 = 0xFu;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x800F0000u;
                }
                else
                {
                    c.V0 = 0x800F0000u;
                    // A0 equals S0 (1) on this branch, so the stored byte is 1; 0x800F0000 -
                    // 0x16C6 = 0x800EE93A.
                    mem.WriteU8(c.V0 - 0x16C6u, (byte)c.A0);
                }
            }
            c.RA = 0x8001A2B4u;
            MediEvil_game.func_80047210(c, m);
            c.RA = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x20;
        }

        /// <summary>
        /// Always returns V0 = 0. If bit 0x4000 of record+0x48 is set, it first calls func_80048DB8
        /// (A0 = 0, A1 = [record+0x8C]+0x28, A2 = record+0x10, A3 = record+0x24), stores the result
        /// at [record+0x8C]+0, and stops if the result is 0. If the signed halfword at record+0x62
        /// is negative, it then calls func_80046D74(2, 1). Otherwise it repeats the lookup, copies
        /// the target vector, and calls func_80046D74 with an A0 chosen by func_8001A740.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A2C8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 0x18;
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.S0 = 0x1F800000u;
            c.A3 = mem.ReadU32(c.S0 + 0xA4u);
            mem.WriteU32(c.SP + 0x14u, c.RA);
            c.V0 = mem.ReadU32(c.A3 + 0x48u);
            c.V0 = c.V0 & 0x4000u;
            // With bit 0x4000 clear, the first lookup is skipped and execution goes straight to
            // the +0x62 test.
            if (c.V0 == 0u)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A2 = c.A3 + 0x10;
                c.A1 = mem.ReadU32(c.A3 + 0x8Cu);
                c.A3 = c.A3 + 0x24;
                c.A1 = c.A1 + 0x28;
                c.RA = 0x8001A304u;
                MediEvil_game.func_80048DB8(c, m);
                c.V1 = mem.ReadU32(c.S0 + 0xA4u);
                c.V1 = mem.ReadU32(c.V1 + 0x8Cu);
                // The result is written to [record+0x8C]+0 on both branches; a 0 result leaves
                // through L0 with no further calls.
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.V1 + 0x0u, c.V0);
                    goto L0;
                }
                mem.WriteU32(c.V1 + 0x0u, c.V0);
                c.S0 = 0x1F800000u;
            }
            c.A3 = mem.ReadU32(c.S0 + 0xA4u);
            // The halfword is sign-extended, so stored values 0x8000 and above count as negative.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x62u);
            if ((int)c.V0 < 0)
            {
                c.A0 = 0x2u;
            }
            else
            {
                c.A0 = 0x2u;
                c.A0 = 0x0u;
                c.A2 = c.A3 + 0x10;
                c.A1 = mem.ReadU32(c.A3 + 0x8Cu);
                c.A3 = c.A3 + 0x24;
                c.A1 = c.A1 + 0x28;
                c.RA = 0x8001A34Cu;
                MediEvil_game.func_80048DB8(c, m);
                c.A0 = mem.ReadU32(c.S0 + 0xA4u);
                c.V1 = mem.ReadU32(c.A0 + 0x8Cu);
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.V1 + 0x0u, c.V0);
                    goto L0;
                }
                mem.WriteU32(c.V1 + 0x0u, c.V0);
                // Copies the found object's words at +0x24, +0x28 and +0x2C into [record+0x8C]+8,
                // +0xC and +0x10; func_8001A740 reads this vector back through A0.
                c.V1 = mem.ReadU32(c.A0 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x24u);
                mem.WriteU32(c.V1 + 0x8u, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x28u);
                mem.WriteU32(c.V1 + 0xCu, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x2Cu);
                mem.WriteU32(c.V1 + 0x10u, c.V0);
                c.A0 = mem.ReadU32(c.A0 + 0x8Cu);
                c.A0 = c.A0 + 0x8;
                c.RA = 0x8001A3C0u;
                func_8001A740(c, m);
                c.V1 = 0x1u;
                // In range (1): func_80046D74 gets A0 = 0xD directly. Out of range: 0xD goes to
                // func_8004084C, and its return value becomes func_80046D74's A0.
                if (c.V0 == c.V1)
                {
                    c.A0 = 0xDu;
                }
                else
                {
                    c.A0 = 0xDu;
                    c.RA = 0x8001A3D4u;
                    MediEvil_game.func_8004084C(c, m);
                    c.A0 = c.V0;
                }
            }
            c.A1 = 0x1u;
            c.RA = 0x8001A3E0u;
            MediEvil_game.func_80046D74(c, m);
        L0:
            c.V0 = 0x0u;
            c.RA = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Returns V0 = 0 after calling func_80046D74(1, 1) when the signed halfword at record+0x62
        /// is negative. Returns V0 = 1 when func_80048DB8 finds something, after the same vector
        /// copy and range-tested call as func_8001A2C8. Otherwise the word at [record+0x8C]+0x18
        /// picks one of three calls, whose result is stored back into that word, and V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A3F4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 0x38;
            mem.WriteU32(c.SP + 0x2Cu, c.S1);
            c.S1 = 0x1F800000u;
            c.A3 = mem.ReadU32(c.S1 + 0xA4u);
            mem.WriteU32(c.SP + 0x30u, c.RA);
            mem.WriteU32(c.SP + 0x28u, c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x62u);
            // S0 holds [record+8] across all calls; its fields at +0x5B, +0x68, +0x6C, +0x70 and
            // +0x74 supply later arguments and the distance threshold.
            c.S0 = mem.ReadU32(c.A3 + 0x8u);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 0x0u;
            }
            else
            {
                c.A0 = 0x0u;
                c.A0 = 0x1u;
                c.A1 = c.A0;
                c.RA = 0x8001A428u;
                MediEvil_game.func_80046D74(c, m);
                // L1 skips the store at L0, so [record+0x8C]+0x18 is left unchanged on this path.
                c.V0 = 0u;
                goto L1;
            }
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8Cu);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x8001A444u;
            MediEvil_game.func_80048DB8(c, m);
            c.A2 = mem.ReadU32(c.S1 + 0xA4u);
            c.V1 = mem.ReadU32(c.A2 + 0x8Cu);
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.V1 + 0x0u, c.V0);
            }
            else
            {
                mem.WriteU32(c.V1 + 0x0u, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x24u);
                mem.WriteU32(c.V1 + 0x8u, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x28u);
                mem.WriteU32(c.V1 + 0xCu, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 0x8Cu);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = mem.ReadU32(c.V0 + 0x2Cu);
                mem.WriteU32(c.V1 + 0x10u, c.V0);
                c.A0 = mem.ReadU32(c.A2 + 0x8Cu);
                c.A0 = c.A0 + 0x8;
                c.RA = 0x8001A4B8u;
                func_8001A740(c, m);
                c.V1 = 0x1u;
                if (c.V0 == c.V1)
                {
                    c.A0 = 0xDu;
                }
                else
                {
                    c.A0 = 0xDu;
                    c.RA = 0x8001A4CCu;
                    MediEvil_game.func_8004084C(c, m);
                    c.A0 = c.V0;
                }
                c.A1 = 0x1u;
                c.RA = 0x8001A4D8u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0x1u;
                goto L1;
            }
            // Nothing was found: a nonzero word at [record+0x8C]+0x18 leads to func_8004A2E0, and
            // a zero word leads to the distance check.
            c.A3 = mem.ReadU32(c.A2 + 0x8Cu);
            c.V0 = mem.ReadU32(c.A3 + 0x18u);
            if (c.V0 != 0u)
            {
                c.A0 = 0x800E0000u;
            }
            else
            {
                c.A0 = 0x800E0000u;
                c.V1 = mem.ReadU32(c.A2 + 0xCu);
                c.V0 = mem.ReadU32(c.A2 + 0x24u);
                // dx is record+0x24 minus the signed halfword at [record+0xC]+0x14, and dz below
                // is record+0x2C minus +0x18. Only the low 32 bits of each square and of their sum
                // are kept, so large differences wrap.
                c.A1 = (uint)(short)mem.ReadU16(c.V1 + 0x14u);
                c.V0 = c.V0 - c.A1;
                long b = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x18u);
                c.V0 = mem.ReadU32(c.A2 + 0x2Cu);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long e = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V0 = mem.ReadU32(c.S0 + 0x74u);
                c.V1 = c.LO;
                c.V1 = c.A0 + c.V1;
                // This is an unsigned compare: V0 = 1 when the threshold at [record+8]+0x74 is
                // below dx²+dz². Example: dx = 300 and dz = 400 give 250000; with a threshold of
                // 200000 this takes the far branch.
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 0x18;
                }
                else
                {
                    // Far branch: builds three ints at SP+0x18 from the signed halfwords at
                    // [record+0xC]+0x14, +0x16 and +0x18. It calls func_8004A184 with them, A1 =
                    // [record+8]+0x68, A2 = [record+8]+0x6C and A3 = [record+0x8C]+0x1C.
                    c.A0 = c.SP + 0x18;
                    mem.WriteU32(c.SP + 0x18u, c.A1);
                    c.V0 = mem.ReadU32(c.A2 + 0xCu);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x16u);
                    mem.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.V0 = mem.ReadU32(c.A2 + 0xCu);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x18u);
                    mem.WriteU32(c.SP + 0x20u, c.V0);
                    c.A1 = mem.ReadU32(c.S0 + 0x68u);
                    c.A3 = mem.ReadU32(c.A2 + 0x8Cu);
                    c.A2 = mem.ReadU32(c.S0 + 0x6Cu);
                    c.A3 = c.A3 + 0x1C;
                    c.RA = 0x8001A580u;
                    MediEvil_game.func_8004A184(c, m);
                    goto L0;
                }
                // Near branch: func_800A43B8 is called with A0 = SP+0x18.
                c.RA = 0x8001A590u;
                MediEvil_game.func_800A43B8(c, m);
                // Computes the signed remainder modulo 4096, truncating toward zero: negative
                // values get 0xFFF added before the arithmetic shift. Example: -5000 becomes -905
                // >> 12 = -1, times 4096 gives -4096, and -5000 - (-4096) = -904; an input of 5000
                // gives 904.
                if ((int)c.V0 >= 0)
                {
                    c.A1 = c.V0;
                }
                else
                {
                    c.A1 = c.V0;
                    c.A1 = c.V0 + 0xFFFu;
                }
                c.A1 = (uint)((int)c.A1 >> 0xC);
                c.A1 = c.A1 << 0xC;
                c.A1 = c.V0 - c.A1;
                // Shifting left and then arithmetically right by 16 sign-extends the remainder's
                // low halfword into A1 for func_8004A62C.
                c.A1 = c.A1 << 0x10;
                c.V0 = mem.ReadU32(c.S1 + 0xA4u);
                c.A1 = (uint)((int)c.A1 >> 0x10);
                c.A2 = mem.ReadU32(c.V0 + 0x8Cu);
                c.A0 = mem.ReadU8(c.S0 + 0x5Bu);
                c.A2 = c.A2 + 0x1C;
                c.RA = 0x8001A5C4u;
                MediEvil_game.func_8004A62C(c, m);
                goto L0;
            }
            // A0 = 0x800E0000 + 0x1030 = 0x800E1030. SP+0x10 is the fifth-argument stack slot and
            // is set to 1; A1 = [record+8]+0x70, A2 = 0, A3 = [record+0x8C]+0x1C.
            c.A0 = c.A0 + 0x1030;
            c.A2 = 0x0u;
            c.V0 = 0x1u;
            mem.WriteU32(c.SP + 0x10u, c.V0);
            c.A1 = mem.ReadU32(c.S0 + 0x70u);
            c.A3 = c.A3 + 0x1C;
            c.RA = 0x8001A5E8u;
            MediEvil_game.func_8004A2E0(c, m);
        L0:
            c.V1 = mem.ReadU32(c.S1 + 0xA4u);
            c.V1 = mem.ReadU32(c.V1 + 0x8Cu);
            mem.WriteU32(c.V1 + 0x18u, c.V0);
            c.V0 = 0x0u;
        L1:
            c.RA = mem.ReadU32(c.SP + 0x30u);
            c.S1 = mem.ReadU32(c.SP + 0x2Cu);
            c.S0 = mem.ReadU32(c.SP + 0x28u);
            c.SP = c.SP + 0x38;
        }

        /// <summary>
        /// If the byte at 0x800EE93A (set by func_8001A248) is nonzero, calls func_80046D74(0x10,
        /// 1) and sets bit 0x1000 of record+0x50 and bit 0x40 of record+0x4C. The byte itself is
        /// not cleared. Always returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A614(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU8(c.V0 - 0x16C6u);
            c.SP = c.SP - 0x18;
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.A0 = 0x10u;
                c.A1 = 0x1u;
                c.RA = 0x8001A634u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.V0 + 0xA4u);
                c.V0 = mem.ReadU32(c.A0 + 0x50u);
                c.V1 = mem.ReadU32(c.A0 + 0x4Cu);
                c.V0 = c.V0 | 0x1000u;
                c.V1 = c.V1 | 0x40u;
                mem.WriteU32(c.A0 + 0x50u, c.V0);
                mem.WriteU32(c.A0 + 0x4Cu, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.V0 = 0x0u;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Calls func_8003D838 with A0 = [record+0x90]+4; on a 0 result it sets bit 0x400 in the
        /// first word of [record+0x80]. Either way it sets bit 0x100 of record+0x50 and bit 0x8000
        /// of record+0x54, the same bits func_8001A160 and func_8001A108 set, and returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A668(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 0x18;
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.S0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.S0 + 0xA4u);
            mem.WriteU32(c.SP + 0x14u, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 0x90u);
            c.A0 = c.A0 + 0x4;
            c.RA = 0x8001A688u;
            MediEvil_game.func_8003D838(c, m);
            if (c.V0 == 0u)
            {
                // S0 is callee-saved and still holds 0x1F800000, so the record can be reloaded
                // through it after the call.
                c.V0 = mem.ReadU32(c.S0 + 0xA4u);
                c.V1 = mem.ReadU32(c.V0 + 0x80u);
                c.V0 = mem.ReadU32(c.V1 + 0x0u);
                c.V0 = c.V0 | 0x400u;
                mem.WriteU32(c.V1 + 0x0u, c.V0);
            }
            c.V1 = mem.ReadU32(c.S0 + 0xA4u);
            c.A0 = mem.ReadU32(c.V1 + 0x50u);
            c.A1 = mem.ReadU32(c.V1 + 0x54u);
            c.A0 = c.A0 | 0x100u;
            c.A1 = c.A1 | 0x8000u;
            mem.WriteU32(c.V1 + 0x50u, c.A0);
            mem.WriteU32(c.V1 + 0x54u, c.A1);
            c.RA = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.V0 = 0x0u;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Compares the signed halfword at [record+0x90]+0 with the one at [record+0x80]+0x42. If
        /// they are equal it calls func_80046D74(0xE, 1). Otherwise it copies the first halfword
        /// into [record+0x80]+0xA and sets bit 0x200 in [record+0x80]+0. Returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A6E4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 0xA4u);
            c.SP = c.SP - 0x18;
            mem.WriteU32(c.SP + 0x10u, c.RA);
            c.V1 = mem.ReadU32(c.V0 + 0x90u);
            c.A1 = mem.ReadU32(c.V0 + 0x80u);
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0x0u);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x42u);
            // The same halfword is loaded again unsigned; only its low 16 bits are stored, so
            // signedness does not affect the copy.
            c.V1 = mem.ReadU16(c.V1 + 0x0u);
            if (c.A0 != c.V0)
            {
                c.A0 = 0xEu;
            }
            else
            {
                c.A0 = 0xEu;
                c.A1 = 0x1u;
                c.RA = 0x8001A718u;
                MediEvil_game.func_80046D74(c, m);
                goto L0;
            }
            c.V0 = mem.ReadU32(c.A1 + 0x0u);
            mem.WriteU16(c.A1 + 0xAu, (ushort)c.V1);
            c.V0 = c.V0 | 0x200u;
            mem.WriteU32(c.A1 + 0x0u, c.V0);
        L0:
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.V0 = 0x0u;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Range test on the three words at A0 against the record's position at +0x24, +0x28 and
        /// +0x2C. Returns V0 = 1 only when dx²+dy²+dz² lies in 140626..1209999 (a distance strictly
        /// between 375 and 1100) and |dy| &lt; 200; otherwise returns 0. The differences are kept
        /// at SP+0, +4 and +8 of a 0x10 frame that is popped on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A740(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.A1 = mem.ReadU32(c.V0 + 0xA4u);
            c.V0 = mem.ReadU32(c.A0 + 0x0u);
            c.V1 = mem.ReadU32(c.A1 + 0x24u);
            c.V0 = c.V0 - c.V1;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.SP = c.SP - 0x10;
            mem.WriteU32(c.SP + 0x0u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 0x4u);
            c.V0 = mem.ReadU32(c.A1 + 0x28u);
            c.T0 = c.LO;
            c.A2 = c.V1 - c.V0;
            long e = (long)(int)c.A2 * (long)(int)c.A2;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            mem.WriteU32(c.SP + 0x4u, c.A2);
            c.V1 = mem.ReadU32(c.A0 + 0x8u);
            c.V0 = mem.ReadU32(c.A1 + 0x2Cu);
            c.A3 = c.LO;
            c.V1 = c.V1 - c.V0;
            long n = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            // 0xFFFD0000 | 0xDAAE = 0xFFFDDAAE, which is -140626, so adding it subtracts 140626
            // from the squared distance; A0 becomes 0x10513D = 1069373.
            c.A1 = 0xFFFD0000u;
            c.A1 = c.A1 | 0xDAAEu;
            c.A0 = 0x100000u;
            c.A0 = c.A0 | 0x513Du;
            c.V0 = c.T0 + c.A3;
            c.T2 = c.LO;
            c.V0 = c.V0 + c.T2;
            c.V0 = c.V0 + c.A1;
            // One unsigned compare checks both bounds, because a sum below 140626 wraps to a huge
            // value and fails. Example: a sum of 1000000 gives 859374, which passes; a sum of
            // 100000 wraps and returns 0.
            c.A0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            if (c.A0 != 0u)
            {
                mem.WriteU32(c.SP + 0x8u, c.V1);
            }
            else
            {
                mem.WriteU32(c.SP + 0x8u, c.V1);
                // Takes abs(dy) with a sign mask of 0 or all ones: (dy ^ mask) - mask negates
                // negative values. Example: dy = -150 gives 150, which is under 200, so V0 = 1.
                c.A0 = (uint)((int)c.A2 >> 0x1F);
                c.V1 = c.A2 ^ c.A0;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.V1 < 0xC8 ? 1 : 0);
                if (c.V1 != 0u)
                {
                    c.V0 = 0x1u;
                    goto L0;
                }
                c.V0 = 0x1u;
            }
            // Reached when the distance is out of range or |dy| >= 200; the V0 = 1 set just above
            // is overwritten.
            c.V0 = 0x0u;
        L0:
            c.SP = c.SP + 0x10;
        }

        /// <summary>
        /// Adds a correction to [record+0x80]+0x4C based on the offset from the record's position
        /// to the target vector at [record+0x8C]+8. dx²+dz² goes to func_8009B1AC, and its result
        /// is divided by a factor k from [record+8]+0x28, [record+8]+0x30 and [record+0x80]+0x6C to
        /// give t. The added value is (dy &lt;&lt; 16) / t - 7·t·16384.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A7E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 0x30;
            mem.WriteU32(c.SP + 0x20u, c.S0);
            c.S0 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.S0 + 0xA4u);
            mem.WriteU32(c.SP + 0x28u, c.RA);
            mem.WriteU32(c.SP + 0x24u, c.S1);
            c.V0 = mem.ReadU32(c.A0 + 0x8Cu);
            c.V1 = mem.ReadU32(c.A0 + 0x24u);
            c.V0 = mem.ReadU32(c.V0 + 0x8u);
            // S1 keeps [record+0x80] across the func_8009B1AC call, for the final
            // read-modify-write of its +0x4C.
            c.S1 = mem.ReadU32(c.A0 + 0x80u);
            c.V0 = c.V0 - c.V1;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            // dx, dy and dz are saved at SP+0x10, +0x14 and +0x18; only dy is read back, because V
            // registers are not kept across the call.
            mem.WriteU32(c.SP + 0x10u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 0x8Cu);
            c.V0 = mem.ReadU32(c.V1 + 0xCu);
            c.V1 = mem.ReadU32(c.A0 + 0x28u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 0x14u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x8Cu);
            c.V1 = mem.ReadU32(c.A0 + 0x2Cu);
            c.V0 = mem.ReadU32(c.V0 + 0x10u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            mem.WriteU32(c.SP + 0x18u, c.V0);
            c.V1 = c.LO;
            c.A0 = c.A1 + c.V1;
            c.RA = 0x8001A864u;
            MediEvil_game.func_8009B1AC(c, m);
            c.A1 = mem.ReadU32(c.S0 + 0xA4u);
            c.V1 = mem.ReadU32(c.A1 + 0x8u);
            c.A0 = mem.ReadU16(c.V1 + 0x28u);
            c.V1 = mem.ReadU32(c.V1 + 0x30u);
            // k is the unsigned halfword at [record+8]+0x28 times the word at +0x30,
            // arithmetic-shifted right 16, times [record+0x80]+0x6C, logical-shifted right 16.
            // Example: 0x100 · 0x10000 >> 16 = 0x100; times 0x249F0 gives 0x249F000, and >> 16
            // gives 0x249.
            long n = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.V1 = mem.ReadU32(c.A1 + 0x80u);
            c.A0 = c.LO;
            c.V1 = mem.ReadU32(c.V1 + 0x6Cu);
            c.A0 = (uint)((int)c.A0 >> 0x10);
            long p = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.V1 = c.LO;
            c.A0 = c.V1 >> 0x10;
            // When k is 0 the division is skipped, and LO keeps the low word of the last product,
            // which is below 0x10000. The int.MinValue / -1 case is handled explicitly because C#
            // throws on it.
            if (c.A0 != 0u)
            {
                if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                {
                    c.LO = (uint)0x80000000u;
                    c.HI = 0x0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.A0 = c.LO;
            // A zero quotient becomes 1, so the next division always has a nonzero divisor.
            if (c.A0 == 0u)
            {
                c.A0 = 0x1u;
            }
            c.V1 = mem.ReadU32(c.SP + 0x14u);
            // dy is multiplied by 65536 by the shift, which wraps when |dy| exceeds 32767.
            c.V1 = c.V1 << 0x10;
            if (c.A0 != 0u)
            {
                if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                {
                    c.LO = (uint)0x80000000u;
                    c.HI = 0x0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.A0);
                    c.HI = (uint)((int)c.V1 % (int)c.A0);
                }
            }
            c.V1 = c.LO;
            // (t << 3) - t = 7t; shifting left 15 and arithmetically right 1 gives 7t·16384 with
            // the sign kept. Example: t = 100 and dy = 500 give 32768000 / 100 = 327680, minus
            // 11468800, so -11141120 is added to [record+0x80]+0x4C.
            c.V0 = c.A0 << 0x3;
            c.V0 = c.V0 - c.A0;
            c.V0 = c.V0 << 0xF;
            c.V0 = (uint)((int)c.V0 >> 0x1);
            c.A0 = mem.ReadU32(c.S1 + 0x4Cu);
            c.V1 = c.V1 - c.V0;
            c.A0 = c.A0 + c.V1;
            mem.WriteU32(c.S1 + 0x4Cu, c.A0);
            c.RA = mem.ReadU32(c.SP + 0x28u);
            c.S1 = mem.ReadU32(c.SP + 0x24u);
            c.S0 = mem.ReadU32(c.SP + 0x20u);
            c.SP = c.SP + 0x30;
        }
    }
}

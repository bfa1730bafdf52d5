/*
 * Builds a table of 32-byte entries for the object at scratchpad word 0x1F8000A4, one entry per
 * index up to the halfword count reached through its +0x74 field. func_8004BD58 gets a header from
 * func_800A403C and stores its pointer in that object at +0x94. It sets header word 0 from the
 * mode in A0 and, for modes 5 and 6, builds a scaled three-component vector in its stack frame. It
 * then gets a second block for the entries and fills each one from the item that func_8003B27C
 * returns, from masked func_800A43B8 results, and from a jump-table case picked by the mode.
 * func_8004BF98, func_8004C080 and func_8004C09C start partway through that work. They rely on the
 * registers and the 0x48-byte frame set up by func_8004BD58's prologue, and they finish with the
 * same epilogue, so they may only run while that frame is live.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// A0 is the mode, kept in S1, and A1 is an object pointer, kept in S0. The output is the
        /// header whose pointer is stored at +0x94 of the scratchpad-referenced object: word +0 is
        /// a mode-derived value, +4 a signed halfword or 0x7FFF, and +8 the entry array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004BD58(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Frame layout: SP+0x10/0x14/0x18 hold the vector used by modes 5 and 6 and by the
            // table cases at 0x8004C108 and 0x8004C17C. SP+0x20..0x40 hold S0..S7 and RA, which
            // the three helper entry points restore from the same offsets.
            c.SP -= 0x48U;
            mem.WriteU32(c.SP + 0x24U, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 0x20U, c.S0);
            c.S0 = c.A1;
            // First func_800A403C call, with 0xC and 0. Its result becomes the header S3, whose
            // words +0, +4 and +8 are filled below.
            c.A0 = 0xCU;
            c.A1 = 0x0U;
            mem.WriteU32(c.SP + 0x40U, c.RA);
            mem.WriteU32(c.SP + 0x3CU, c.S7);
            mem.WriteU32(c.SP + 0x38U, c.S6);
            mem.WriteU32(c.SP + 0x34U, c.S5);
            mem.WriteU32(c.SP + 0x30U, c.S4);
            mem.WriteU32(c.SP + 0x2CU, c.S3);
            mem.WriteU32(c.SP + 0x28U, c.S2);
            c.RA = 0x8004BD94U;
            func_800A403C(c, m);
            // The scratchpad word at 0x1F8000A4 is re-read wherever it is needed rather than held
            // in a register. Its +0x74 field leads to the entry count, a halfword at +0x12.
            c.V1 = 0x1F800000U;
            c.V1 = mem.ReadU32(c.V1 + 0xA4U);
            c.S6 = 0x0U;
            c.A0 = mem.ReadU32(c.V1 + 0x74U);
            c.A1 = c.S6;
            mem.WriteU32(c.V1 + 0x94U, c.V0);
            c.A0 = mem.ReadU16(c.A0 + 0x12U);
            c.S3 = c.V0;
            // Second call size is count*32. For example, count 3 gives 0x60 bytes, and entry i
            // lies at [header+8] + i<<5.
            c.A0 <<= 5;
            c.RA = 0x8004BDBCU;
            func_800A403C(c, m);
            // The entry array pointer lives only in header+8; every access in the loop reloads it
            // from there.
            mem.WriteU32(c.S3 + 0x8U, c.V0);
            // Header word 0: mode 0 stores 2; modes 2, 5 and 6 store 0; every other mode stores 1.
            // The V0 constants loaded in the 2, 5 and 6 branches are overwritten before any use.
            if (c.S1 == 0x0U)
            {
                c.V0 = 0x2U;
                mem.WriteU32(c.S3 + 0x0U, c.V0);
            }
            else if (c.S1 == 0x2U)
            {
                c.V0 = 0x6U;
                mem.WriteU32(c.S3 + 0x0U, 0x0U);
            }
            else if (c.S1 == 0x6U)
            {
                // Mode 6 vector: words +0x24, +0x28 and +0x2C of the scratchpad object minus the
                // same words of the A1 object, stored at SP+0x10, 0x14 and 0x18.
                c.V0 = 0x5U;
                c.A1 = 0x1F800000U;
                c.A1 = mem.ReadU32(c.A1 + 0xA4U);
                mem.WriteU32(c.S3 + 0x0U, 0x0U);
                c.V1 = mem.ReadU32(c.S0 + 0x24U);
                c.V0 = mem.ReadU32(c.A1 + 0x24U);
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 0x10U, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 0x28U);
                c.V1 = mem.ReadU32(c.S0 + 0x28U);
                c.A0 = c.SP + 0x10U;
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 0x14U, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 0x2CU);
                c.V1 = mem.ReadU32(c.S0 + 0x2CU);
                c.A1 = c.A0;
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 0x18U, c.V0);
                c.RA = 0x8004BE34U;
                // A0 and A1 both point at SP+0x10, so func_800A4B9C reads and rewrites the vector
                // in place; the scaling below works on its output.
                func_800A4B9C(c, m);
                c.V1 = mem.ReadU32(c.SP + 0x10U);
                // Each component becomes (v*32 - v) >> 11, an arithmetic shift, which is v*31/2048
                // rounded toward minus infinity. For example, 4096 gives 126976 >> 11 = 62, and
                // -4096 gives -62.
                c.V0 = c.V1 << 5;
                c.V0 -= c.V1;
                c.V1 = mem.ReadU32(c.SP + 0x14U);
                c.V0 = (uint)((int)c.V0 >> 11);
                mem.WriteU32(c.SP + 0x10U, c.V0);
                c.V0 = c.V1 << 5;
                c.V0 -= c.V1;
                c.V1 = mem.ReadU32(c.SP + 0x18U);
                c.V0 = (uint)((int)c.V0 >> 11);
                mem.WriteU32(c.SP + 0x14U, c.V0);
                c.V0 = c.V1 << 5;
                c.V0 -= c.V1;
                c.V0 = (uint)((int)c.V0 >> 11);
                mem.WriteU32(c.SP + 0x18U, c.V0);
            }
            else if (c.S1 == 0x5U)
            {
                // Mode 5: S6 = [A1+0x90] + 0x3D8, which table case 0x8004C108 reads again. In
                // every other mode S6 stays 0.
                c.V0 = 0x1U;
                mem.WriteU32(c.S3 + 0x0U, 0x0U);
                c.V0 = mem.ReadU32(c.S0 + 0x90U);
                c.S6 = c.V0 + 0x3D8U;
                // Vector = sign-extended halfwords at +0x3F0/+0x3F2/+0x3F4 minus those at
                // +0x3D8/+0x3DA/+0x3DC of the same block, each widened before subtracting.
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x3F0U);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x3D8U);
                c.V0 = c.V0 + 0x3F0U;
                c.V1 -= c.A0;
                mem.WriteU32(c.SP + 0x10U, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x2U);
                c.A1 = (uint)(short)mem.ReadU16(c.S6 + 0x2U);
                c.A0 = c.SP + 0x10U;
                c.V1 -= c.A1;
                mem.WriteU32(c.SP + 0x14U, c.V1);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4U);
                c.V1 = (uint)(short)mem.ReadU16(c.S6 + 0x4U);
                c.A1 = c.A0;
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 0x18U, c.V0);
                c.RA = 0x8004BED0U;
                // Same in-place call as in mode 6, followed by scaling by 15/4096 as (v*16 - v) >>
                // 12. For example, 4096 gives 61440 >> 12 = 15, and 100 gives 1500 >> 12 = 0.
                func_800A4B9C(c, m);
                c.V1 = mem.ReadU32(c.SP + 0x10U);
                c.V0 = c.V1 << 4;
                c.V0 -= c.V1;
                c.V1 = mem.ReadU32(c.SP + 0x14U);
                c.V0 = (uint)((int)c.V0 >> 12);
                mem.WriteU32(c.SP + 0x10U, c.V0);
                c.V0 = c.V1 << 4;
                c.V0 -= c.V1;
                c.V1 = mem.ReadU32(c.SP + 0x18U);
                c.V0 = (uint)((int)c.V0 >> 12);
                mem.WriteU32(c.SP + 0x14U, c.V0);
                c.V0 = c.V1 << 4;
                c.V0 -= c.V1;
                c.V0 = (uint)((int)c.V0 >> 12);
                mem.WriteU32(c.SP + 0x18U, c.V0);
            }
            else
            {
                // Reached for modes 1, 3, 4 and every value above 6.
                c.V0 = 0x1U;
                mem.WriteU32(c.S3 + 0x0U, c.V0);
            }
            // Header word 1 source: when the +0x80 word of the scratchpad object is nonzero, that
            // pointer plus 0x80 is used. Otherwise the result of func_800361B4 is used, called
            // with A0 = that object and A1 = A2 = 0.
            c.A0 = 0x1F800000U;
            c.A0 = mem.ReadU32(c.A0 + 0xA4U);
            c.V0 = mem.ReadU32(c.A0 + 0x80U);
            if (c.V0 != 0x0U)
            {
                c.V1 = c.V0 + 0x80U;
            }
            else
            {
                c.V1 = c.V0 + 0x80U;
                c.A1 = 0x0U;
                c.A2 = c.A1;
                c.RA = 0x8004BF40U;
                func_800361B4(c, m);
                c.V1 = c.V0;
            }
            // Falls back to 0x7FFF when the chosen pointer is 0 or its first word is 0; otherwise
            // stores the sign-extended halfword at +0x10. For example, 0xFFF0 is stored as
            // 0xFFFFFFF0 (-16).
            if (c.V1 == 0x0U)
            {
                c.V0 = 0x7FFFU;
            }
            else
            {
                c.V0 = 0x7FFFU;
                c.V0 = mem.ReadU32(c.V1 + 0x0U);
                if (c.V0 == 0x0U)
                {
                    c.V0 = 0x7FFFU;
                }
                else
                {
                    c.V0 = 0x7FFFU;
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x10U);
                }
            }
            mem.WriteU32(c.S3 + 0x4U, c.V0);
            c.A0 = 0x1F800000U;
            c.A0 = mem.ReadU32(c.A0 + 0xA4U);
            c.V0 = mem.ReadU32(c.A0 + 0x74U);
            c.V0 = mem.ReadU16(c.V0 + 0x12U);
            // A count of 0 skips the loop entirely, so no entry is written and S4 stays 0.
            if (c.V0 == 0x0U)
            {
                c.S4 = 0x0U;
            }
            else
            {
                c.S4 = 0x0U;
                // S5 = mode-1 and S7 = S5*4 index the word table at 0x800C5900, so modes 1..6 use
                // words 0..5. For mode 0, S5 wraps to 0xFFFFFFFF, the unsigned test against 6
                // fails, and no table word is read.
                c.S5 = c.S1 - 0x1U;
                c.S7 = c.S5 << 2;
                // A1 passes the 16-bit index to func_8003B27C. A0 still holds the scratchpad
                // object pointer, loaded before the loop and reloaded at the bottom of each pass.
                c.A1 = c.S4 & 65535U;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A2 = 0x0U;
                    c.RA = 0x8004BFA0U;
                    // func_8003B27C(object, index, 0) returns an item pointer, kept in S2. The
                    // entry is at [header+8] + index*32; for example, index 2 is at byte 0x40.
                    func_8003B27C(c, m);
                    c.S1 = c.S4 << 5;
                    c.V1 = mem.ReadU32(c.S3 + 0x8U);
                    c.S2 = c.V0;
                    c.V1 = c.S1 + c.V1;
                    // Entry +0x14 gets the item pointer, and +0x18, +0x1A and +0x1C get the low
                    // halfwords of item fields +0x14, +0x18 and +0x1C.
                    mem.WriteU32(c.V1 + 0x14U, c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 0x8U);
                    c.V1 = mem.ReadU16(c.S2 + 0x14U);
                    c.V0 = c.S1 + c.V0;
                    mem.WriteU16(c.V0 + 0x18U, (ushort)c.V1);
                    c.V0 = mem.ReadU32(c.S3 + 0x8U);
                    c.V1 = mem.ReadU16(c.S2 + 0x18U);
                    c.V0 = c.S1 + c.V0;
                    mem.WriteU16(c.V0 + 0x1AU, (ushort)c.V1);
                    c.V0 = mem.ReadU32(c.S3 + 0x8U);
                    c.V1 = mem.ReadU16(c.S2 + 0x1CU);
                    c.V0 = c.S1 + c.V0;
                    mem.WriteU16(c.V0 + 0x1CU, (ushort)c.V1);
                    c.S0 = mem.ReadU32(c.S3 + 0x8U);
                    c.S0 = c.S0 + c.S1;
                    c.RA = 0x8004BFF0U;
                    // Three func_800A43B8 results, each masked to 0..4095, go to entry +8, +0xA
                    // and +0xC. S0 is advanced by 8 so the last two stores use +2 and +4 from
                    // there.
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 4095U;
                    mem.WriteU16(c.S0 + 0x8U, (ushort)c.V0);
                    c.RA = 0x8004BFFCU;
                    func_800A43B8(c, m);
                    c.S0 = c.S0 + 0x8U;
                    c.V0 = c.V0 & 4095U;
                    mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                    c.RA = 0x8004C00CU;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 4095U;
                    mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                    c.S0 = mem.ReadU32(c.S3 + 0x8U);
                    c.S0 = c.S0 + c.S1;
                    c.RA = 0x8004C020U;
                    // Three more results become (r & 63) - 31, range -31..32, stored as bytes at
                    // entry +0x10..+0x12. For example, r & 63 = 0 stores 0xE1 (-31).
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 63U;
                    c.V0 -= 0x1FU;
                    mem.WriteU8(c.S0 + 0x10U, (byte)c.V0);
                    c.RA = 0x8004C030U;
                    func_800A43B8(c, m);
                    c.S0 = c.S0 + 0x10U;
                    c.V0 = c.V0 & 63U;
                    c.V0 -= 0x1FU;
                    mem.WriteU8(c.S0 + 0x1U, (byte)c.V0);
                    c.RA = 0x8004C044U;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 63U;
                    c.V0 -= 0x1FU;
                    mem.WriteU8(c.S0 + 0x2U, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 0x8U);
                    c.S0 = c.V0 + c.S1;
                    // The table is used only when mode-1 < 6 unsigned; otherwise entry +0..+4 are
                    // not written in this pass.
                    c.V0 = (uint)c.S5 < 0x6U ? 1U : 0U;
                    if (c.V0 == 0x0U)
                    {
                        c.V0 = 0x800C0000U;
                    }
                    else
                    {
                        c.V0 = 0x800C0000U;
                        c.V0 += 0x5900U;
                        c.V0 = c.S7 + c.V0;
                        c.V0 = mem.ReadU32(c.V0 + 0x0U);
                        // The table word is matched against known code addresses, and each case
                        // writes halfwords at entry +0, +2 and +4. A word that matches none is
                        // passed to Dispatcher.Call, and the method returns right after without
                        // running the rest of this pass or the restore below.
                        switch (c.V0)
                        {
                            // X and Z = (r & 15) - 7, range -7..8; Y is fixed at 0xFFE9, which is
                            // -23 as a halfword.
                            case 0x8004C080U:
                                c.RA = 0x8004C088U;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 15U;
                                c.V0 -= 0x7U;
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                c.V0 = 0xFFFFFFE9U;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                c.RA = 0x8004C0ECU;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 15U;
                                c.V0 -= 0x7U;
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                                break;
                            // X and Z = (r & 31) - 15, range -15..16; Y is fixed at 0xFFD2, which
                            // is -46.
                            case 0x8004C09CU:
                                c.RA = 0x8004C0A4U;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 31U;
                                c.V0 -= 0xFU;
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                c.V0 = 0xFFFFFFD2U;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                c.RA = 0x8004C0BCU;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 31U;
                                c.V0 -= 0xFU;
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                                break;
                            // Same X and Z range as the 0x8004C080 case, but Y is fixed at 0xFFF5,
                            // which is -11.
                            case 0x8004C0CCU:
                                c.RA = 0x8004C0D4U;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 15U;
                                c.V0 -= 0x7U;
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                c.V0 = 0xFFFFFFF5U;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                c.RA = 0x8004C0ECU;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 15U;
                                c.V0 -= 0x7U;
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                                break;
                            // All three become zero; the word store clears +0 and +2 together.
                            case 0x8004C0FCU:
                                mem.WriteU32(c.S0 + 0x0U, 0x0U);
                                mem.WriteU16(c.S0 + 0x4U, (ushort)0x0U);
                                break;
                            // Compares the word at item+0x18, signed, with the signed halfword at
                            // S6+2. If it is smaller, the entry gets the vector with Y lowered by
                            // 31; otherwise it gets the negated vector. Only the low 16 bits of
                            // each vector word are used, so (10, 40, -5) yields (10, 9, -5) or
                            // (-10, -40, 5).
                            case 0x8004C108U:
                                c.V1 = (uint)(short)mem.ReadU16(c.S6 + 0x2U);
                                c.V0 = mem.ReadU32(c.S2 + 0x18U);
                                c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
                                if (c.V0 != 0x0U)
                                {
                                    c.V0 = mem.ReadU16(c.SP + 0x10U);
                                    mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.SP + 0x14U);
                                    c.V0 -= 0x1FU;
                                    mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.SP + 0x18U);
                                    mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                                }
                                else
                                {
                                    c.V0 = mem.ReadU16(c.SP + 0x10U);
                                    c.V0 = 0x0U - c.V0;
                                    mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.SP + 0x14U);
                                    c.V0 = 0x0U - c.V0;
                                    mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.SP + 0x18U);
                                    c.V0 = 0x0U - c.V0;
                                    mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                                }
                                break;
                            // Vector plus offsets: X and Z get (r & 31) - 15 added, range -15..16;
                            // Y gets (r & 15) - 46 added, range -46..-31. For example, Y 100 with
                            // r & 15 = 0 gives 54.
                            case 0x8004C17CU:
                                c.RA = 0x8004C184U;
                                func_800A43B8(c, m);
                                c.V1 = mem.ReadU16(c.SP + 0x10U);
                                c.V0 = c.V0 & 31U;
                                c.V1 -= 0xFU;
                                c.V1 += c.V0;
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V1);
                                c.RA = 0x8004C19CU;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 15U;
                                c.V1 = mem.ReadU16(c.SP + 0x14U);
                                c.V0 -= 0x2EU;
                                c.V1 += c.V0;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V1);
                                c.RA = 0x8004C1B4U;
                                func_800A43B8(c, m);
                                c.V1 = mem.ReadU16(c.SP + 0x18U);
                                c.V0 = c.V0 & 31U;
                                c.V1 -= 0xFU;
                                c.V1 += c.V0;
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V1);
                                break;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                    // The count is re-read on each pass and compared signed with the incremented
                    // S4, so the loop ends once S4 reaches whatever the count is at that moment.
                    c.A0 = 0x1F800000U;
                    c.A0 = mem.ReadU32(c.A0 + 0xA4U);
                    c.V0 = mem.ReadU32(c.A0 + 0x74U);
                    c.V0 = mem.ReadU16(c.V0 + 0x12U);
                    c.S4 += 0x1U;
                    c.V0 = (int)c.S4 < (int)c.V0 ? 1U : 0U;
                    if (c.V0 == 0x0U)
                    {
                        break;
                    }
                    c.A1 = c.S4 & 65535U;
                }
                c.A1 = c.S4 & 65535U;
            }
            // Restores RA and S0..S7 from the prologue's offsets and pops the 0x48-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x40U);
            c.S7 = mem.ReadU32(c.SP + 0x3CU);
            c.S6 = mem.ReadU32(c.SP + 0x38U);
            c.S5 = mem.ReadU32(c.SP + 0x34U);
            c.S4 = mem.ReadU32(c.SP + 0x30U);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            c.SP += 0x48U;
        }
        
        /// <summary>
        /// Runs the same loop pass as func_8004BD58 without a prologue of its own. It needs S3 =
        /// header, S4 = index, A0 = scratchpad object, A1 = S4 &amp; 0xFFFF, S5/S7 = table index,
        /// S6, and the vector at SP+0x10 already in place. After the last pass it unwinds the
        /// 0x48-byte frame that func_8004BD58 opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004BF98(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A2 = 0x0U;
                c.RA = 0x8004BFA0U;
                // Same call as in func_8004BD58's loop; S2 receives the item pointer that case
                // 0x8004C108 reads later in the pass.
                func_8003B27C(c, m);
                c.S1 = c.S4 << 5;
                c.V1 = mem.ReadU32(c.S3 + 0x8U);
                c.S2 = c.V0;
                c.V1 = c.S1 + c.V1;
                mem.WriteU32(c.V1 + 0x14U, c.V0);
                c.V0 = mem.ReadU32(c.S3 + 0x8U);
                c.V1 = mem.ReadU16(c.S2 + 0x14U);
                c.V0 = c.S1 + c.V0;
                mem.WriteU16(c.V0 + 0x18U, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.S3 + 0x8U);
                c.V1 = mem.ReadU16(c.S2 + 0x18U);
                c.V0 = c.S1 + c.V0;
                mem.WriteU16(c.V0 + 0x1AU, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.S3 + 0x8U);
                c.V1 = mem.ReadU16(c.S2 + 0x1CU);
                c.V0 = c.S1 + c.V0;
                mem.WriteU16(c.V0 + 0x1CU, (ushort)c.V1);
                c.S0 = mem.ReadU32(c.S3 + 0x8U);
                c.S0 = c.S0 + c.S1;
                c.RA = 0x8004BFF0U;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 4095U;
                mem.WriteU16(c.S0 + 0x8U, (ushort)c.V0);
                c.RA = 0x8004BFFCU;
                func_800A43B8(c, m);
                c.S0 = c.S0 + 0x8U;
                c.V0 = c.V0 & 4095U;
                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                c.RA = 0x8004C00CU;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 4095U;
                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                c.S0 = mem.ReadU32(c.S3 + 0x8U);
                c.S0 = c.S0 + c.S1;
                c.RA = 0x8004C020U;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 63U;
                c.V0 -= 0x1FU;
                mem.WriteU8(c.S0 + 0x10U, (byte)c.V0);
                c.RA = 0x8004C030U;
                func_800A43B8(c, m);
                c.S0 = c.S0 + 0x10U;
                c.V0 = c.V0 & 63U;
                c.V0 -= 0x1FU;
                mem.WriteU8(c.S0 + 0x1U, (byte)c.V0);
                c.RA = 0x8004C044U;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 63U;
                c.V0 -= 0x1FU;
                mem.WriteU8(c.S0 + 0x2U, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S3 + 0x8U);
                c.S0 = c.V0 + c.S1;
                // S5 must still be mode-1 from func_8004BD58, so mode 0 skips the table here too.
                c.V0 = (uint)c.S5 < 0x6U ? 1U : 0U;
                if (c.V0 == 0x0U)
                {
                    c.V0 = 0x800C0000U;
                }
                else
                {
                    c.V0 = 0x800C0000U;
                    c.V0 += 0x5900U;
                    c.V0 = c.S7 + c.V0;
                    // Cases match those of func_8004BD58's loop; an unmatched word again goes to
                    // Dispatcher.Call and this method returns.
                    c.V0 = mem.ReadU32(c.V0 + 0x0U);
                    switch (c.V0)
                    {
                        case 0x8004C080U:
                            c.RA = 0x8004C088U;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 15U;
                            c.V0 -= 0x7U;
                            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                            c.V0 = 0xFFFFFFE9U;
                            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                            c.RA = 0x8004C0ECU;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 15U;
                            c.V0 -= 0x7U;
                            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                            break;
                        case 0x8004C09CU:
                            c.RA = 0x8004C0A4U;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 31U;
                            c.V0 -= 0xFU;
                            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                            c.V0 = 0xFFFFFFD2U;
                            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                            c.RA = 0x8004C0BCU;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 31U;
                            c.V0 -= 0xFU;
                            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                            break;
                        case 0x8004C0CCU:
                            c.RA = 0x8004C0D4U;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 15U;
                            c.V0 -= 0x7U;
                            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                            c.V0 = 0xFFFFFFF5U;
                            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                            c.RA = 0x8004C0ECU;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 15U;
                            c.V0 -= 0x7U;
                            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                            break;
                        case 0x8004C0FCU:
                            mem.WriteU32(c.S0 + 0x0U, 0x0U);
                            mem.WriteU16(c.S0 + 0x4U, (ushort)0x0U);
                            break;
                        case 0x8004C108U:
                            c.V1 = (uint)(short)mem.ReadU16(c.S6 + 0x2U);
                            c.V0 = mem.ReadU32(c.S2 + 0x18U);
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
                            if (c.V0 != 0x0U)
                            {
                                c.V0 = mem.ReadU16(c.SP + 0x10U);
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 0x14U);
                                c.V0 -= 0x1FU;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 0x18U);
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                            }
                            else
                            {
                                c.V0 = mem.ReadU16(c.SP + 0x10U);
                                c.V0 = 0x0U - c.V0;
                                mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 0x14U);
                                c.V0 = 0x0U - c.V0;
                                mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 0x18U);
                                c.V0 = 0x0U - c.V0;
                                mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
                            }
                            break;
                        case 0x8004C17CU:
                            c.RA = 0x8004C184U;
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU16(c.SP + 0x10U);
                            c.V0 = c.V0 & 31U;
                            c.V1 -= 0xFU;
                            c.V1 += c.V0;
                            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V1);
                            c.RA = 0x8004C19CU;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 15U;
                            c.V1 = mem.ReadU16(c.SP + 0x14U);
                            c.V0 -= 0x2EU;
                            c.V1 += c.V0;
                            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V1);
                            c.RA = 0x8004C1B4U;
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU16(c.SP + 0x18U);
                            c.V0 = c.V0 & 31U;
                            c.V1 -= 0xFU;
                            c.V1 += c.V0;
                            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V1);
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                c.A0 = 0x1F800000U;
                c.A0 = mem.ReadU32(c.A0 + 0xA4U);
                c.V0 = mem.ReadU32(c.A0 + 0x74U);
                c.V0 = mem.ReadU16(c.V0 + 0x12U);
                // Same termination rule as func_8004BD58: count re-read, signed compare, then the
                // epilogue below.
                c.S4 += 0x1U;
                c.V0 = (int)c.S4 < (int)c.V0 ? 1U : 0U;
                if (c.V0 == 0x0U)
                {
                    break;
                }
                c.A1 = c.S4 & 65535U;
            }
            c.A1 = c.S4 & 65535U;
            c.RA = mem.ReadU32(c.SP + 0x40U);
            c.S7 = mem.ReadU32(c.SP + 0x3CU);
            c.S6 = mem.ReadU32(c.SP + 0x38U);
            c.S5 = mem.ReadU32(c.SP + 0x34U);
            c.S4 = mem.ReadU32(c.SP + 0x30U);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            c.SP += 0x48U;
        }
        
        /// <summary>
        /// Performs table case 0x8004C080 for the entry at S0 (X and Z in -7..8, Y -23), then
        /// advances S4. While S4 is below the count, it continues through func_8004BF98, which also
        /// does the final unwinding; otherwise it unwinds the frame itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004C080(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.RA = 0x8004C088U;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15U;
            c.V0 -= 0x7U;
            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
            c.V0 = 0xFFFFFFE9U;
            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
            c.RA = 0x8004C0ECU;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15U;
            c.V0 -= 0x7U;
            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
            c.A0 = 0x1F800000U;
            // A0 is reloaded with the scratchpad object pointer because func_8004BF98 passes A0 on
            // to func_8003B27C unchanged.
            c.A0 = mem.ReadU32(c.A0 + 0xA4U);
            c.V0 = mem.ReadU32(c.A0 + 0x74U);
            c.V0 = mem.ReadU16(c.V0 + 0x12U);
            c.S4 += 0x1U;
            c.V0 = (int)c.S4 < (int)c.V0 ? 1U : 0U;
            // For example, count 4 and S4 now 2: the test holds, A1 becomes 2, and func_8004BF98
            // processes entries 2 and 3 before restoring the frame.
            if (c.V0 != 0x0U)
            {
                c.A1 = c.S4 & 65535U;
                func_8004BF98(c, m);
                return;
            }
            // Last entry done: restores the registers saved by func_8004BD58's prologue and pops
            // its 0x48-byte frame.
            c.A1 = c.S4 & 65535U;
            c.RA = mem.ReadU32(c.SP + 0x40U);
            c.S7 = mem.ReadU32(c.SP + 0x3CU);
            c.S6 = mem.ReadU32(c.SP + 0x38U);
            c.S5 = mem.ReadU32(c.SP + 0x34U);
            c.S4 = mem.ReadU32(c.SP + 0x30U);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            c.SP += 0x48U;
        }
        
        /// <summary>
        /// Performs table case 0x8004C09C for the entry at S0 (X and Z in -15..16, Y -46), then
        /// takes the same loop step as func_8004C080: it continues through func_8004BF98 or unwinds
        /// the frame here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004C09C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.RA = 0x8004C0A4U;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 31U;
            c.V0 -= 0xFU;
            mem.WriteU16(c.S0 + 0x0U, (ushort)c.V0);
            c.V0 = 0xFFFFFFD2U;
            mem.WriteU16(c.S0 + 0x2U, (ushort)c.V0);
            c.RA = 0x8004C0BCU;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 31U;
            c.V0 -= 0xFU;
            mem.WriteU16(c.S0 + 0x4U, (ushort)c.V0);
            // Reloads the scratchpad object so both the count read and the later func_8003B27C
            // calls see it in A0.
            c.A0 = 0x1F800000U;
            c.A0 = mem.ReadU32(c.A0 + 0xA4U);
            c.V0 = mem.ReadU32(c.A0 + 0x74U);
            c.V0 = mem.ReadU16(c.V0 + 0x12U);
            c.S4 += 0x1U;
            c.V0 = (int)c.S4 < (int)c.V0 ? 1U : 0U;
            if (c.V0 != 0x0U)
            {
                c.A1 = c.S4 & 65535U;
                func_8004BF98(c, m);
                return;
            }
            // Count reached: restores RA and S0..S7 from SP+0x20..0x40 and releases the frame
            // opened by func_8004BD58.
            c.A1 = c.S4 & 65535U;
            c.RA = mem.ReadU32(c.SP + 0x40U);
            c.S7 = mem.ReadU32(c.SP + 0x3CU);
            c.S6 = mem.ReadU32(c.SP + 0x38U);
            c.S5 = mem.ReadU32(c.SP + 0x34U);
            c.S4 = mem.ReadU32(c.SP + 0x30U);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            c.SP += 0x48U;
        }
    }
}

/*
 * Drives an object record found at offset 144 of the object that 0x1F800000+164 points to, with
 * arguments and results passed in CpuContext registers. func_8001140C stores a 16.16 start
 * position at +52..+60, per-step deltas at +36..+44 and a step count at +32. func_800116E0_gy1
 * adds the deltas on each call, offsets the second value from a 64-entry table, and calls
 * func_80046D74 with 7 when the count runs out. func_80011298_gy1, func_80011590_gy1,
 * func_80011750_gy1 and func_800117F4_gy1 repeat the later steps of the method above each one and
 * need the registers and stack frame that method set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy1
    {
        /// <summary>
        /// Original MIPS label: func_80011260
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011260_gy1(CpuContext c, IMemory m)
        {
            // Expects the caller to have reserved a 40-byte frame holding saved RA, S2, S1 and S0
            // at SP+36 down to SP+24, which the epilogue restores and releases. It also expects
            // the record pointer in S0, a source structure in S2, and a base in S1 whose word at
            // 164 is the object pointer used throughout. A0 is the only argument register read on
            // entry.
            PSMemory a = (PSMemory)m;

            // func_80046D74 receives A0 as both its first and its second argument.
            c.A1 = c.A0;
            // Before each call, RA is loaded with the address that follows the call site, so the
            // callee receives the same register state it would get from a real call.
            c.RA = 2147553896u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147553904u;
            MediEvil_game.func_8004BABC(c, m);
            c.A3 = 0u;
            // V0 starts as 0x800F0000, so the two loads below read the global word at
            // 0x800F0000-9412 and then the word 1328 bytes into the structure it points to.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 - 9412u);
            // Arguments for func_8003B088 are A0 = object+36, A1 = that structure's pointer plus
            // 36, A2 = the pointer at object+128 plus 64, and A3 = 0.
            c.A0 = c.V1 + 36u;
            c.A1 = a.ReadU32(c.V0 + 1328u);
            c.A2 = a.ReadU32(c.V1 + 128u);
            c.A1 = c.A1 + 36u;
            c.A2 = c.A2 + 64u;
            c.RA = 2147553944u;
            MediEvil_game.func_8003B088(c, m);
            // The object pointer is reloaded from S1+164 because the call may have overwritten the
            // argument and result registers.
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.A0);
            // Sets bit 17 (0x20000) in the first word of the structure at object+128 and leaves
            // the other bits unchanged.
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            // Packs the halfwords at object offsets 36, 40 and 44 into three 16-bit slots at
            // SP+16, SP+18 and SP+20, then passes SP+16 as A0 with A1 = 0 to func_800342B0.
            c.V0 = a.ReadU16(c.A1 + 36u);
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A1 + 40u);
            c.A0 = c.SP + 16u;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A1 + 44u);
            c.A1 = 0u;
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147554016u;
            MediEvil_game.func_800342B0(c, m);
            // The 16-bit result minus one indexes a table of word pointers at 0x800F0000-7352. For
            // example, a result of 3 gives index 2 and byte offset 8, so the pointer at base+8 is
            // loaded and its signed halfword at +16 is stored at record+16.
            c.V0 = c.V0 & 65535u;
            c.T0 = a.ReadU32(c.S1 + 164u);
            c.V0 = c.V0 - 1u;
            c.V1 = a.ReadU32(c.T0 + 36u);
            c.V0 = c.V0 << 2;
            // record+12 gets a copy of the word at object+36, and record+20 (below) a copy of the
            // word at object+44.
            a.WriteU32(c.S0 + 12u, c.V1);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 7352u;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 16u);
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.T0 + 44u);
            c.A1 = a.ReadU32(c.S0 + 16u);
            // A3 = 1 serves both as the shift count below and as the fourth argument to
            // func_800485EC.
            c.A3 = 1u;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.A0 = a.ReadU32(c.T0 + 36u);
            // object+40 becomes record+16 plus twice the signed halfword at S2+88; for example,
            // 100 and 20 give 140. The same value goes to func_800485EC as A1, between the words
            // at object+36 and object+44.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 88u);
            c.A2 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << ((int)c.A3 & 31);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.T0 + 40u, c.A1);
            c.RA = 2147554116u;
            MediEvil_game.func_800485EC(c, m);
            // func_800A48D0 gets the fixed addresses 0x80010000+17860 and 0x800F0000+14756, plus
            // 128 and 0. Its V0 result is stored at record+4 and also passed as A0 to
            // func_8009F530, together with the global word at 0x800F0000-9292 and 0.
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 17860u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 14756u;
            c.A2 = 128u;
            c.A3 = 0u;
            c.RA = 2147554144u;
            MediEvil_game.func_800A48D0(c, m);
            c.A0 = c.V0;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9292u);
            c.A2 = 0u;
            a.WriteU32(c.S0 + 4u, c.A0);
            c.RA = 2147554168u;
            MediEvil_game.func_8009F530(c, m);
            c.V0 = 2148466688u;
            // The global word at 0x800F0000-4564 selects the halfword at record+2. A value of 1
            // stores 1, a value of 2 stores 199, and any other value leaves record+2 unchanged. V0
            // ends as 2 or 199 from the comparisons.
            c.V1 = a.ReadU32(c.V0 - 4564u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                a.WriteU16(c.S0 + 2u, (ushort)c.V1);
            }
            else
            {
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 199u;
                    a.WriteU16(c.S0 + 2u, (ushort)c.V0);
                }
                else
                {
                    c.V0 = 199u;
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Original MIPS label: func_80011298
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011298_gy1(CpuContext c, IMemory m)
        {
            // Performs the same steps as func_80011260_gy1 from the bit-17 update onward, without
            // the func_80046D74, func_8004BABC and func_8003B088 calls. It needs S0, S1, S2 and
            // the 40-byte frame set up as that method expects, and it loads the same RA values
            // before each call.
            PSMemory a = (PSMemory)m;

            c.A1 = a.ReadU32(c.S1 + 164u);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            c.V0 = a.ReadU16(c.A1 + 36u);
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A1 + 40u);
            c.A0 = c.SP + 16u;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A1 + 44u);
            c.A1 = 0u;
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147554016u;
            MediEvil_game.func_800342B0(c, m);
            c.V0 = c.V0 & 65535u;
            c.T0 = a.ReadU32(c.S1 + 164u);
            c.V0 = c.V0 - 1u;
            c.V1 = a.ReadU32(c.T0 + 36u);
            c.V0 = c.V0 << 2;
            a.WriteU32(c.S0 + 12u, c.V1);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 7352u;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 16u);
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.T0 + 44u);
            c.A1 = a.ReadU32(c.S0 + 16u);
            c.A3 = 1u;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.A0 = a.ReadU32(c.T0 + 36u);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 88u);
            c.A2 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << ((int)c.A3 & 31);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.T0 + 40u, c.A1);
            c.RA = 2147554116u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 17860u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 14756u;
            c.A2 = 128u;
            c.A3 = 0u;
            c.RA = 2147554144u;
            MediEvil_game.func_800A48D0(c, m);
            c.A0 = c.V0;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9292u);
            c.A2 = 0u;
            a.WriteU32(c.S0 + 4u, c.A0);
            c.RA = 2147554168u;
            MediEvil_game.func_8009F530(c, m);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 4564u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                a.WriteU16(c.S0 + 2u, (ushort)c.V1);
            }
            else
            {
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 199u;
                    a.WriteU16(c.S0 + 2u, (ushort)c.V0);
                }
                else
                {
                    c.V0 = 199u;
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Original MIPS label: func_8001140C
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001140C(CpuContext c, IMemory m)
        {
            // Prepares the move for the record at [object+144], kept in S1, where the object is
            // the word at 0x1F800000+164. S2 holds the pointer at record+76 and S0 the pointer
            // stored at 0x800F0000-5768. The path taken depends on the byte at offset 6 of the
            // structure at object+12 and on the signed byte at object+92.
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = 528482304u;
            c.A0 = a.ReadU32(c.S3 + 164u);
            c.V1 = 2148466688u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V1 - 5768u);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.S1 = a.ReadU32(c.A0 + 144u);
            c.V1 = a.ReadU8(c.V0 + 6u);
            c.S2 = a.ReadU32(c.S1 + 76u);
            // When that byte is 0, the halfword at object+98 is cleared, and func_80048548 is
            // called with 225 and 1 only when object+92 holds 1.
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
                c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
                if (c.V1 != c.V0)
                {
                    a.WriteU16(c.A0 + 98u, (ushort)0);
                }
                else
                {
                    a.WriteU16(c.A0 + 98u, (ushort)0);
                    c.A0 = 225u;
                    c.A1 = c.V0;
                    c.RA = 2147554424u;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            else
            {
                // When the byte is 1 and object+92 equals 7, the full setup runs; any other
                // object+92 value only calls func_800482FC(1). Byte values above 1 do nothing.
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
                    if (c.V1 == c.V0)
                    {
                        // func_800485EC receives the three signed halfwords at offsets 20, 22 and
                        // 24 of the structure at record+68, with A3 = 1. func_800482FC(0) is
                        // called next.
                        c.V0 = a.ReadU32(c.S1 + 68u);
                        c.A0 = (uint)(short)a.ReadU16(c.V0 + 20u);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 22u);
                        c.A2 = (uint)(short)a.ReadU16(c.V0 + 24u);
                        c.A3 = 1u;
                        c.RA = 2147554476u;
                        MediEvil_game.func_800485EC(c, m);
                        c.A0 = 0u;
                        c.RA = 2147554484u;
                        MediEvil_game.func_800482FC(c, m);
                        // The halfword at S2+4 indexes a table of 4-byte entries at
                        // 0x80010000+17924. The first halfword of entry n, at base+4n, is written
                        // to the halfword S0 points at, which func_8001164C reads through the same
                        // global pointer.
                        c.V1 = 2147549184u;
                        c.V0 = a.ReadU16(c.S2 + 4u);
                        c.V1 = c.V1 + 17924u;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU16(c.V0);
                        c.V1 = a.ReadU32(c.S3 + 164u);
                        a.WriteU16(c.S0, (ushort)c.V0);
                        // The object's words at 36, 40 and 44 are shifted left 16 into record+52,
                        // +56 and +60, so the integer value sits in the upper halfword.
                        // func_800116E0_gy1 reads it back through the halfwords at 54 and 58 and
                        // an arithmetic shift right by 16.
                        c.V0 = a.ReadU32(c.V1 + 36u);
                        c.V0 = c.V0 << 16;
                        a.WriteU32(c.S1 + 52u, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 << 16;
                        a.WriteU32(c.S1 + 56u, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 44u);
                        c.V1 = a.ReadU32(c.S1 + 68u);
                        c.V0 = c.V0 << 16;
                        a.WriteU32(c.S1 + 60u, c.V0);
                        // For each component, the signed halfword at offset 20, 22 or 24 of
                        // [record+68] is subtracted from the one in [record+72]. The difference is
                        // stored at record+36, +40 or +44, and its square is taken from LO. For
                        // differences 30, 40 and 0, the squares sum to 2500, which goes to
                        // func_8009B1AC as A0.
                        c.V0 = a.ReadU32(c.S1 + 72u);
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 20u);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
                        c.V0 = c.V0 - c.V1;
                        long mult_result1 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_result1;
                        c.HI = (uint)(mult_result1 >> 32);
                        a.WriteU32(c.S1 + 36u, c.V0);
                        c.V0 = a.ReadU32(c.S1 + 72u);
                        c.V1 = a.ReadU32(c.S1 + 68u);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 22u);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long mult_result2 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_result2;
                        c.HI = (uint)(mult_result2 >> 32);
                        c.V1 = a.ReadU32(c.S1 + 68u);
                        a.WriteU32(c.S1 + 40u, c.V0);
                        c.V0 = a.ReadU32(c.S1 + 72u);
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 24u);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
                        c.A0 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long mult_result3 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_result3;
                        c.HI = (uint)(mult_result3 >> 32);
                        a.WriteU32(c.S1 + 44u, c.V0);
                        c.A0 = c.A1 + c.A0;
                        c.V1 = c.LO;
                        c.A0 = c.A0 + c.V1;
                        c.RA = 2147554680u;
                        MediEvil_game.func_8009B1AC(c, m);
                        // S0 is reused as the base of a word table at 0x80010000+17904 and keeps
                        // that value for the scaling below. The entry selected by the halfword at
                        // S2+4 is the divisor.
                        c.S0 = 2147549184u;
                        c.V1 = a.ReadU16(c.S2 + 4u);
                        c.S0 = c.S0 + 17904u;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.S0;
                        c.V1 = a.ReadU32(c.V1);
                        // A zero divisor skips the division, so LO keeps its earlier value.
                        // 0x80000000 divided by -1 is handled separately, giving 0x80000000 with
                        // remainder 0 and avoiding the OverflowException C# would raise. For
                        // example, a result of 50 with a table word of 5 stores 10 as the step
                        // count at record+32.
                        if (c.V1 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0x00000000u; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                        }
                        c.V0 = c.LO;
                        // func_8005BF5C gets record+36 as both A0 and A1, so it works in place on
                        // the three-word difference vector.
                        c.A0 = c.S1 + 36u;
                        c.A1 = c.A0;
                        a.WriteU16(c.S1 + 32u, (ushort)c.V0);
                        c.RA = 2147554732u;
                        MediEvil_game.func_8005BF5C(c, m);
                        // Each difference component is then multiplied by the table word shifted
                        // left 4, keeping the low 32 bits. With a table word of 5 the factor is
                        // 80, so a component of 3 left by func_8005BF5C becomes 240. These
                        // products are the per-call deltas that func_800116E0_gy1 adds to
                        // record+52..+60.
                        c.V0 = a.ReadU16(c.S2 + 4u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = a.ReadU32(c.S1 + 36u);
                        c.V0 = c.V0 << 4;
                        long mult_result4 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)mult_result4;
                        c.HI = (uint)(mult_result4 >> 32);
                        c.V1 = c.LO;
                        a.WriteU32(c.S1 + 36u, c.V1);
                        c.V0 = a.ReadU16(c.S2 + 4u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = a.ReadU32(c.S1 + 40u);
                        c.V0 = c.V0 << 4;
                        long mult_result5 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)mult_result5;
                        c.HI = (uint)(mult_result5 >> 32);
                        c.V1 = c.LO;
                        a.WriteU32(c.S1 + 40u, c.V1);
                        c.V0 = a.ReadU16(c.S2 + 4u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = a.ReadU32(c.S1 + 44u);
                        c.V0 = c.V0 << 4;
                        long mult_result6 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)mult_result6;
                        c.HI = (uint)(mult_result6 >> 32);
                        c.V1 = c.LO;
                        a.WriteU32(c.S1 + 44u, c.V1);
                    }
                    else
                    {
                        c.A0 = 1u;
                        c.RA = 2147554864u;
                        MediEvil_game.func_800482FC(c, m);
                    }
                }
                else
                {
                    c.V0 = 7u;
                }
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Original MIPS label: func_80011590
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_gy1(CpuContext c, IMemory m)
        {
            // Repeats func_8001140C from the division onward. On entry, V0 must hold the dividend,
            // V1 the divisor, S1 the record, S2 the pointer from record+76 and S0 the
            // 0x80010000+17904 table base. The stack must hold the 40-byte frame with saved
            // registers at SP+16 to SP+32, which this method restores and releases.
            PSMemory a = (PSMemory)m;

            if (c.V1 != 0u)
            {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0x00000000u; }
                else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
            }
            c.V0 = c.LO;
            c.A0 = c.S1 + 36u;
            c.A1 = c.A0;
            a.WriteU16(c.S1 + 32u, (ushort)c.V0);
            c.RA = 2147554732u;
            MediEvil_game.func_8005BF5C(c, m);
            c.V0 = a.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S1 + 36u);
            c.V0 = c.V0 << 4;
            long mult_result1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mult_result1;
            c.HI = (uint)(mult_result1 >> 32);
            c.V1 = c.LO;
            a.WriteU32(c.S1 + 36u, c.V1);
            c.V0 = a.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S1 + 40u);
            c.V0 = c.V0 << 4;
            long mult_result2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mult_result2;
            c.HI = (uint)(mult_result2 >> 32);
            c.V1 = c.LO;
            a.WriteU32(c.S1 + 40u, c.V1);
            c.V0 = a.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = c.V0 << 4;
            long mult_result3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mult_result3;
            c.HI = (uint)(mult_result3 >> 32);
            c.V1 = c.LO;
            a.WriteU32(c.S1 + 44u, c.V1);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Original MIPS label: func_8001164C
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001164C(CpuContext c, IMemory m)
        {
            // Works on the two halfwords behind the pointer stored at 0x800F0000-5768, the first
            // of which func_8001140C wrote. It does so only when the first halfword is negative,
            // and it returns 0 in V0.
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = a.ReadU32(c.V1 - 5768u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.V1 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = a.ReadU32(c.V0 + 76u);
            if ((int)c.V1 < 0)
            {
                // The signed halfword at offset 2 is compared with the unsigned halfword at offset
                // 4 of [record+76]. A negative value at offset 2 can never match, because the
                // other side is at most 65535.
                c.A1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                c.V0 = a.ReadU16(c.V0 + 4u);
                if (c.A1 != c.V0)
                {
                    c.V1 = 2147549184u;
                }
                else
                {
                    // On a match, the first halfword of entry n in the 0x80010000+17924 table is
                    // loaded using the old index, and the index is then incremented.
                    c.V1 = 2147549184u;
                    c.V1 = c.V1 + 17924u;
                    c.V0 = c.A1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU16(c.V0);
                    c.V0 = a.ReadU16(c.A0 + 2u);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.A0 + 2u, (ushort)c.V0);
                    // The incremented index is sign-extended from 16 bits and compared with 5. For
                    // an old index of 4 the new value 5 fails the test, so after the table value
                    // is stored the index is reset to 0; lower values keep the increment.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        a.WriteU16(c.A0, (ushort)c.V1);
                    }
                    else
                    {
                        a.WriteU16(c.A0, (ushort)c.V1);
                        a.WriteU16(c.A0 + 2u, (ushort)0);
                    }
                    // Both branches then call func_80046D74 with 8 and 1.
                    c.A0 = 8u;
                    c.A1 = 1u;
                    c.RA = 2147555024u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Original MIPS label: func_800116E0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116E0_gy1(CpuContext c, IMemory m)
        {
            // Advances the record at [object+144] by one step and calls func_80046D74 when its
            // step count runs out, returning 0 in V0. It reads the 16.16 position at +52..+60, the
            // deltas at +36..+44 and the count at +32 that func_8001140C fills.
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 24u;
            c.V0 = 528482304u;
            // A0 is the base 0x800E0000-11048 of a 64-entry word table, and V1 is the global word
            // at 0x800F0000-4580, which func_800117AC also tests.
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 11048u;
            c.V1 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V1 - 4580u);
            c.A3 = 0u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            // The index is (2 × the signed halfword at object+98 + that global word) & 63, scaled
            // by 4; for 3 and 10 it is 16, the word at base+64. The & 63 keeps negative or large
            // sums inside the 64 entries.
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
            c.S0 = a.ReadU32(c.A1 + 144u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.S0 + 52u);
            c.A0 = a.ReadU32(c.S0 + 36u);
            c.A1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU32(c.S0 + 56u);
            c.A2 = a.ReadU32(c.S0 + 60u);
            // Each 16.16 value at record+52, +56 and +60 has its delta from +36, +40 or +44 added.
            // The integer parts passed to func_800485EC are read after the update, from the
            // halfwords at +54 and +58 and from +60 shifted right 16.
            c.V1 = c.V1 + c.A0;
            a.WriteU32(c.S0 + 52u, c.V1);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 54u);
            c.V1 = a.ReadU32(c.S0 + 40u);
            // The table word shifted right 11 (arithmetic) is stored as a byte at record+34 and
            // added to the second value passed on; a word of 4096 gives 2.
            c.A1 = (uint)((int)c.A1 >> 11);
            a.WriteU8(c.S0 + 34u, (byte)c.A1);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 58u);
            c.A2 = c.A2 + c.V0;
            c.A1 = c.V1 + c.A1;
            a.WriteU32(c.S0 + 60u, c.A2);
            c.A2 = (uint)((int)c.A2 >> 16);
            c.RA = 2147555188u;
            MediEvil_game.func_800485EC(c, m);
            // The step count at record+32 is decremented and tested as a signed 16-bit value.
            // Going from 1 to 0, or from 0 to -1, fails the > 0 test and calls func_80046D74 with
            // 7 and 1; a positive remainder does nothing more.
            c.V0 = a.ReadU16(c.S0 + 32u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0)
            {
                c.A0 = 7u;
            }
            else
            {
                c.A0 = 7u;
                c.A1 = 1u;
                c.RA = 2147555224u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Original MIPS label: func_80011750
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_gy1(CpuContext c, IMemory m)
        {
            // Repeats func_800116E0_gy1 from the update of record+56 onward. On entry, S0 must
            // hold the record, V0 and V1 the words from record+56 and record+40, A2 the word at
            // record+60, A1 the shifted table value and A0 the halfword from record+54. A3 is
            // passed to func_800485EC unchanged, and the 24-byte frame must hold RA at SP+20 and
            // S0 at SP+16.
            PSMemory a = (PSMemory)m;

            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 58u);
            c.A2 = c.A2 + c.V0;
            c.A1 = c.V1 + c.A1;
            a.WriteU32(c.S0 + 60u, c.A2);
            c.A2 = (uint)((int)c.A2 >> 16);
            c.RA = 2147555188u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU16(c.S0 + 32u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0)
            {
                c.A0 = 7u;
            }
            else
            {
                c.A0 = 7u;
                c.A1 = 1u;
                c.RA = 2147555224u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Original MIPS label: func_800117AC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117AC(CpuContext c, IMemory m)
        {
            // Writes 6 to the first byte of the record at [object+144] when the signed halfword at
            // object+98 is below -15, and always calls func_80011E0C. It calls func_80023058 only
            // when the global word at 0x800F0000-4580 is a multiple of four, and returns 0 in V0.
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            c.S0 = a.ReadU32(c.V1 + 144u);
            // Only values of -16 and below take this branch, which sets the record's first byte to
            // 6 and calls func_80046D74 with 2 and 1; -15 itself does not qualify.
            c.V0 = (uint)((int)c.V0 < -15 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 6u;
            }
            else
            {
                c.V0 = 6u;
                a.WriteU8(c.S0, (byte)c.V0);
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 2147555304u;
                MediEvil_game.func_80046D74(c, m);
            }
            // A3 is the word reached by following object+116, then +8, then +20, then
            // dereferencing, plus 16. A0 is the word at record+4, A1 the address record+12 (kept
            // in S1 for the later call), and A2 is 4294967226, which is -70 as a signed 32-bit
            // value.
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.S1 = c.S0 + 12u;
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.A1 = c.S1;
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.A2 = 4294967226u;
            c.A3 = a.ReadU32(c.V0);
            c.A0 = a.ReadU32(c.S0 + 4u);
            c.A3 = c.A3 + 16u;
            c.RA = 2147555352u;
            func_80011E0C(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            // Only when the low two bits are 0, for example for values 0, 4 or 8, is func_80023058
            // called with 25 and record+12.
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u)
            {
                c.A0 = 25u;
            }
            else
            {
                c.A0 = 25u;
                c.A1 = c.S1;
                c.RA = 2147555384u;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Original MIPS label: func_800117F4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_gy1(CpuContext c, IMemory m)
        {
            // Repeats func_800117AC from the pointer chain onward. On entry, V0 must already hold
            // the word at object+116 and S0 the record. The 32-byte frame must hold RA, S1 and S0
            // at SP+24, SP+20 and SP+16, which are restored before returning 0 in V0.
            PSMemory a = (PSMemory)m;

            c.S1 = c.S0 + 12u;
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.A1 = c.S1;
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.A2 = 4294967226u;
            c.A3 = a.ReadU32(c.V0);
            c.A0 = a.ReadU32(c.S0 + 4u);
            c.A3 = c.A3 + 16u;
            c.RA = 2147555352u;
            func_80011E0C(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u)
            {
                c.A0 = 25u;
            }
            else
            {
                c.A0 = 25u;
                c.A1 = c.S1;
                c.RA = 2147555384u;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }
    }
}

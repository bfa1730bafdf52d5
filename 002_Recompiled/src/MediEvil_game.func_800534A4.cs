/*
 * Sets up an object (A1, kept in S1) from a two-byte key record (A0, kept in S2), with A2 kept in
 * S4. The key's first byte picks a 12-byte entry of the table at 0x800D8434, and the second byte
 * picks an 8-byte sub-entry (S3) of that entry. The method fills the parameter block at 0x800D86E8
 * (S0), and a jump table indexed by key byte 0 chooses which fields are set, using values from
 * func_800A43B8. It then passes the block to func_800A48D0, stores the result at S1+0x3C, links
 * the two objects both ways, and finishes with func_8009F530.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800534A4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // Saves RA and S0–S4 in a 40-byte frame. The arguments move into S1, S2 and S4 so they
        // survive the many calls below.
        c.SP = unchecked(c.SP - 40U);
        a.WriteU32(c.SP + 0x18U, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 0x14U, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 0x20U, c.S4);
        c.S4 = c.A2;
        c.A1 = 0x800E0000U;
        a.WriteU32(c.SP + 0x24U, c.RA);
        a.WriteU32(c.SP + 0x1CU, c.S3);
        a.WriteU32(c.SP + 0x10U, c.S0);
        c.V1 = a.ReadU8(c.S2 + 0x0000U);
        // A1 = 0x800E0000-0x7BCC = 0x800D8434, the table base. The shift and add chain computes
        // index*12; for example, key byte 3 gives entry 0x800D8434+36.
        c.A1 = unchecked(c.A1 - 0x7BCCU);
        c.V0 = c.V1 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = unchecked(c.V0 + c.A1);
        c.A0 = a.ReadU8(c.V0 + 0x0001U);
        c.V1 = a.ReadU8(c.S2 + 0x1U);
        c.V0 = a.ReadU32(c.V0 + 0x8U);
        c.V1 = c.V1 << 3;
        // Entry word +8 points to an array of 8-byte sub-entries, and key byte 1 picks one. S3
        // keeps that sub-entry for the tail of the method.
        c.S3 = unchecked(c.V0 + c.V1);
        a.WriteU16(c.S1 + 8U, (ushort)c.A0);
        c.V1 = a.ReadU8(c.S2 + 0x0000U);
        c.A0 = 0x800E0000U;
        c.V0 = c.V1 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = unchecked(c.V0 + c.A1);
        c.V1 = a.ReadU8(c.S3 + 0x3U);
        c.V0 = a.ReadU8(c.V0 + 0x2U);
        // S0 = 0x800D86E8 is the parameter block. The writes through 0x800E0000-0x790C below land
        // at S0+0xC, since 0x7918-0x790C = 0xC.
        c.S0 = unchecked(c.A0 - 0x7918U);
        // The block's +0x24 gets sub-entry byte 3 shifted left by entry byte 2, with the shift
        // count taken mod 32.
        c.V1 = c.V1 << (int)(c.V0 & 0x1F);
        a.WriteU32(c.S0 + 0x24U, c.V1);
        c.V1 = a.ReadU8(c.S2 + 0x0000U);
        c.A2 = 0x0000000CU;
        c.V0 = c.V1 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = unchecked(c.V0 + c.A1);
        c.V0 = a.ReadU32(c.V0 + 0x4U);
        c.A0 = unchecked(c.S1 + 0x30U);
        a.WriteU32(c.S0 + 0x18U, c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x0000U);
        c.A1 = c.S2;
        // Clears the halfword at S1+0xA and sets bit 0 of the flags at S1+0. The call to
        // func_800234C4 then receives S1+0x30, the key record and 12.
        a.WriteU16(c.S1 + 0xAU, (ushort)0x0);
        c.V0 = c.V0 | 0x1U;
        a.WriteU16(c.S1 + 0x0000U, (ushort)c.V0);
        c.RA = 0x80053568U;
        func_800234C4(c, m);
        // Bit 8 is read after the call, so the flags func_800234C4 leaves behind choose the word
        // at S0+0x10. Both paths store S4 at S1+0xC before that choice.
        c.V0 = a.ReadU16(c.S1 + 0x0000U);
        c.V0 = c.V0 & 0x8U;
        if (c.V0 == 0U)
        {
            a.WriteU32(c.S1 + 0xCU, c.S4);
        }
        else
        {
            a.WriteU32(c.S1 + 0xCU, c.S4);
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x3B1CU);
            goto L0;
        }

        c.V0 = 0x80050000U;
        c.V0 = unchecked(c.V0 + 0x250CU);

        L0:
        a.WriteU32(c.S0 + 0x10U, c.V0);
        c.V1 = a.ReadU8(c.S2 + 0x0000U);
        // Only key values 0–14 use the jump table at 0x800C5BDC. Larger values skip every branch
        // below and go straight to the common tail.
        c.V0 = c.V1 < 0xFU ? 1 : 0U;
        if (c.V0 == 0U)
        {
            c.V0 = 0x800C0000U;
        }
        else
        {
            c.V0 = 0x800C0000U;
            c.V0 = unchecked(c.V0 + 0x5BDCU);
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x0000U);
            uint b = c.V0;
            // The loaded table word is compared against eight known targets in a binary search,
            // and each match jumps to its branch. Any other word goes to Dispatcher.Call, and the
            // method returns at once without running the tail.
            if (b <= 0x800537B8U)
            {
                if (b <= 0x80053664U)
                {
                    if (b == 0x800535C4U)
                    {
                        goto L1;
                    }

                    if (b == 0x80053664U)
                    {
                        goto L2;
                    }
                }
                else
                {
                    if (b == 0x8005372CU)
                    {
                        goto L4;
                    }

                    if (b == 0x800537B8U)
                    {
                        goto L5;
                    }
                }
            }
            else if (b <= 0x80053854U)
            {
                if (b == 0x80053844U)
                {
                    goto L6;
                }

                if (b == 0x80053854U)
                {
                    goto L7;
                }
            }
            else
            {
                if (b == 0x80053878U)
                {
                    goto L8;
                }

                if (b == 0x8005391CU)
                {
                    goto L12;
                }
            }

            Dispatcher.Call(c, m, c.V0);
            return;

            L1:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x238CU);
            // Sets S0+0xC to 0x8005238C. This branch and the next set S1 bytes 5 and 6 from two
            // values returned by func_800A43B8.
            a.WriteU32(unchecked(c.V1 - 0x790CU), c.V0);
            c.RA = 0x800535D8U;
            func_800A43B8(c, m);
            c.S0 = 0x51EB0000U;
            c.S0 = c.S0 | 0x851FU;
            long product1 = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            // The high product word shifted right by 5, minus the sign bit, gives q. The shift
            // chain builds 3q, 24q, 25q and 100q, so V0 ends as the value minus 100q, with the
            // sign of the value. For example, 1234 gives 34, and +32 stores 66 in byte 5.
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = unchecked(c.A0 - c.V1);
            c.V1 = c.A0 << 1;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 3;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 2;
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 + 0x00000020U);
            a.WriteU8(c.S1 + 0x0005U, (byte)c.V0);
            c.RA = 0x80053618U;
            func_800A43B8(c, m);
            long product2 = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = unchecked(c.A0 - c.V1);
            c.V1 = c.A0 << 1;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 3;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 2;
            c.V0 = unchecked(c.V0 - c.V1);
            // Same reduction of a second value, plus 1. For a non-negative return, byte 6 ends in
            // 1..100.
            c.V0 = unchecked(c.V0 + 0x00000001U);
            a.WriteU8(c.S1 + 0x0006U, (byte)c.V0);
            c.RA = 0x80053650U;
            func_800A43B8(c, m);
            c.V1 = 0x2AAA0000U;
            c.V1 = c.V1 | 0xAAABU;
            long product3 = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.V1 = 0x0000002EU;
            // The third value is multiplied by 0x2AAAAAAB, and the shared tail at L3 finishes it.
            // V1 carries the byte for S1+0x3B: 0x2E on this path and 0x2C on the next.
            goto L3;

            // Same as the previous branch except that S0+0xC gets 0x800523D4 and S1+0x3B gets
            // 0x2C.
            L2:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x23D4U);
            a.WriteU32(unchecked(c.V1 - 0x790CU), c.V0);
            c.RA = 0x80053678U;
            func_800A43B8(c, m);
            c.S0 = 0x51EB0000U;
            c.S0 = c.S0 | 0x851FU;
            long product4 = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = unchecked(c.A0 - c.V1);
            c.V1 = c.A0 << 1;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 3;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 2;
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 + 0x00000020U);
            a.WriteU8(c.S1 + 0x0005U, (byte)c.V0);
            c.RA = 0x800536B8U;
            func_800A43B8(c, m);
            long product5 = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = unchecked(c.A0 - c.V1);
            c.V1 = c.A0 << 1;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 3;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 2;
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 + 0x00000001U);
            a.WriteU8(c.S1 + 0x0006U, (byte)c.V0);
            c.RA = 0x800536F0U;
            func_800A43B8(c, m);
            c.V1 = 0x2AAA0000U;
            c.V1 = c.V1 | 0xAAABU;
            long product6 = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product6;
            c.HI = (uint)(product6 >> 32);
            c.V1 = 0x0000002CU;

            L3:
            c.A0 = (uint)((int)c.V0 >> 31);
            a.WriteU8(c.S1 + 0x003BU, (byte)c.V1);
            c.T0 = c.HI;
            c.A0 = unchecked(c.T0 - c.A0);
            c.V1 = c.A0 << 1;
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = c.V1 << 1;
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0007U, (byte)c.V0);
            goto L13;

            L4:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x238CU);
            a.WriteU32(unchecked(c.V1 - 0x790CU), c.V0);
            c.RA = 0x80053740U;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            // A negative value gets 7 added before the arithmetic shift so the division rounds
            // toward zero. Value minus 8*quotient is then the remainder mod 8 with the value's
            // sign. For example, 13 stores 13-8+2 = 7 in byte 5.
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 3);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = unchecked(c.V1 + 0x00000007U);
                c.V0 = (uint)((int)c.V0 >> 3);
            }

            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0005U, (byte)c.V0);
            c.RA = 0x80053768U;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 3);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = unchecked(c.V1 + 0x00000007U);
                c.V0 = (uint)((int)c.V0 >> 3);
            }

            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0006U, (byte)c.V0);
            c.RA = 0x80053790U;
            func_800A43B8(c, m);
            // For the third value, A0 keeps the raw value and A1 gets +15 when negative. The code
            // at L11 then forms the remainder mod 16 and adds 8 plus key byte 1 times 4 to give
            // byte 7.
            c.A0 = c.V0;
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
            }
            else
            {
                c.A1 = c.A0;
                c.A1 = unchecked(c.A0 + 0x0000000FU);
            }

            c.V1 = a.ReadU8(c.S2 + 0x1U);
            c.V0 = 0x0000002EU;
            a.WriteU8(c.S1 + 0x003BU, (byte)c.V0);
            c.V0 = (uint)((int)c.A1 >> 4);
            c.V0 = c.V0 << 4;
            goto L11;

            // Same as the branch at L4 except that S0+0xC gets 0x800523B0.
            L5:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x23B0U);
            a.WriteU32(unchecked(c.V1 - 0x790CU), c.V0);
            c.RA = 0x800537CCU;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 3);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = unchecked(c.V1 + 0x00000007U);
                c.V0 = (uint)((int)c.V0 >> 3);
            }

            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0005U, (byte)c.V0);
            c.RA = 0x800537F4U;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 3);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = unchecked(c.V1 + 0x00000007U);
                c.V0 = (uint)((int)c.V0 >> 3);
            }

            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0006U, (byte)c.V0);
            c.RA = 0x8005381CU;
            func_800A43B8(c, m);
            c.A0 = c.V0;
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
            }
            else
            {
                c.A1 = c.A0;
                c.A1 = unchecked(c.A0 + 0x0000000FU);
            }

            c.V1 = a.ReadU8(c.S2 + 0x1U);
            c.V0 = 0x0000002EU;
            a.WriteU8(c.S1 + 0x003BU, (byte)c.V0);
            c.V0 = (uint)((int)c.A1 >> 4);
            c.V0 = c.V0 << 4;
            goto L11;

            // This branch and the next two share the code at L10. Here S0+0xC gets 0x800523B0.
            L6:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x23B0U);
            goto L9;

            // Writes S0+0xC and S0+0x10 directly, replacing the value stored at S0+0x10 by the
            // flag test. It then skips the store at L9.
            L7:
            c.V0 = 0x800E0000U;
            c.V0 = unchecked(c.V0 - 0x7918U);
            c.V1 = 0x80050000U;
            c.V1 = unchecked(c.V1 + 0x238CU);
            a.WriteU32(c.V0 + 0x000CU, c.V1);
            c.V1 = 0x80050000U;
            c.V1 = unchecked(c.V1 + 0x7BCCU);
            a.WriteU32(c.V0 + 0x0010U, c.V1);
            goto L10;

            L8:
            c.V1 = 0x800E0000U;
            c.V0 = 0x80050000U;
            c.V0 = unchecked(c.V0 + 0x238CU);

            L9:
            a.WriteU32(unchecked(c.V1 - 0x790CU), c.V0);

            // In this shared code, byte 5 = value mod 8 + 8, and byte 6 = value mod 16 + 2. Byte 7
            // = value mod 8 + 8 + key byte 1 * 4; for example, 13 with key byte 1 = 2 gives 5+8+8
            // = 21.
            L10:
            c.RA = 0x80053890U;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 3);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = unchecked(c.V1 + 0x00000007U);
                c.V0 = (uint)((int)c.V0 >> 3);
            }

            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000008U);
            a.WriteU8(c.S1 + 0x0005U, (byte)c.V0);
            c.RA = 0x800538B8U;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 4);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V0 = unchecked(c.V1 + 0x0000000FU);
                c.V0 = (uint)((int)c.V0 >> 4);
            }

            c.V0 = c.V0 << 4;
            c.V0 = unchecked(c.V1 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000002U);
            a.WriteU8(c.S1 + 0x0006U, (byte)c.V0);
            c.RA = 0x800538E0U;
            func_800A43B8(c, m);
            c.A0 = c.V0;
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
            }
            else
            {
                c.A1 = c.A0;
                c.A1 = unchecked(c.A0 + 0x00000007U);
            }

            c.V1 = a.ReadU8(c.S2 + 0x1U);
            c.V0 = 0x0000002EU;
            a.WriteU8(c.S1 + 0x003BU, (byte)c.V0);
            c.V0 = (uint)((int)c.A1 >> 3);
            c.V0 = c.V0 << 3;

            L11:
            c.V0 = unchecked(c.A0 - c.V0);
            c.V0 = unchecked(c.V0 + 0x00000008U);
            c.V1 = c.V1 << 2;
            c.V0 = unchecked(c.V0 + c.V1);
            a.WriteU8(c.S1 + 0x0007U, (byte)c.V0);
            goto L13;

            // This branch only sets S0+0xC to 0x800523D4 and S1+0x3B to 0x2C. It leaves S1 bytes
            // 5–7 as they were.
            L12:
            c.V0 = 0x800E0000U;
            c.V1 = 0x80050000U;
            c.V1 = unchecked(c.V1 + 0x23D4U);
            a.WriteU32(unchecked(c.V0 - 0x790CU), c.V1);
            c.V0 = 0x0000002CU;
            a.WriteU8(c.S1 + 0x003BU, (byte)c.V0);
        }

        L13:
        c.V0 = 0x800E0000U;
        // Every path that reaches here, including keys of 15 and above, fills the rest of the
        // block. S0+0x1E gets the key's halfword at +4.
        c.V1 = a.ReadU16(c.S2 + 0x0004U);
        c.S0 = unchecked(c.V0 - 0x7918U);
        a.WriteU16(c.S0 + 0x1EU, (ushort)c.V1);
        c.RA = 0x80053948U;
        func_800A43B8(c, m);
        c.A0 = a.ReadU8(c.S3 + 0x0002U);
        // The divisor is sub-entry byte 2 divided by 8. When it is nonzero, HI gets the remainder
        // of the returned value; for example, byte 40 gives divisor 5, and 13 gives 3, so 43 is
        // stored at S0+0x22.
        c.V1 = c.A0 >> 3;
        if (c.V1 != 0U)
        {
            if ((int)(c.V0) == -2147483648 && (int)(c.V1) == -1)
            {
                c.LO = 0x80000000U;
                c.HI = 0U;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }

        c.V1 = c.HI;
        c.A0 = unchecked(c.A0 + c.V1);
        a.WriteU16(c.S0 + 0x22U, (ushort)c.A0);
        c.V0 = a.ReadU8(c.S3 + 0x0001U);
        a.WriteU16(c.S0 + 0x20U, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S3 + 0x0004U);
        a.WriteU32(c.S0 + 0x28U, c.V0);
        // A nonzero key byte 3 takes precedence for S0+0x1C. Otherwise sub-entry byte 0 is used.
        c.V0 = a.ReadU8(c.S2 + 0x0003U);
        if (c.V0 != 0U)
        {
            c.V0 = a.ReadU8(c.S2 + 0x0003U);
            a.WriteU16(c.S0 + 0x1CU, (ushort)c.V0);
        }
        else
        {
            c.V0 = a.ReadU8(c.S3 + 0x0000U);
            a.WriteU16(c.S0 + 0x1CU, (ushort)c.V0);
        }

        // Flag bit 2 in S1 chooses the second argument to func_800A48D0: S4 when set, 0x800F39A4
        // otherwise. The other arguments are the block, 0x80 and 0x800EDBC4.
        c.V0 = a.ReadU16(c.S1 + 0x0000U);
        c.V0 = c.V0 & 0x0002U;
        if (c.V0 == 0U)
        {
            c.A0 = 0x800E0000U;
        }
        else
        {
            c.A0 = 0x800E0000U;
            c.A0 = unchecked(c.A0 - 0x7918U);
            c.A1 = c.S4;
            goto L14;
        }

        c.A0 = unchecked(c.A0 - 0x7918U);
        c.A1 = 0x800F0000U;
        c.A1 = unchecked(c.A1 + 0x39A4U);

        L14:
        c.A3 = 0x800F0000U;
        c.A3 = unchecked(c.A3 - 0x263CU);
        c.A2 = 0x00000080U;
        c.RA = 0x800539E4U;
        func_800A48D0(c, m);
        // The result is stored at S1+0x3C before the flag 0x10 check, so func_80053A88 can reach
        // it through S1.
        a.WriteU32(c.S1 + 0x003CU, c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x0000U);
        c.V0 = c.V0 & 0x0010U;
        if (c.V0 != 0U)
        {
            c.A0 = c.S1;
            c.RA = 0x80053A04U;
            func_80053A88(c, m);
        }

        // S1+0x40 gets the word at result+0x2C, and that object's +0x3C gets S1, so each side
        // points at the other. The result is then passed to func_8009F530 with the word at
        // GP+0x5E0 and 0.
        c.V0 = a.ReadU32(c.S1 + 0x003CU);
        c.A1 = a.ReadU32(c.GP + 0x5E0U);
        c.V0 = a.ReadU32(c.V0 + 0x2CU);
        a.WriteU32(c.S1 + 0x0040U, c.V0);
        a.WriteU32(c.V0 + 0x3CU, c.S1);
        c.A0 = a.ReadU32(c.S1 + 0x003CU);
        c.A2 = 0x00000000U;
        c.RA = 0x80053A28U;
        func_8009F530(c, m);
        c.RA = a.ReadU32(c.SP + 0x24U);
        c.S4 = a.ReadU32(c.SP + 0x20U);
        c.S3 = a.ReadU32(c.SP + 0x1CU);
        c.S2 = a.ReadU32(c.SP + 0x18U);
        c.S1 = a.ReadU32(c.SP + 0x14U);
        c.S0 = a.ReadU32(c.SP + 0x10U);
        c.SP = unchecked(c.SP + 40U);
    }
}

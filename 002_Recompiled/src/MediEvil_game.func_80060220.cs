/*
 * Builds one memory block that lays items out in rows, using values already in the caller's stack
 * frame and in the structure at S5. It first measures the 24-byte item records and 12-byte group
 * entries to settle a width, a height and a row count. It then allocates a block big enough for
 * all its regions and keeps the address at GP+1552. Later steps read that global again rather than
 * a register. They set offsets in the block, position every record, create one object per row plus
 * up to two more, and pass regions and tables to helper calls before the saved registers are
 * restored.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Expects SP to already address a 272-byte frame that holds the saved registers at
        /// SP+232..SP+268 and the inputs at SP+76..SP+220. The method ends by reloading those
        /// registers and adding 272 to SP, so it must be entered with that frame in place. S5 must
        /// address the structure that supplies the row height at +72, the flags at +68 and the
        /// other fields read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060220(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // SP+76 holds the end of the 24-byte record array and SP+84 its start.
            c.A0 = mem.ReadU32(c.SP + 76u);
            c.T3 = mem.ReadU32(c.SP + 84u);
            // The shifts and adds multiply the byte difference by 5·17·257·65537, and the negation
            // then turns that into a multiply by the inverse of 3 modulo 2^32, so an exact
            // multiple of 24 becomes the difference over 3. The arithmetic shift by 3 finishes the
            // division by 24. Example: a difference of 48 is −16 after the chain, 16 after
            // negation, 2 after the shift and 3 after the increment, which becomes the record
            // count at SP+184.
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.SP + 184u, (ushort)c.V0);
            c.V0 = 4294967295u;
            // The record at the end pointer is part of that count. Clearing its +2 halfword leaves
            // flag bit 0 clear, so the placement loop further down skips it. Its first halfword is
            // set to 0xFFFF.
            mem.WriteU16(c.A0 + 0u, (ushort)c.V0);
            mem.WriteU16(c.A0 + 2u, (ushort)0);
            c.T2 = mem.ReadU16(c.SP + 152u);
            c.T3 = mem.ReadU16(c.SP + 208u);
            // Keeps SP+152 at least as large as SP+208, using a signed 16-bit compare. When it is
            // raised, SP+136 is reset to 13 times the new value through the steps 3x, 12x and 13x,
            // so 10 gives 130.
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = (uint)((int)c.V1 >> 16);
                goto skip_0;
            }
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152u, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136u, (ushort)c.V0);
        skip_0:
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.T3 + 4u);
            if ((int)c.V0 <= 0) {
                c.A1 = 0;
                goto skip_1;
            }
            // Groups are 12-byte entries from SP+88 up to SP+92. This loop walks them from last to
            // first and lowers SP+92 by 12 per entry, in step with A0. It stops after the entry at
            // SP+88, which leaves SP+92 at SP+88 − 12. The positioning loop relies on that when it
            // adds 20 to reach the first entry's +8 field.
            c.A1 = 0;
            c.V0 = mem.ReadU32(c.SP + 92u);
            c.T3 = mem.ReadU32(c.SP + 88u);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                mem.WriteU32(c.SP + 92u, c.T2);
                goto skip_2;
            }
            mem.WriteU32(c.SP + 92u, c.T2);
            c.A0 = c.T2;
        L_80060368:
            Interrupts.Poll(c, m);
            // A1 tracks the largest signed count at entry+8 across all groups, starting from 0.
            c.V0 = c.A1 << 16;
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = mem.ReadU16(c.A0 + 8u);
            if (c.V0 == 0u) {
                goto skip_3;
            }
            c.A1 = c.V1;
        skip_3:
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8u);
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10u);
            c.T2 = mem.ReadU32(c.SP + 84u);
            c.S3 = c.V0 - 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V1 = c.T2 + c.V0;
            if ((int)c.S3 < 0) {
                mem.WriteU32(c.SP + 76u, c.V1);
                goto skip_5;
            }
            mem.WriteU32(c.SP + 76u, c.V1);
            c.V0 = c.S3 << 1;
            c.V0 = c.V0 + c.S3;
            c.V0 = c.V0 << 3;
            c.V1 = c.V0 + c.V1;
        // Walks the group's records from last to first. Each record's +16 word points at an item,
        // and the header's +8 word is raised to that item's +2 byte whenever the byte is larger,
        // so it ends as the largest such byte.
        L_80060400:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1 + 16u);
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.S1 = mem.ReadU8(c.V0 + 2u);
            c.V0 = mem.ReadU32(c.T3 + 8u);
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0u) {
                goto skip_6;
            }
            mem.WriteU32(c.T3 + 8u, c.S1);
        skip_6:
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                goto skip_7;
            }
            c.V1 = c.V1 - 24;
            goto L_80060400;
        skip_7:
            c.V1 = c.V1 - 24;
        skip_5:
            c.V0 = c.A0;
            c.A0 = c.A0 - 12;
            c.T2 = mem.ReadU32(c.SP + 92u);
            c.T3 = mem.ReadU32(c.SP + 88u);
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                goto skip_9;
            }
            mem.WriteU32(c.SP + 92u, c.T2);
            goto L_80060368;
        skip_9:
            mem.WriteU32(c.SP + 92u, c.T2);
        skip_2:
            c.T2 = mem.ReadU32(c.SP + 96u);
            // The header's +8 value times the largest group count gives the widest group; for
            // example, 3 items with a value of 16 give 48. Only when this exceeds SP+136 does it
            // replace SP+136 and SP+192 get checked.
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8u);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = mem.ReadU16(c.SP + 136u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.S1 << 16;
                goto skip_11;
            }
            c.V1 = c.S1 << 16;
            // SP+192 is compared by its low 16 bits, signed, against the low 16 bits of that
            // width. Only a smaller SP+192 is rounded below.
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                mem.WriteU16(c.SP + 136u, (ushort)c.S1);
                goto skip_12;
            }
            mem.WriteU16(c.SP + 136u, (ushort)c.S1);
            // Computes ceil(SP+192 / cell) as (cell + SP+192 − 1) / cell, forces the result odd
            // with |1, and multiplies back. Example: cell 8 and SP+192 = 30 give 37/8 = 4, then 5,
            // then 40.
            c.T2 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU16(c.T2 + 8u);
            c.V1 = c.T3 - 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Each guarded divide skips the division when the divisor is zero, leaving LO as it
            // was. It also yields int.MinValue for int.MinValue / −1, where plain C# integer
            // division would throw.
            if (c.A0 == 0u) {
                goto skip_13;
            }
            if (c.V0 != 2147483648u) {
                goto skip_14;
            }
            if (c.A0 != 4294967295u) {
                goto skip_14;
            }
            c.LO = 2147483648u;
            c.HI = 0;
            goto skip_15;
        skip_14:
            c.LO = (uint)((int)c.V0 / (int)c.A0);
            c.HI = (uint)((int)c.V0 % (int)c.A0);
        skip_15:
        skip_13:
            c.V0 = c.LO;
            c.S1 = c.V0 | 1;
            {
                long product = (long)(int)c.S1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = c.LO;
            mem.WriteU16(c.SP + 192u, (ushort)c.T2);
        skip_12:
        skip_11:
            c.V0 = mem.ReadU16(c.S5 + 72u);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200u, (ushort)c.V0);
        skip_1:
            c.T2 = mem.ReadU16(c.SP + 136u);
            c.A2 = mem.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            c.T2 = mem.ReadU16(c.SP + 144u);
            {
                // SP+144 rows times the row height caps SP+200, while SP+136 caps SP+192.
                long product = (long)(int)c.T2 * (long)(int)c.A2;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 == 0u) {
                goto skip_16;
            }
            c.T3 = mem.ReadU16(c.SP + 136u);
            mem.WriteU16(c.SP + 192u, (ushort)c.T3);
        skip_16:
            c.T2 = mem.ReadU16(c.SP + 200u);
            // A1 keeps the signed low half of the SP+144 × row-height product. It feeds the S5+90
            // computation below even when SP+200 was not lowered to it.
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
                goto skip_18;
            }
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200u, (ushort)c.A0);
        skip_18:
            c.T3 = mem.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 == 0u) {
                goto skip_20;
            }
            if (c.V0 != 2147483648u) {
                goto skip_21;
            }
            if (c.V1 != 4294967295u) {
                goto skip_21;
            }
            c.LO = 2147483648u;
            c.HI = 0;
            goto skip_22;
        skip_21:
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)c.V1);
        skip_22:
        skip_20:
            c.V0 = c.LO;
            // S5+90 is rewritten only when bit 0 of S5+68 is set. The new value is (A1 << 12)
            // divided by a divisor taken from S5+90 itself, or from SP+128 when S5+90 is zero.
            c.V1 = mem.ReadU16(c.S5 + 68u);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
                goto skip_23;
            }
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90u);
            if (c.A0 == 0u) {
                c.V1 = c.A1 << 12;
                goto skip_25;
            }
            c.V1 = c.A1 << 12;
            // The divisor is S5+90 × 15 >> 6; for example, 64 gives 960 >> 6 = 15.
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (c.V0 == 0u) {
                goto skip_27;
            }
            if (c.V1 != 2147483648u) {
                goto skip_28;
            }
            if (c.V0 != 4294967295u) {
                goto skip_28;
            }
            c.LO = 2147483648u;
            c.HI = 0;
            goto skip_29;
        skip_28:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
        skip_29:
        skip_27:
            c.V1 = c.LO;
            mem.WriteU16(c.S5 + 90u, (ushort)c.V1);
            goto skip_30;
        skip_25:
            c.T2 = mem.ReadU16(c.SP + 128u);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 == 0u) {
                goto skip_33;
            }
            if (c.A1 != 2147483648u) {
                goto skip_34;
            }
            if (c.V0 != 4294967295u) {
                goto skip_34;
            }
            c.LO = 2147483648u;
            c.HI = 0;
            goto skip_35;
        skip_34:
            c.LO = (uint)((int)c.A1 / (int)c.V0);
            c.HI = (uint)((int)c.A1 % (int)c.V0);
        skip_35:
        skip_33:
            c.A1 = c.LO;
            mem.WriteU16(c.S5 + 90u, (ushort)c.A1);
        skip_30:
        skip_23:
            c.T2 = mem.ReadU16(c.SP + 184u);
            c.T3 = mem.ReadU16(c.SP + 176u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = mem.ReadU16(c.SP + 168u);
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = mem.ReadU32(c.T3 + 4u);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64u;
                goto skip_36;
            }
            c.S1 = c.V1 + 64u;
            c.V1 = c.V1 + 80u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        skip_36:
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 2147878320;
            // func_800A403C receives the size and 0, and its V0 result is the block, stored at
            // GP+1552.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196;
            c.RA = 2147878340;
            // func_800234C4 gets the block, S5 and 196, which matches the header size reserved
            // above.
            func_800234C4(c, m);
            // Regions follow the header, each starting where the previous one ends. The order is
            // +32 for records (S4 bytes), then +44 (S3 bytes), then +36 for row slots (4 × rows +
            // 12), then +40 (4 × SP+168 + 4), then +24 for the 64-byte area.
            c.A1 = 0;
            c.A2 = 2;
            c.V0 = c.S2 << ((int)c.A2 & 0x1F);
            c.T0 = mem.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            mem.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 0x1F);
            c.V0 = c.V0 + 4u;
            mem.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.T0 + 24u, c.V1);
            // +84 and +86 take the final SP+192 and SP+200. func_8009EFC4 is called with block+80,
            // 0, 2 and 0, and its result goes to +28.
            c.T2 = mem.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84u, (ushort)c.T2);
            c.T3 = mem.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            mem.WriteU16(c.T0 + 86u, (ushort)c.T3);
            c.RA = 2147878436;
            func_8009EFC4(c, m);
            // +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more when the
            // block's +8 word equals a fixed address.
            c.A1 = mem.ReadU32(c.GP + 1552u);
            c.A0 = mem.ReadU16(c.A1 + 86u);
            mem.WriteU32(c.A1 + 28u, c.V0);
            c.A0 = c.A0 + 4u;
            mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = mem.ReadU16(c.S5 + 104u);
            c.V1 = mem.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148401152u;
            c.V1 = mem.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
                goto skip_37;
            }
            mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = c.A0 + 40u;
            mem.WriteU16(c.A1 + 86u, (ushort)c.V0);
        skip_37:
            c.V0 = 256u;
            c.T2 = mem.ReadU16(c.SP + 192u);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 80u, (ushort)c.V0);
            c.T3 = mem.ReadU32(c.SP + 216u);
            if (c.T3 != 0u) {
                c.V0 = 120;
                goto skip_39;
            }
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86u);
            c.V0 = 208;
            goto skip_40;
        skip_39:
            c.V1 = mem.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        skip_40:
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 82u, (ushort)c.V0);
            c.T2 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.T2 + 4u);
            if ((int)c.V0 <= 0) {
                goto skip_42;
            }
            // With groups present, header +12 becomes SP+192 divided by the header's +8 value,
            // using the same guarded divide.
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V0 = mem.ReadU32(c.T2 + 8u);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 == 0u) {
                goto skip_44;
            }
            if (c.A0 != 2147483648u) {
                goto skip_45;
            }
            if (c.V0 != 4294967295u) {
                goto skip_45;
            }
            c.LO = 2147483648u;
            c.HI = 0;
            goto skip_46;
        skip_45:
            c.LO = (uint)((int)c.A0 / (int)c.V0);
            c.HI = (uint)((int)c.A0 % (int)c.V0);
        skip_46:
        skip_44:
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4u);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                mem.WriteU32(c.T2 + 12u, c.V0);
                goto skip_48;
            }
            mem.WriteU32(c.T2 + 12u, c.V0);
            // A3 starts at SP+92 + 20, which is the +8 field of the first group. It then advances
            // 12 bytes per group in ascending order, with S3 as the group index.
            c.T2 = mem.ReadU32(c.SP + 92u);
            c.T1 = c.A0;
            c.A3 = c.T2 + 8u;
            c.A3 = c.A3 + 12u;
            c.T3 = mem.ReadU32(c.SP + 96u);
        L_800607C0:
            Interrupts.Poll(c, m);
            // The group width is count × cell, kept to 16 bits signed. The group is shifted by
            // half the spare room in SP+192, or by 0 when the group is wider, and that offset is
            // kept at SP+136.
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 0u);
            c.V0 = mem.ReadU32(c.T3 + 8u);
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = c.LO;
            c.V0 = c.T2 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.T1 - c.V1;
                goto skip_50;
            }
            c.V0 = c.T1 - c.V1;
            c.V0 = c.V0 >> 1;
            goto skip_51;
        skip_50:
            c.V0 = 0;
        skip_51:
            mem.WriteU16(c.SP + 136u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0u);
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
            c.T3 = mem.ReadU32(c.SP + 84u);
            c.A1 = c.V0 - 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.T3 + c.V0;
            if ((int)c.A1 < 0) {
                mem.WriteU32(c.SP + 76u, c.V0);
                goto skip_53;
            }
            mem.WriteU32(c.SP + 76u, c.V0);
            c.T2 = mem.ReadU16(c.SP + 136u);
            c.V0 = c.T2 << 16;
            c.T0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.A2 = c.V0 << 3;
        // Places records from last to first. x = index × cell + ((cell − item +2 byte) >> 1) +
        // offset, written to +4 and +8, with the group index stored at +11. Example: cell 16, byte
        // 10, index 2 and offset 4 give 32 + 3 + 4 = 39.
        L_800608C8:
            Interrupts.Poll(c, m);
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.A0 = mem.ReadU32(c.T3 + 8u);
            {
                long product = (long)(int)c.A1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = mem.ReadU32(c.SP + 76u);
            c.V1 = c.A2 + c.V1;
            c.V0 = mem.ReadU32(c.V1 + 16u);
            c.A2 = c.A2 - 24;
            c.V0 = mem.ReadU8(c.V0 + 2u);
            c.A1 = c.A1 - 1;
            mem.WriteU8(c.V1 + 11u, (byte)c.S3);
            c.A0 = c.A0 - c.V0;
            c.S1 = (uint)((int)c.A0 >> 1);
            c.T2 = c.LO;
            c.V0 = c.T2 + c.S1;
            c.S1 = c.V0 + c.T0;
            mem.WriteU16(c.V1 + 4u, (ushort)c.S1);
            if ((int)c.A1 < 0) {
                goto skip_55;
            }
            mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
            goto L_800608C8;
        skip_55:
            mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
            goto skip_56;
        skip_53:
        skip_56:
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.T3 + 4u);
            c.S3 = c.S3 + 1;
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                goto skip_57;
            }
            c.A3 = c.A3 + 12u;
            goto L_800607C0;
        skip_57:
            c.A3 = c.A3 + 12u;
        skip_48:
            c.A3 = mem.ReadU32(c.GP + 1552u);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24u);
            c.A1 = mem.ReadU32(c.SP + 96u);
            c.V0 = c.V1 + 64u;
            mem.WriteU32(c.A3 + 48u, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80u;
            mem.WriteU32(c.A3 + 52u, c.V1);
            c.RA = 2147878948;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88u);
            c.T2 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = mem.ReadU32(c.T2 + 4u);
            c.A0 = mem.ReadU32(c.V0 + 52u);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 2147878984;
            func_800234C4(c, m);
        skip_42:
            c.V1 = mem.ReadU32(c.GP + 1552u);
            mem.WriteU16(c.V1 + 134u, (ushort)c.S6);
            c.T3 = mem.ReadU16(c.SP + 168u);
            c.V0 = 2148401152u;
            mem.WriteU16(c.V1 + 136u, (ushort)c.T3);
            c.T2 = mem.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 21032u;
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
                goto skip_58;
            }
            c.A0 = c.V1;
            // Unless SP+220 equals a fixed address, each of its first three bytes b becomes 2 ×
            // (255 − b), capped at 255, in +128, +129 and +130. For example, 200 gives 110 and 50
            // gives 255.
            c.V0 = mem.ReadU8(c.T2 + 0u);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto skip_60;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255;
        skip_60:
            mem.WriteU8(c.A0 + 128u, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220u);
            c.V0 = mem.ReadU8(c.T3 + 1u);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto skip_62;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255;
        skip_62:
            mem.WriteU8(c.A0 + 129u, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220u);
            c.V0 = mem.ReadU8(c.T2 + 2u);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto skip_64;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255;
        skip_64:
            mem.WriteU8(c.A0 + 130u, (byte)c.V0);
        skip_58:
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = mem.ReadU32(c.GP + 2008u);
            c.V0 = 128;
            mem.WriteU16(c.A0 + 124u, (ushort)c.V0);
            c.V0 = 6;
            mem.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 2148466688u;
            mem.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432;
            c.V0 = mem.ReadU32(c.V0 + 6444u);
            c.S0 = mem.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            // Creates rows + 1 objects, with S3 counting down from the row count to 0; a negative
            // row count skips the loop. Each object comes from func_800A6758 with stack arguments
            // 0, 0, the width at +84 and the row height. The result fills the next +36 slot, its
            // +22 halfword is cleared, and func_800A78C0 is called on it with (0, 1) and then (1,
            // 1).
            if ((int)c.S3 < 0) {
                mem.WriteU32(c.A0 + 100u, c.V0);
                goto skip_66;
            }
            mem.WriteU32(c.A0 + 100u, c.V0);
            c.A0 = 0;
        L_80060B04:
            Interrupts.Poll(c, m);
            c.A1 = (uint)2148335616u;
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.T3 = mem.ReadU16(c.SP + 152u);
            c.A1 = c.A1 - 6928u;
            mem.WriteU32(c.SP + 16u, 0);
            mem.WriteU32(c.SP + 20u, 0);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84u);
            c.S3 = c.S3 - 1;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72u);
            c.A3 = c.T3 << 16;
            mem.WriteU32(c.SP + 28u, c.V0);
            c.A2 = mem.ReadU32(c.V1 + 28u);
            c.A3 = (uint)((int)c.A3 >> 16);
            c.RA = 2147879288;
            func_800A6758(c, m);
            c.A1 = 0;
            mem.WriteU32(c.S0 + 0u, c.V0);
            mem.WriteU16(c.V0 + 22u, (ushort)0);
            c.A0 = mem.ReadU32(c.S0 + 0u);
            c.A2 = 1;
            c.RA = 2147879312;
            func_800A78C0(c, m);
            c.A1 = 1;
            c.A2 = c.A1;
            c.A0 = mem.ReadU32(c.S0 + 0u);
            c.S0 = c.S0 + 4u;
            c.RA = 2147879332;
            func_800A78C0(c, m);
            if ((int)c.S3 < 0) {
                goto skip_68;
            }
            c.A0 = 0;
            goto L_80060B04;
        skip_68:
            c.A0 = 0;
        skip_66:
            c.S3 = 1;
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
        L_80060BB4:
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0u);
            if (c.V0 == 0u) {
                c.V0 = c.V0 & 32768u;
                goto skip_69;
            }
            c.V0 = c.V0 & 32768u;
            if (c.V0 == 0u) {
                c.V0 = (uint)2148335616u;
                goto skip_71;
            }
            c.V0 = (uint)2148335616u;
            c.A1 = c.V0 - 6916u;
            goto skip_72;
        skip_71:
            c.V0 = (uint)2148335616u;
            c.A1 = c.V0 - 6928u;
        skip_72:
            c.A3 = mem.ReadU16(c.S1 + 0u);
            c.V0 = mem.ReadU32(c.GP + 1552u);
            mem.WriteU32(c.SP + 16u, 0);
            mem.WriteU32(c.SP + 20u, 0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V1 = mem.ReadU16(c.S5 + 72u);
            c.V0 = mem.ReadU16(c.S2 + 104u);
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = 0;
            c.A2 = mem.ReadU32(c.GP + 1504u);
            c.A3 = c.A3 & 32767;
            c.T2 = c.LO;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147879480;
            func_800A6758(c, m);
            c.A0 = c.V0;
            c.A1 = 0;
            c.A2 = 1;
            mem.WriteU32(c.S0 + 0u, c.A0);
            c.RA = 2147879500;
            func_800A78C0(c, m);
            c.A1 = 1;
            c.A0 = mem.ReadU32(c.S0 + 0u);
            c.A2 = c.A1;
            c.RA = 2147879516;
            func_800A78C0(c, m);
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.V0 = mem.ReadU16(c.V1 + 120u);
            c.S0 = c.S0 + 4u;
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
        skip_69:
            c.S2 = c.S2 - 2u;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                goto skip_73;
            }
            c.S1 = c.S1 - 2u;
            goto L_80060BB4;
        skip_73:
            c.S1 = c.S1 - 2u;
            // Walks all SP+184 records from SP+84, including the end record. S4 starts at the +44
            // area and uses 56 bytes, two 28-byte entries, for each record whose +2 bit 0 is set.
            // SP+228 caches half of SP+192.
            c.T3 = mem.ReadU16(c.SP + 184u);
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.T2 = mem.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 76u, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0) {
                c.S6 = 0;
                goto skip_75;
            }
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228u, c.V0);
            c.FP = 1;
            c.S7 = 3774873600u;
            c.S7 = c.S7 | 512u;
        L_80060D10:
            Interrupts.Poll(c, m);
            c.S1 = mem.ReadU32(c.SP + 76u);
            c.V0 = mem.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0u) {
                goto skip_77;
            }
            // A record that passes the check points its +12 at its entries and sets +6 to S5+74
            // minus half the item's +3 byte. With flag bit 1, +4 becomes half of SP+192 minus half
            // the item's +2 byte. With bit 2, it becomes SP+192 minus that byte. Otherwise +4 is
            // only nudged.
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.V1 = mem.ReadU16(c.S5 + 74u);
            c.A0 = mem.ReadU16(c.S1 + 2u);
            c.V0 = mem.ReadU8(c.V0 + 3u);
            mem.WriteU32(c.S1 + 12u, c.S4);
            c.V0 = c.V0 >> 1;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.A0 & 2;
            if (c.V0 == 0u) {
                mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                goto skip_79;
            }
            mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.V0 = mem.ReadU8(c.V0 + 2u);
            c.T2 = mem.ReadU32(c.SP + 228u);
            c.V0 = c.V0 >> 1;
            c.V0 = c.T2 - c.V0;
            goto skip_80;
        skip_79:
            c.V0 = c.A0 & 4;
            if (c.V0 == 0u) {
                goto skip_81;
            }
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V0 = mem.ReadU8(c.V0 + 2u);
            c.V0 = c.T3 - c.V0;
        skip_80:
            c.V0 = c.S6 + c.V0;
            mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
            goto skip_82;
        skip_81:
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.V1 = mem.ReadU8(c.V0 + 2u);
            c.V0 = 3435921408u;
            c.V0 = c.V0 | 52429;
            {
                ulong product = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = c.HI;
            c.A0 = c.T2 >> 3;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 & 255;
            c.V0 = mem.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 >> 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.S6 + c.V1;
            mem.WriteU16(c.S1 + 4u, (ushort)c.V1);
        skip_82:
            c.S2 = 0;
            c.S0 = c.S4 + 16u;
        L_80060E14:
            Interrupts.Poll(c, m);
            c.A0 = c.S4 + 0u;
            c.A1 = c.S4 + 8u;
            c.V0 = 4;
            mem.WriteU8(c.S0 - 5u, (byte)c.V0);
            c.V0 = 100;
            mem.WriteU8(c.S0 - 13u, (byte)c.FP);
            mem.WriteU32(c.S0 - 12u, c.S7);
            mem.WriteU8(c.S0 - 1u, (byte)c.V0);
            c.RA = 2147879880;
            func_800A4CBC(c, m);
            c.V0 = mem.ReadU8(c.S0 - 1u);
            c.S4 = c.S4 + 28u;
            c.V0 = c.V0 | 2;
            mem.WriteU8(c.S0 - 1u, (byte)c.V0);
            c.V0 = c.S2 + 1u;
            c.S2 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = mem.ReadU16(c.S1 + 4u);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            mem.WriteU16(c.S0 + 0u, (ushort)c.V1);
            if (c.V0 == 0u) {
                goto skip_84;
            }
            c.S0 = c.S0 + 28u;
            goto L_80060E14;
        skip_84:
            c.S0 = c.S0 + 28u;
            c.A1 = mem.ReadU32(c.S1 + 16u);
            c.A0 = c.S1;
            c.RA = 2147879944;
            func_80062178(c, m);
        skip_77:
            c.V0 = mem.ReadU32(c.SP + 76u);
            // The loop runs exactly SP+184 times, stepping 24 bytes per record and saving the
            // pointer at SP+76.
            c.S3 = c.S3 - 1;
            c.V0 = c.V0 + 24u;
            if ((int)c.S3 <= 0) {
                goto skip_85;
            }
            mem.WriteU32(c.SP + 76u, c.V0);
            goto L_80060D10;
        skip_85:
            mem.WriteU32(c.SP + 76u, c.V0);
        skip_75:
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.A1 = mem.ReadU32(c.SP + 84u);
            c.T3 = mem.ReadU16(c.SP + 184u);
            c.A0 = mem.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004;
            func_800234C4(c, m);
            c.RA = 2147880012;
            func_80062040(c, m);
            // func_80060DB8 takes block+80 and a buffer at SP+40. Next, the word at block+128 is
            // stored at a fixed address. The buffer, 4 and that address minus 8 then go to
            // func_80025BD8. Its result is kept at +60, and +88 becomes the result's +26 halfword
            // minus +82.
            c.S0 = c.SP + 40u;
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = 2147880032;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 2148401152u;
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = mem.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            mem.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = 2147880068;
            func_80025BD8(c, m);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            mem.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = mem.ReadU16(c.V0 + 26u);
            c.V1 = mem.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 88u, (ushort)c.V0);
            // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run
            // instead. func_800A42B4 gets S5 last, before the saved registers are restored.
            c.V0 = mem.ReadU32(c.S5 + 8u);
            if (c.V0 == 0u) {
                mem.WriteU32(c.A0 + 56u, 0);
                goto skip_87;
            }
            c.RA = 2147880132;
            func_80062798(c, m);
            c.RA = 2147880140;
            func_80062A98(c, m);
        skip_87:
            c.A0 = c.S5;
            c.RA = 2147880148;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 268u);
            c.FP = mem.ReadU32(c.SP + 264u);
            c.S7 = mem.ReadU32(c.SP + 260u);
            c.S6 = mem.ReadU32(c.SP + 256u);
            c.S5 = mem.ReadU32(c.SP + 252u);
            c.S4 = mem.ReadU32(c.SP + 248u);
            c.S3 = mem.ReadU32(c.SP + 244u);
            c.S2 = mem.ReadU32(c.SP + 240u);
            c.S1 = mem.ReadU32(c.SP + 236u);
            c.S0 = mem.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272;
        }
    }
}

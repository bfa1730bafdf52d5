/*
 * Builds four-vertex GPU records for the list of 32-byte elements belonging to the object at A0
 * and links each record into a depth-sorted ordering table. Work starts only when the output
 * pointer at scratchpad 0x1F800010 is below a limit from a table, and only when flag bit 512 at
 * A0+44 is clear. The GTE rotation and translation come from the block that scratchpad +8 points
 * to, or, with flag 4096, from the block at scratchpad +52 after func_800AFF78 and func_800A4E0C
 * have run. Each element projects two points, and elements within the depth range become a strip
 * whose width and color fade are scaled by depth. Each record takes 52 bytes, and the advanced
 * pointer is written back to scratchpad +16.
 */
using global::System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008DE58(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint word;
        long product;
        // The 88-byte frame holds the saved registers at SP+48..84 and the locals: two screen
        // points at SP+16 and SP+20, the side vector at SP+24..28, an offset vector at SP+32..36
        // and the first point's depth at SP+40.
        c.SP -= 88u;
        // The table base is 0x800F0000 - 0x2204 = 0x800EDDFC. The word at scratchpad +4 picks a
        // 4-byte entry from it, and that entry is the limit the output pointer at scratchpad +16
        // must stay unsigned-below.
        c.V0 = 0x800F0000u;
        c.V1 = 0x1F800000u;
        c.V1 = ps.ReadU32(c.V1 + 4);
        c.V0 -= 0x2204;
        ps.WriteU32(c.SP + 84, c.RA); ps.WriteU32(c.SP + 80, c.FP); ps.WriteU32(c.SP + 76, c.S7); ps.WriteU32(c.SP + 72, c.S6);
        ps.WriteU32(c.SP + 68, c.S5); ps.WriteU32(c.SP + 64, c.S4); ps.WriteU32(c.SP + 60, c.S3); ps.WriteU32(c.SP + 56, c.S2);
        ps.WriteU32(c.SP + 52, c.S1); ps.WriteU32(c.SP + 48, c.S0);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = 0x1F800000u;
        c.V0 = ps.ReadU32(c.V0 + 16);
        c.V1 = ps.ReadU32(c.V1 + 0);
        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
        // At or past the limit the method returns at once, leaving the output pointer and the GTE
        // untouched.
        if (c.V0 == 0) {
            c.S0 = c.A0;
            goto L_8008E444;
        }
        c.S0 = c.A0;
        // S1 = A0+20 is the list header used below: byte +0 is the element count, +1 the width
        // cap, words +16 and +20 the two colors, halfword +24 the flags, and bytes +26 and +27 the
        // two shift amounts.
        c.S1 = (uint)(c.S0 + 20);
        c.V0 = ps.ReadU32(c.S1 + 12);
        // The word at A0+32 indexes the pointer table at GP+1984. S5 is the chosen entry, whose
        // words +4 and +8 and halfwords +12 and +14 are copied into every record.
        c.V1 = ps.ReadU32(c.GP + 1984);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.S5 = ps.ReadU32(c.V0);
        c.V0 = ps.ReadU16(c.S5 + 10);
        c.V1 = ps.ReadU16(c.S1 + 24);
        // FP = (halfword S5+10 & 415) | 32. It is written as the halfword at record +26 of each
        // record built.
        c.V0 = c.V0 & 415;
        c.FP = c.V0 | 32;
        c.V0 = c.V1 & 512;
        if (c.V0 != 0) {
            goto L_8008E444;
        }
        // Loads the five words at (scratchpad +8)+160 into GTE control registers 0-4, which hold
        // the rotation matrix. The flag-4096 path below replaces them.
        c.A1 = 0x1F800000u;
        c.A1 = ps.ReadU32(c.A1 + 8);
        c.V0 = c.A1 + 160;
        c.T4 = ps.ReadU32(c.V0 + 0);
        c.T5 = ps.ReadU32(c.V0 + 4);
        Gte.WriteControl(0, c.T4, 0x8008DF08);
        Gte.WriteControl(1, c.T5, 0x8008DF0C);
        c.T4 = ps.ReadU32(c.V0 + 8);
        c.T5 = ps.ReadU32(c.V0 + 12);
        c.T6 = ps.ReadU32(c.V0 + 16);
        Gte.WriteControl(2, c.T4, 0x8008DF1C);
        Gte.WriteControl(3, c.T5, 0x8008DF20);
        Gte.WriteControl(4, c.T6, 0x8008DF24);
        c.V0 = c.V1 & 4096;
        if (c.V0 == 0) {
            goto L_8008DFE8;
        }
        // The word at A0+16 is saved at scratchpad +56 and passed with the scratchpad +52 block
        // pointer to func_800AFF78.
        c.A0 = ps.ReadU32(c.S0 + 16);
        c.A1 = 0x1F800000u;
        c.A1 = ps.ReadU32(c.A1 + 52);
        c.At = 0x1F800000u;
        ps.WriteU32(c.At + 56, c.A0);
        c.RA = 0x8008DF50;
        func_800AFF78(c, m);
        c.A1 = 0x1F800000u;
        c.A1 = ps.ReadU32(c.A1 + 8);
        c.A2 = 0x1F800000u;
        c.A2 = ps.ReadU32(c.A2 + 56);
        // Three halfword differences are computed: the halfwords at (scratchpad +56)+20/+24/+28
        // minus those at ((scratchpad +8)+124)+116/+120/+124. They form the short vector at
        // SP+32..36 that is passed to func_800A4E0C together with (scratchpad +52)+20.
        c.V1 = ps.ReadU32(c.A1 + 124);
        c.V0 = ps.ReadU16(c.A2 + 20);
        c.V1 = ps.ReadU16(c.V1 + 116);
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.SP + 32, (ushort)c.V0);
        c.V1 = ps.ReadU32(c.A1 + 124);
        c.V0 = ps.ReadU16(c.A2 + 24);
        c.V1 = ps.ReadU16(c.V1 + 120);
        c.A0 = c.SP + 32;
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.SP + 34, (ushort)c.V0);
        c.V1 = ps.ReadU32(c.A1 + 124);
        c.V0 = ps.ReadU16(c.A2 + 28);
        c.A1 = 0x1F800000u;
        c.A1 = ps.ReadU32(c.A1 + 52);
        c.V1 = ps.ReadU16(c.V1 + 124);
        c.A1 = c.A1 + 20;
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.SP + 36, (ushort)c.V0);
        c.RA = 0x8008DFB4;
        func_800A4E0C(c, m);
        // The five words at the block that scratchpad +52 points to now replace the rotation
        // loaded earlier.
        c.T0 = 0x1F800000u;
        c.T0 = ps.ReadU32(c.T0 + 52);
        c.T4 = ps.ReadU32(c.T0 + 0);
        c.T5 = ps.ReadU32(c.T0 + 4);
        Gte.WriteControl(0, c.T4, 0x8008DFC8);
        Gte.WriteControl(1, c.T5, 0x8008DFCC);
        c.T4 = ps.ReadU32(c.T0 + 8);
        c.T5 = ps.ReadU32(c.T0 + 12);
        c.T6 = ps.ReadU32(c.T0 + 16);
        Gte.WriteControl(2, c.T4, 0x8008DFDC);
        Gte.WriteControl(3, c.T5, 0x8008DFE0);
        Gte.WriteControl(4, c.T6, 0x8008DFE4);
        goto L_8008E05C;
L_8008DFE8:
        c.V0 = ps.ReadU32(c.A1 + 180);
        c.V1 = 0x1F800000u;
        c.V1 = ps.ReadU32(c.V1 + 52);
        c.V0 = 0 - c.V0;
        ps.WriteU32(c.V1 + 20, c.V0);
        c.V0 = ps.ReadU32(c.A1 + 184);
        c.A0 = c.V1 + 20;
        c.V0 = 0 - c.V0;
        ps.WriteU32(c.V1 + 24, c.V0);
        c.V0 = ps.ReadU32(c.A1 + 188);
        c.A1 = c.A0;
        c.V0 = 0 - c.V0;
        ps.WriteU32(c.V1 + 28, c.V0);
        c.RA = 0x8008E028;
        func_800B2E3C(c, m);
        c.T0 = 0x1F800000u;
        c.T0 = ps.ReadU32(c.T0 + 52);
L_8008E05C:
        c.T4 = ps.ReadU32(c.T0 + 20);
        c.T5 = ps.ReadU32(c.T0 + 24);
        Gte.WriteControl(5, c.T4, 0x8008E03C);
        c.T6 = ps.ReadU32(c.T0 + 28);
        Gte.WriteControl(6, c.T5, 0x8008E044);
        Gte.WriteControl(7, c.T6, 0x8008E048);
        // S2 is the output record pointer, S4 the element count from byte A0+20, and S3 the
        // element pointer from A0+4.
        c.S2 = 0x1F800000u;
        c.S2 = ps.ReadU32(c.S2 + 16);
        c.S4 = ps.ReadU8(c.S1);
        c.S3 = ps.ReadU32(c.S0 + 4);
        // A count of zero or less skips the loop and stores the pointer back unchanged.
        if ((int)c.S4 <= 0) {
            c.S6 = 16711680u;
            goto L_8008E3B8;
        }
        // S6 = 0x00FFFFFF and S7 = 0xFF000000 are the link masks for the ordering table. S0 =
        // S2+26, so S0-relative offsets are record offsets minus 26 (for example, S0-22 is record
        // +4 and S0+22 is record +48).
        c.S6 = 16711680u;
        c.S6 = c.S6 | 65535;
        c.S7 = 4278190080u;
        c.S0 = (uint)(c.S2 + 26);
L_8008E0C4:
        Interrupts.Poll(c, m);
        // The signed halfword at element +24 is the width. A value of zero or less skips the
        // element, and S2 does not advance, so that record space is reused.
        c.A1 = (uint)(short)ps.ReadU16(c.S3 + 24);
        if ((int)c.A1 <= 0) {
            goto L_8008E398;
        }
        // The first point comes from element +0/+4 and is loaded into VXY0/VZ0, then projected
        // with RTPS.
        word = ps.ReadU32(c.S3 + 0);
        Gte.Write(0, word);
        word = ps.ReadU32(c.S3 + 4);
        Gte.Write(1, word);
        Gte.Rtps(12, false);
        // Writes byte 12 at record +3, the top byte of the tag word, which the link step keeps.
        // Writes 60 at record +7, or 62 when flag bit 16 is clear.
        c.V0 = 12;
        ps.WriteU8(c.S0 - 23, (byte)c.V0);
        c.V0 = 60;
        ps.WriteU8(c.S0 - 19, (byte)c.V0);
        c.V0 = ps.ReadU16(c.S1 + 24);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0) {
            goto L_8008E17C;
        }
        c.V0 = c.SP + 40;
        c.V0 = 62;
        ps.WriteU8(c.S0 - 19, (byte)c.V0);
        c.V0 = c.SP + 40;
        goto L_8008E188;
L_8008E17C:
        c.V0 = c.SP + 40;
L_8008E188:
        word = Gte.Read(19);
        ps.WriteU32(c.V0, word);
        c.V1 = ps.ReadU32(c.SP + 40);
        // Keeps only 111 <= z < halfword scratchpad +142. This guarantees z is nonzero for the
        // divisions and that z-110 is positive.
        c.V0 = ((int)c.V1 < 111) ? 1u : 0u;
        if (c.V0 != 0) {
            goto L_8008E398;
        }
        c.V0 = 0x1F800000u;
        c.V0 = ps.ReadU16(c.V0 + 142);
        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = c.SP + 16;
            goto L_8008E398;
        }
        c.V0 = c.SP + 16;
        // The first point's screen x,y (SXY2) is stored at SP+16/18. The second point from element
        // +8/+12 is then projected, and only its screen position is kept.
        word = Gte.Read(14);
        ps.WriteU32(c.V0, word);
        c.V0 = c.S3 + 8;
        word = ps.ReadU32(c.V0 + 0);
        Gte.Write(0, word);
        word = ps.ReadU32(c.V0 + 4);
        Gte.Write(1, word);
        Gte.Rtps(12, false);
        // Copies the S5 words into record +12 and +24 and the S5 halfwords into record +36 and
        // +48.
        c.V0 = ps.ReadU32(c.S5 + 4);
        ps.WriteU32(c.S0 - 14, c.V0);
        c.V0 = ps.ReadU32(c.S5 + 8);
        ps.WriteU32(c.S0 - 2, c.V0);
        c.V0 = ps.ReadU16(c.S5 + 12);
        ps.WriteU16(c.S0 + 10, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.S5 + 14);
        ps.WriteU16(c.S0 + 22, (ushort)c.V0);
        c.V0 = c.SP + 20;
        word = Gte.Read(14);
        ps.WriteU32(c.V0, word);
        // With flags & 1040 == 16 (bit 16 set, bit 1024 clear), no depth cueing is done: the word
        // at A0+36 goes to record +4 and +28, and the word at A0+40 goes to record +16 and +40.
        c.V0 = ps.ReadU32(c.S1 + 24);
        c.V1 = 16;
        c.V0 = c.V0 & 1040;
        if (c.V0 != c.V1) {
            goto L_8008E290;
        }
        c.A0 = c.A1 << 1;
        goto L_8008E348;
L_8008E290:
        c.A0 = c.A1 << 1;
        c.V1 = ps.ReadU8(c.S1 + 1);
        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V1 = c.A0;
        }
        // Flag 1024 takes the color from element +20 instead of A0+36. The color is loaded into
        // RGBC for depth cueing.
        c.V0 = ps.ReadU16(c.S1 + 24);
        c.V0 = c.V0 & 1024;
        if (c.V0 == 0) {
            goto L_8008E2A0;
        }
        c.A1 = c.V1;
        c.V0 = c.S3 + 20;
        word = ps.ReadU32(c.V0);
        Gte.Write(6, word);
        goto L_8008E2AC;
L_8008E2A0:
        c.A1 = c.V1;
        c.V0 = c.S1 + 16;
        word = ps.ReadU32(c.V0);
        Gte.Write(6, word);
L_8008E2AC:
        c.V0 = ps.ReadU8(c.S1 + 27);
        c.A0 = ps.ReadU32(c.SP + 40);
        c.V1 = c.A1 << (int)(c.V0 & 31);
        c.V0 = ((int)c.A0 < 366) ? 1u : 0u;
        if (c.V0 == 0) {
            goto L_8008E2C8;
        }
        c.V0 = c.A0 - 110;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 8);
        goto L_8008E2E8;
L_8008E2C8:
        c.V0 = c.A0 - 110;
L_8008E2E8:
        c.V0 = 4096;
        c.V0 = c.V0 - c.V1;
        Gte.Write(8, (uint)c.V0);
        Gte.Dpcs(12, false);
        c.V0 = c.S2 + 4;
        word = Gte.Read(22);
        ps.WriteU32(c.V0, word);
        // With flag 1024, all four vertex colors equal record +4. Otherwise the A0+40 color is
        // cued with the same IR0 into record +16, copied to +40, and record +4 is copied to +28.
        c.V0 = ps.ReadU16(c.S1 + 24);
        c.V0 = c.V0 & 1024;
        if (c.V0 == 0) {
            c.V0 = c.S1 + 20;
            goto L_8008E33C;
        }
        c.V0 = c.S1 + 20;
        c.V0 = ps.ReadU32(c.S0 - 22);
        c.V1 = c.V0;
        c.A0 = c.V0;
        ps.WriteU32(c.S0 - 10, c.V0);
        ps.WriteU32(c.S0 + 2, c.V1);
        ps.WriteU32(c.S0 + 14, c.A0);
        goto L_8008E368;
L_8008E33C:
        word = ps.ReadU32(c.V0);
        Gte.Write(6, word);
        Gte.Dpcs(12, false);
        c.V0 = ps.ReadU32(c.S0 - 22);
        ps.WriteU32(c.S0 + 2, c.V0);
        c.V0 = c.S2 + 16;
        word = Gte.Read(22);
        ps.WriteU32(c.V0, word);
        c.V0 = ps.ReadU32(c.S0 - 10);
        ps.WriteU32(c.S0 + 14, c.V0);
        goto L_8008E368;
L_8008E348:
        c.V0 = ps.ReadU32(c.S1 + 16);
        ps.WriteU32(c.S0 - 22, c.V0);
        c.V0 = ps.ReadU32(c.S1 + 16);
        ps.WriteU32(c.S0 + 2, c.V0);
        c.V0 = ps.ReadU32(c.S1 + 20);
        ps.WriteU32(c.S0 - 10, c.V0);
        c.V0 = ps.ReadU32(c.S1 + 20);
        ps.WriteU32(c.S0 + 14, c.V0);
L_8008E368:
        c.A0 = c.SP + 24;
        c.V0 = ps.ReadU16(c.SP + 18);
        c.A2 = ps.ReadU16(c.SP + 22);
        c.V1 = ps.ReadU16(c.SP + 20);
        c.A3 = ps.ReadU16(c.SP + 16);
        c.A1 = c.A0;
        ps.WriteU16(c.SP + 28, (ushort)0);
        c.V0 = c.V0 - c.A2;
        c.V1 = c.V1 - c.A3;
        ps.WriteU16(c.SP + 24, (ushort)c.V0);
        ps.WriteU16(c.SP + 26, (ushort)c.V1);
        c.RA = 0x8008E2A8;
        func_800A4BCC(c, m);
        // Each component c becomes ((c << byte A0+46) >> 12) / z, then is forced nonzero with c's
        // sign: at least 1 when c >= 0 and at most -1 when c < 0. For example, c=4096 with shift 8
        // gives 256; z=128 then yields 2, and z=512 yields 0, which becomes 1.
        c.A0 = (uint)(short)ps.ReadU16(c.SP + 24);
        c.V0 = ps.ReadU8(c.S1 + 26);
        c.V1 = ps.ReadU32(c.SP + 40);
        c.V0 = c.A0 << (int)(c.V0 & 31);
        c.V0 = (uint)((int)c.V0 >> 12);
        // z is at least 111 here, so this guard never skips the division.
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.LO;
        if ((int)c.A0 < 0) {
            goto L_8008E2D0;
        }
        if ((int)c.V1 <= 0) {
            c.V0 = 1;
            goto L_8008E2E0;
        }
        c.V0 = 1;
        ps.WriteU16(c.SP + 24, (ushort)c.V1);
        goto L_8008E2E4;
L_8008E2D0:
        c.V0 = c.V1;
        if ((int)c.V1 >= 0) {
            c.V0 = 0xFFFFFFFF;
        }
L_8008E2E0:
        ps.WriteU16(c.SP + 24, (ushort)c.V0);
L_8008E2E4:
        c.A0 = (uint)(short)ps.ReadU16(c.SP + 26);
        c.V0 = ps.ReadU8(c.S1 + 26);
        c.V1 = ps.ReadU32(c.SP + 40);
        c.V0 = c.A0 << (int)(c.V0 & 31);
        c.V0 = (uint)((int)c.V0 >> 12);
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.LO;
        if ((int)c.A0 < 0) {
            c.V0 = c.V1;
            goto L_8008E314;
        }
        c.V0 = c.V1;
        if ((int)c.V1 <= 0) {
            c.V0 = 1;
            goto L_8008E320;
        }
        c.V0 = 1;
        ps.WriteU16(c.SP + 26, (ushort)c.V1);
        goto L_8008E324;
L_8008E314:
        if ((int)c.V0 >= 0) {
            c.V0 = 0xFFFFFFFF;
        }
L_8008E320:
        ps.WriteU16(c.SP + 26, (ushort)c.V0);
L_8008E324:
        c.V0 = ps.ReadU16(c.SP + 16);
        c.V1 = ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ps.WriteU16(c.S0 - 18, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 18);
        c.V1 = ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ps.WriteU16(c.S0 - 16, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 16);
        c.V1 = ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.S0 + 6, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 18);
        c.V1 = ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.S0 + 8, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 20);
        c.V1 = ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ps.WriteU16(c.S0 - 6, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 22);
        c.V1 = ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ps.WriteU16(c.S0 - 4, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 20);
        c.V1 = ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.S0 + 18, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.SP + 22);
        c.V1 = ps.ReadU16(c.SP + 26);
        ps.WriteU16(c.S0, (ushort)c.FP);
        c.V0 = c.V0 - c.V1;
        ps.WriteU16(c.S0 + 20, (ushort)c.V0);
        // S0 and S2 both advance by 52, so the S0-relative offsets stay aligned to the next
        // record.
        c.S0 = (uint)(c.S0 + 52);
        // Links the record at the ordering table entry (scratchpad +156) + 4*z; for example, z=200
        // uses offset 800. The record's tag keeps its top byte and takes the entry's low 24 bits,
        // and the entry takes the record's low 24 bits, making this record the head of that
        // depth's list.
        c.A0 = ps.ReadU32(c.SP + 40);
        c.V0 = 0x1F800000u;
        c.V0 = ps.ReadU32(c.V0 + 156);
        c.V1 = ps.ReadU32(c.S2 + 0);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = ps.ReadU32(c.A0 + 0);
        c.V1 = c.V1 & c.S7;
        c.V0 = c.V0 & c.S6;
        c.V1 = c.V1 | c.V0;
        ps.WriteU32(c.S2 + 0, c.V1);
        c.V1 = c.S2 & c.S6;
        c.V0 = ps.ReadU32(c.A0 + 0);
        c.S2 = (uint)(c.S2 + 52);
        c.V0 = c.V0 & c.S7;
        c.V0 = c.V0 | c.V1;
        ps.WriteU32(c.A0 + 0, c.V0);
L_8008E398:
        c.S4 = (uint)(c.S4 - 1);
        if ((int)c.S4 <= 0) {
            goto L_8008E3B0;
        }
        c.S3 = (uint)(c.S3 + 32);
        goto L_8008E0C4;
L_8008E3B0:
        c.S3 = (uint)(c.S3 + 32);
L_8008E3B8:
        c.At = 0x1F800000u;
        ps.WriteU32(c.At + 16, c.S2);
L_8008E444:
        c.RA = ps.ReadU32(c.SP + 84);
        c.FP = ps.ReadU32(c.SP + 80);
        c.S7 = ps.ReadU32(c.SP + 76);
        c.S6 = ps.ReadU32(c.SP + 72);
        c.S5 = ps.ReadU32(c.SP + 68);
        c.S4 = ps.ReadU32(c.SP + 64);
        c.S3 = ps.ReadU32(c.SP + 60);
        c.S2 = ps.ReadU32(c.SP + 56);
        c.S1 = ps.ReadU32(c.SP + 52);
        c.S0 = ps.ReadU32(c.SP + 48);
        c.SP += 88;
        return;
    }
}

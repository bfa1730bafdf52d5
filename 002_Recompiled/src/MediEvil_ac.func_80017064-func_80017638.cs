/*
 * Three routines share one object P, whose pointer is read from the word at 0x1F8000A4, and its
 * sub-record R at P+0x90; they pass arguments through CpuContext registers and a stack frame taken
 * from SP. Each routine calls func_800485EC with a point built from R's words at 0x1C/0x20/0x24,
 * or from P's position plus R's scaled words. Each may then make six func_800A43B8 calls and one
 * func_80029338 call when bit 0 of the word at 0x800EEE1C is set, and copies P's position
 * halfwords into R at 0x08 and 0x10. R carries state between them: func_80017064 and func_80017638
 * seed R's words at 0x2C, 0x30 and 0x34, which func_800172C0 reads. func_80017064 also stores 10
 * at R+0x18, which func_800172C0 counts down, and the routines pass 1 to 4 as the first argument
 * of func_80046D74. Every routine restores its saved registers, pops its frame and leaves V0 at 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ac
{
    /// <summary>
    /// Offsets R's point by one entry of the table at 0x800E11E0 and advances R's 12-bit phase by
    /// 0x20. It handles a countdown at P+0x62, then branches on the mode byte at offset 6 of the
    /// record pointed to by P+0xC. Mode 0 may call func_80046D74(2, 1) and reseed R, mode 1 may run
    /// the func_800A43B8/func_80029338 block, and any other mode returns at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017064(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 0x48-byte frame saves S0, S1 and RA at 0x38..0x40, which the exit label restores;
        // slots 0x10..0x30 hold the buffers passed to func_80029338.
        c.SP = c.SP - 0x48;
        mem.WriteU32(c.SP + 0x3C, c.S1);
        c.S1 = 0x1F800000;
        c.A3 = 1;
        // S1 keeps the 0x1F800000 base so P can be fetched again from 0x1F8000A4 after each call;
        // P is reloaded there rather than kept in a register.
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        c.V1 = 0x800E0000;
        mem.WriteU32(c.SP + 0x40, c.RA);
        mem.WriteU32(c.SP + 0x38, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 0x90);
        c.V1 = c.V1 + 0x11E0;
        c.A0 = mem.ReadU32(c.S0 + 0x1C);
        c.V0 = mem.ReadU16(c.S0 + 0x0);
        c.A2 = mem.ReadU32(c.S0 + 0x24);
        // R's halfword at 0 is a phase: its low 12 bits select a 4-byte entry of the table at
        // 0x800E11E0, so phases 0..0xFFF cover 4096 entries.
        c.V0 = c.V0 & 0xFFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A1 = mem.ReadU16(c.V0 + 0x0);
        c.V0 = mem.ReadU32(c.S0 + 0x20);
        // Shifting left 16 and then arithmetic right 23 sign-extends the entry's low halfword and
        // divides it by 128, rounding down. An entry of 0x4000 gives 128 and 0xC000 gives -128, so
        // A1 becomes R[0x20]-128 or R[0x20]+128.
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 0x17);
        c.A1 = c.V0 - c.A1;
        c.RA = 0x800170BC;
        // The arguments are R[0x1C], the adjusted R[0x20], R[0x24] and A3 = 1.
        MediEvil_game.func_800485EC(c, m);
        c.V0 = mem.ReadU16(c.S0 + 0x0);
        c.A0 = mem.ReadU32(c.S1 + 0xA4);
        // The phase steps by 0x20 and wraps to 12 bits: 0xFF0 becomes 0x010, so a full cycle takes
        // 128 calls.
        c.V0 = c.V0 + 0x20;
        c.V0 = c.V0 & 0xFFF;
        mem.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 0xC);
        c.V0 = mem.ReadU8(c.V0 + 0x6);
        // The P+0x62 check below runs when the mode byte is 0 or when the signed byte at P+0x5C
        // equals 5; otherwise control goes straight to L0.
        if (c.V0 == 0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
            if (c.V1 != c.V0)
            {
                goto L0;
            }
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x62);
        // Only a P+0x62 value of zero or less triggers func_80048548(0x92, 1). The value is then
        // set to 150 (0x96), and nothing here decrements it, so while it stays positive the call
        // is skipped.
        if ((int)c.V0 > 0)
        {
            c.A0 = 0x92;
        }
        else
        {
            c.A0 = 0x92;
            c.A1 = 1;
            c.RA = 0x80017110;
            MediEvil_game.func_80048548(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V0 = 0x96;
            mem.WriteU16(c.V1 + 0x62, (ushort)(c.V0));
        }
        L0:
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        c.V0 = mem.ReadU32(c.V0 + 0xC);
        c.V1 = mem.ReadU8(c.V0 + 0x6);
        if (c.V1 != 0)
        {
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x800F0000;
                goto L1;
            }
            c.V0 = 0x800F0000;
            goto L2;
        }
        c.V0 = mem.ReadU32(c.V0 + 0x28);
        // In mode 0, R is reseeded only if bit 0x200 is set in the word at offset 0x28 of the mode
        // record.
        c.V0 = c.V0 & 0x200;
        if (c.V0 == 0)
        {
            c.A0 = 2;
            goto L2;
        }
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 0x80017170;
        // After func_80046D74(2, 1), R gets 10 at 0x18 and phase 0. The sign-extended halfwords
        // P+0x14 and P+0x20 go to 0x2C and 0x34, and 0x30 is zeroed; func_800172C0 reads these
        // words.
        MediEvil_game.func_80046D74(c, m);
        c.V1 = mem.ReadU32(c.S1 + 0xA4);
        c.V0 = 10;
        mem.WriteU32(c.S0 + 0x18, c.V0);
        mem.WriteU16(c.S0 + 0x0, (ushort)(0));
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x14);
        mem.WriteU32(c.S0 + 0x30, 0);
        mem.WriteU32(c.S0 + 0x2C, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x20);
        mem.WriteU32(c.S0 + 0x34, c.V0);
        goto L2;
        L1:
        c.V0 = mem.ReadU32(c.V0 - 0x11E4);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0)
        {
            c.RA = 0x800171B4;
            MediEvil_game.func_800A43B8(c, m);
            // The first three func_800A43B8 results are each masked to 0..127 and stored as bytes
            // at SP+0x10..0x12; the vector at SP+0x18..0x20 is fixed at (0, 0x4000, 0).
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x10, (byte)(c.V0));
            c.RA = 0x800171C0;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x11, (byte)(c.V0));
            c.RA = 0x800171CC;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x12, (byte)(c.V0));
            c.V0 = 0x4000;
            mem.WriteU32(c.SP + 0x18, 0);
            mem.WriteU32(c.SP + 0x1C, c.V0);
            mem.WriteU32(c.SP + 0x20, 0);
            c.RA = 0x800171E8;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x24);
            // The next three results are masked to 0..31 and added to P's coordinate minus 16,
            // giving a point within -16..+15 of P on each axis. For example, a coordinate of 1000
            // and a result of 0x25 give 1000 - 16 + 5 = 989.
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x28, c.V1);
            c.RA = 0x80017208;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x28);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x2C, c.V1);
            c.RA = 0x80017228;
            MediEvil_game.func_800A43B8(c, m);
            // func_80029338 receives the point at SP+0x28, the vector at SP+0x18, the byte triple
            // at SP+0x10 and A3 = 0.
            c.A0 = c.SP + 0x28;
            c.A1 = c.SP + 0x18;
            c.A2 = c.SP + 0x10;
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.A3 = 0;
            c.V1 = mem.ReadU32(c.V1 + 0x2C);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x30, c.V1);
            c.RA = 0x80017254;
            MediEvil_game.func_80029338(c, m);
        }
        // Both halfword triples in R take the low 16 bits of P's words at 0x24, 0x28 and 0x2C. The
        // middle value of the second triple, at 0x12, is written twice and ends up 0x20 smaller
        // than the first.
        c.V1 = mem.ReadU32(c.S1 + 0xA4);
        c.V0 = mem.ReadU16(c.V1 + 0x24);
        mem.WriteU16(c.S0 + 0x8, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.V1 + 0x28);
        mem.WriteU16(c.S0 + 0xA, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.V1 + 0x2C);
        mem.WriteU16(c.S0 + 0xC, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.V1 + 0x24);
        mem.WriteU16(c.S0 + 0x10, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.V1 + 0x28);
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        c.V1 = mem.ReadU16(c.V1 + 0x2C);
        c.V0 = c.V0 - 0x20;
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        mem.WriteU16(c.S0 + 0x14, (ushort)(c.V1));
        L2:
        c.RA = mem.ReadU32(c.SP + 0x40);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        c.V0 = 0;
        c.SP = c.SP + 0x48;
    }
    /// <summary>
    /// Calls func_800485EC with P's position plus R's scaled words and updates R[0x30]. It passes
    /// the old and current positions to func_8003B088 and counts R[0x18] down. When the count goes
    /// negative, it stores P's position in R and branches on the mode byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800172C0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x68;
        mem.WriteU32(c.SP + 0x54, c.S1);
        c.S1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 0x60, c.RA);
        mem.WriteU32(c.SP + 0x5C, c.S3);
        mem.WriteU32(c.SP + 0x58, c.S2);
        mem.WriteU32(c.SP + 0x50, c.S0);
        c.V0 = mem.ReadU32(c.V1 + 0x24);
        c.S0 = mem.ReadU32(c.V1 + 0x90);
        // P's three position words are copied to SP+0x18..0x20 before func_800485EC runs; this
        // copy later becomes func_8003B088's first argument.
        mem.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x28);
        mem.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x2C);
        mem.WriteU32(c.SP + 0x20, c.V0);
        c.A0 = mem.ReadU32(c.S0 + 0x2C);
        c.V0 = mem.ReadU32(c.V1 + 0x24);
        c.A1 = mem.ReadU32(c.S0 + 0x30);
        c.A2 = mem.ReadU32(c.S0 + 0x34);
        // Each argument is P's coordinate plus an R word scaled by an arithmetic shift: 0x2C and
        // 0x34 by >>7, 0x30 by >>3. For example, R[0x30] = -64 adds -8 to the middle coordinate.
        c.A0 = (uint)((int)c.A0 >> 0x7);
        c.A0 = c.V0 + c.A0;
        c.V0 = mem.ReadU32(c.V1 + 0x28);
        c.A1 = (uint)((int)c.A1 >> 0x3);
        c.A1 = c.V0 + c.A1;
        c.V0 = mem.ReadU32(c.V1 + 0x2C);
        c.A2 = (uint)((int)c.A2 >> 0x7);
        c.A2 = c.V0 + c.A2;
        c.V0 = 0x800F0000;
        // S3 holds the pointer stored at 0x800EE978 (0x800F0000 - 0x1688); its word at 0x2C is the
        // counter used in mode 0 below.
        c.S3 = mem.ReadU32(c.V0 - 0x1688);
        c.A3 = 1;
        c.RA = 0x80017344;
        MediEvil_game.func_800485EC(c, m);
        c.V1 = mem.ReadU32(c.S0 + 0x30);
        // Until R[0x30] drops below -255, it becomes 2*v - 1 on each call. Starting from the 0
        // stored by func_80017064, it runs -1, -3, -7, ..., -255, -511 and then stays put; a
        // positive start grows instead.
        c.V0 = (uint)((int)c.V1 < -0xFF ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.SP + 0x18;
        }
        else
        {
            c.A0 = c.SP + 0x18;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 - 1;
            mem.WriteU32(c.S0 + 0x30, c.V0);
        }
        c.A1 = mem.ReadU32(c.S1 + 0xA4);
        c.A3 = 1;
        c.A2 = mem.ReadU32(c.A1 + 0x80);
        c.A1 = c.A1 + 0x24;
        c.A2 = c.A2 + 0x40;
        c.RA = 0x8001737C;
        // func_8003B088 gets the saved copy, P+0x24, the pointer at P+0x80 plus 0x40, and A3 = 1.
        // Afterwards, bit 0x20000 is set in the first word of the record at P+0x80.
        MediEvil_game.func_8003B088(c, m);
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        c.A0 = mem.ReadU32(c.V0 + 0x80);
        c.V0 = mem.ReadU32(c.A0 + 0x0);
        c.V1 = 0x20000;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0 + 0x0, c.V0);
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x11E4);
        c.V0 = c.V0 & 0x1;
        // This is the same gated block as in func_80017064, with the byte triple at SP+0x28, the
        // fixed vector at SP+0x30 and the jittered point at SP+0x40.
        if (c.V0 != 0)
        {
            c.RA = 0x800173BC;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x28, (byte)(c.V0));
            c.RA = 0x800173C8;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x29, (byte)(c.V0));
            c.RA = 0x800173D4;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x2A, (byte)(c.V0));
            c.V0 = 0x4000;
            mem.WriteU32(c.SP + 0x30, 0);
            mem.WriteU32(c.SP + 0x34, c.V0);
            mem.WriteU32(c.SP + 0x38, 0);
            c.RA = 0x800173F0;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x24);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x40, c.V1);
            c.RA = 0x80017410;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x28);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x44, c.V1);
            c.RA = 0x80017430;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.SP + 0x40;
            c.A1 = c.SP + 0x30;
            c.A2 = c.SP + 0x28;
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.A3 = 0;
            c.V1 = mem.ReadU32(c.V1 + 0x2C);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x48, c.V1);
            c.RA = 0x8001745C;
            MediEvil_game.func_80029338(c, m);
        }
        c.A1 = mem.ReadU32(c.S1 + 0xA4);
        c.V1 = mem.ReadU32(c.S0 + 0x18);
        c.V0 = mem.ReadU16(c.A1 + 0x24);
        mem.WriteU16(c.S0 + 0x8, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x28);
        mem.WriteU16(c.S0 + 0xA, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x2C);
        mem.WriteU16(c.S0 + 0xC, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x24);
        mem.WriteU16(c.S0 + 0x10, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x28);
        // R[0x18] is decremented after the halfword copy. Starting from the 10 stored by
        // func_80017064, the eleventh call drives it to -1 and takes the branch below.
        c.V1 = c.V1 - 0x1;
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        c.A0 = mem.ReadU16(c.A1 + 0x2C);
        c.V0 = c.V0 - 0x20;
        mem.WriteU32(c.S0 + 0x18, c.V1);
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        if ((int)c.V1 >= 0)
        {
            mem.WriteU16(c.S0 + 0x14, (ushort)(c.A0));
        }
        else
        {
            mem.WriteU16(c.S0 + 0x14, (ushort)(c.A0));
            // On expiry, R's words at 0x1C..0x24 take P's position; func_80017064 and
            // func_80017638 read these as their base point.
            c.V0 = mem.ReadU32(c.A1 + 0x24);
            mem.WriteU32(c.S0 + 0x1C, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x28);
            mem.WriteU32(c.S0 + 0x20, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x2C);
            mem.WriteU32(c.S0 + 0x24, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0xC);
            c.V1 = mem.ReadU8(c.V0 + 0x6);
            // Mode byte 0 runs the sequence below, 1 jumps to L1 for func_80046D74(1, 1), and any
            // other value returns.
            if (c.V1 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.A0 = 1;
                    goto L1;
                }
                c.A0 = 1;
                goto L2;
            }
            c.A0 = 3;
            c.A1 = 1;
            c.RA = 0x80017510;
            // After func_80046D74(3, 1), R[0x18] restarts at 120 and S3's counter at 0x2C is
            // incremented before func_80048548(0x93, 0).
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 0x93;
            c.V0 = 0x78;
            mem.WriteU32(c.S0 + 0x18, c.V0);
            c.V0 = mem.ReadU32(c.S3 + 0x2C);
            c.A1 = 0;
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.S3 + 0x2C, c.V0);
            c.RA = 0x80017530;
            MediEvil_game.func_80048548(c, m);
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = 0x100000;
            c.A3 = c.A3 | 0x60E0;
            c.V0 = 0x800E0000;
            // S1 is reused as the base of a word table at 0x800D98BC, whose entries at 0x52C,
            // 0x530, 0x534, 0x598 and 0x59C become A0 for func_80078208.
            c.S1 = c.V0 - 0x6744;
            c.V1 = 0x80020000;
            c.S2 = 0x1000;
            c.A0 = mem.ReadU32(c.S1 + 0x52C);
            c.V0 = mem.ReadU32(c.S3 + 0x2C);
            // S0 points at two words at 0x8001B874: the first gets the counter and the second gets
            // 6 minus the counter, so counter 2 stores 2 and 4. This pointer and 0x1000 fill the
            // stack argument slots SP+0x14 and SP+0x10.
            c.S0 = c.V1 - 0x478C;
            mem.WriteU32(c.V1 - 0x478C, c.V0);
            c.T0 = mem.ReadU32(c.S3 + 0x2C);
            c.V0 = 0x6;
            mem.WriteU32(c.SP + 0x10, c.S2);
            mem.WriteU32(c.SP + 0x14, c.S0);
            c.V0 = c.V0 - c.T0;
            mem.WriteU32(c.S0 + 0x4, c.V0);
            c.RA = 0x8001757C;
            // On this path, the first call uses entry 0x52C with A1 = A2 = 0 and A3 = 0x1060E0.
            MediEvil_game.func_80078208(c, m);
            c.V1 = mem.ReadU32(c.S3 + 0x2C);
            // A second func_80078208 call depends on the counter. Below 6, it uses entry 0x598 for
            // 1, 0x59C for 5 and 0x530 otherwise, with the 0x1000 and S0 stack arguments. At 6 or
            // more, it uses entry 0x534 with both stack arguments zero.
            c.V0 = (uint)((int)c.V1 < 0x6 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.V0 = 5;
                }
                else
                {
                    c.V0 = 5;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A0 = mem.ReadU32(c.S1 + 0x598);
                    c.A3 = 0x100000;
                    goto L0;
                }
                if (c.V1 != c.V0)
                {
                    c.A1 = 0;
                }
                else
                {
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A0 = mem.ReadU32(c.S1 + 0x59C);
                    c.A3 = 0x100000;
                    goto L0;
                }
                c.A2 = c.A1;
                c.A3 = 0x100000;
                c.A0 = mem.ReadU32(c.S1 + 0x530);
                L0:
                c.A3 = c.A3 | 0x60E0;
                mem.WriteU32(c.SP + 0x10, c.S2);
                mem.WriteU32(c.SP + 0x14, c.S0);
                c.RA = 0x800175E0;
                MediEvil_game.func_80078208(c, m);
                goto L2;
            }
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = 0x100000;
            c.A0 = mem.ReadU32(c.S1 + 0x534);
            c.A3 = c.A3 | 0x60E0;
            mem.WriteU32(c.SP + 0x10, 0);
            mem.WriteU32(c.SP + 0x14, 0);
            c.RA = 0x80017608;
            MediEvil_game.func_80078208(c, m);
            goto L2;
            L1:
            c.A1 = c.A0;
            c.RA = 0x80017618;
            MediEvil_game.func_80046D74(c, m);
        }
        L2:
        c.RA = mem.ReadU32(c.SP + 0x60);
        c.S3 = mem.ReadU32(c.SP + 0x5C);
        c.S2 = mem.ReadU32(c.SP + 0x58);
        c.S1 = mem.ReadU32(c.SP + 0x54);
        c.S0 = mem.ReadU32(c.SP + 0x50);
        c.V0 = 0;
        c.SP = c.SP + 0x68;
    }
    /// <summary>
    /// Offsets R's point by three table entries read at 2, 5 and 7 times R's phase, and advances
    /// the phase by 0x10. It then follows the same func_8003B088, flag, block and countdown steps
    /// as func_800172C0; on expiry it reseeds R and calls func_80046D74(4, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017638(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x58;
        mem.WriteU32(c.SP + 0x4C, c.S1);
        c.S1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 0x50, c.RA);
        mem.WriteU32(c.SP + 0x48, c.S0);
        c.V0 = mem.ReadU32(c.V1 + 0x24);
        c.S0 = mem.ReadU32(c.V1 + 0x90);
        c.T0 = 0x800E0000;
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x28);
        c.T0 = c.T0 + 0x11E0;
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x2C);
        c.A3 = 1;
        mem.WriteU32(c.SP + 0x18, c.V0);
        // The phase is read as a signed halfword and multiplied by 2, 5 and 7 through shifts and
        // adds. Each product is masked to 12 bits and scaled by 4 to index the table at
        // 0x800E11E0, and (A2<<3)&0x3FF8 equals ((2*A2)&0xFFF)*4. For example, phase 0x100 reads
        // entries 0x200, 0x500 and 0x700.
        c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0x0);
        c.V1 = mem.ReadU32(c.S0 + 0x1C);
        c.V0 = c.A2 << 3;
        c.V0 = c.V0 & 0x3FF8;
        c.V0 = c.V0 + c.T0;
        c.A0 = mem.ReadU16(c.V0 + 0x0);
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 & 0xFFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.T0;
        c.A1 = mem.ReadU16(c.V0 + 0x0);
        c.V0 = c.A2 << 3;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 & 0xFFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.T0;
        c.A2 = mem.ReadU16(c.V0 + 0x0);
        c.V0 = mem.ReadU32(c.S0 + 0x24);
        // Entries are sign-extended and shifted: the 2x and 7x entries by >>5 and the 5x entry by
        // >>6. An entry of 0x1000 therefore subtracts 128 from R[0x1C] or R[0x24] but 64 from
        // R[0x20].
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 0x15);
        c.A0 = c.V1 - c.A0;
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 0x16);
        c.A2 = c.A2 << 16;
        c.A2 = (uint)((int)c.A2 >> 0x15);
        c.V1 = mem.ReadU32(c.S0 + 0x20);
        c.A2 = c.V0 - c.A2;
        c.A1 = c.V1 - c.A1;
        c.RA = 0x800176F0;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = c.SP + 0x10;
        c.A3 = 1;
        c.V0 = mem.ReadU16(c.S0 + 0x0);
        c.A1 = mem.ReadU32(c.S1 + 0xA4);
        // The phase steps by 0x10 and is stored unmasked. Lookups mask to 12 bits and 0x10000 is a
        // multiple of 0x1000, so wrapping at 16 bits keeps the entry sequence continuous.
        c.V0 = c.V0 + 0x10;
        mem.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
        c.A2 = mem.ReadU32(c.A1 + 0x80);
        c.A1 = c.A1 + 0x24;
        c.A2 = c.A2 + 0x40;
        c.RA = 0x80017718;
        // This matches func_800172C0's call: the position saved at SP+0x10 before func_800485EC,
        // P+0x24, P[0x80]+0x40 and A3 = 1. Bit 0x20000 is then set in that record's first word.
        MediEvil_game.func_8003B088(c, m);
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        c.A0 = mem.ReadU32(c.V0 + 0x80);
        c.V0 = mem.ReadU32(c.A0 + 0x0);
        c.V1 = 0x20000;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0 + 0x0, c.V0);
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x11E4);
        c.V0 = c.V0 & 0x1;
        // This is the same gated block, with buffers at SP+0x20, SP+0x28 and SP+0x38.
        if (c.V0 != 0)
        {
            c.RA = 0x80017758;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x20, (byte)(c.V0));
            c.RA = 0x80017764;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x21, (byte)(c.V0));
            c.RA = 0x80017770;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7F;
            mem.WriteU8(c.SP + 0x22, (byte)(c.V0));
            c.V0 = 0x4000;
            mem.WriteU32(c.SP + 0x28, 0);
            mem.WriteU32(c.SP + 0x2C, c.V0);
            mem.WriteU32(c.SP + 0x30, 0);
            c.RA = 0x8001778C;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x24);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x38, c.V1);
            c.RA = 0x800177AC;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V1 = mem.ReadU32(c.V1 + 0x28);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x3C, c.V1);
            c.RA = 0x800177CC;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.SP + 0x38;
            c.A1 = c.SP + 0x28;
            c.A2 = c.SP + 0x20;
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.A3 = 0;
            c.V1 = mem.ReadU32(c.V1 + 0x2C);
            c.V0 = c.V0 & 0x1F;
            c.V1 = c.V1 - 0x10;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 0x40, c.V1);
            c.RA = 0x800177F8;
            MediEvil_game.func_80029338(c, m);
        }
        c.A1 = mem.ReadU32(c.S1 + 0xA4);
        c.V1 = mem.ReadU32(c.S0 + 0x18);
        c.V0 = mem.ReadU16(c.A1 + 0x24);
        mem.WriteU16(c.S0 + 0x8, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x28);
        mem.WriteU16(c.S0 + 0xA, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x2C);
        mem.WriteU16(c.S0 + 0xC, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x24);
        mem.WriteU16(c.S0 + 0x10, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A1 + 0x28);
        c.V1 = c.V1 - 0x1;
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        c.A0 = mem.ReadU16(c.A1 + 0x2C);
        c.V0 = c.V0 - 0x20;
        mem.WriteU32(c.S0 + 0x18, c.V1);
        mem.WriteU16(c.S0 + 0x12, (ushort)(c.V0));
        // When R[0x18] goes negative, R takes P's position at 0x1C..0x24 and has 0x2C, 0x30 and
        // 0x34 seeded as func_80017064 does. func_80046D74(4, 1) is then called, with no mode
        // test.
        if ((int)c.V1 >= 0)
        {
            mem.WriteU16(c.S0 + 0x14, (ushort)(c.A0));
        }
        else
        {
            mem.WriteU16(c.S0 + 0x14, (ushort)(c.A0));
            c.V0 = mem.ReadU32(c.A1 + 0x24);
            mem.WriteU32(c.S0 + 0x1C, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x28);
            mem.WriteU32(c.S0 + 0x20, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x2C);
            mem.WriteU32(c.S0 + 0x24, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x14);
            c.A0 = 4;
            mem.WriteU32(c.S0 + 0x30, 0);
            mem.WriteU32(c.S0 + 0x2C, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x20);
            c.A1 = 1;
            mem.WriteU32(c.S0 + 0x34, c.V0);
            c.RA = 0x80017898;
            MediEvil_game.func_80046D74(c, m);
        }
        // Restores S0, S1 and RA, returns V0 = 0 and releases the 0x58-byte frame.
        c.RA = mem.ReadU32(c.SP + 0x50);
        c.S1 = mem.ReadU32(c.SP + 0x4C);
        c.S0 = mem.ReadU32(c.SP + 0x48);
        c.V0 = 0;
        c.SP = c.SP + 0x58;
    }
}

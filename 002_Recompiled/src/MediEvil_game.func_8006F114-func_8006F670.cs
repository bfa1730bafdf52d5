/*
 * Small routines over shared game state, reached through GP-relative words and fixed addresses,
 * all working on CpuContext register fields and a PSMemory view. One pair of routines steps an
 * index modulo 15 and copies the selected table string into a buffer. Another pair sets and
 * releases bit 0 of the word at GP+0x760, with GP+0x72C recording whether the release may clear
 * it. func_8006F378 adds 24 coloured records to a list, and func_8006F1DC calls it before nudging
 * two clamped halfwords. The remaining routines manage the block held at GP+0x738: they fill its
 * pointers lazily, free them, and step per-slot state words at +0x4D4 from a (kind, value) pair in
 * A0/A1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Advances the counter at GP+0x720 by one, wrapping at 15. For unsigned 32-bit values, the
    /// high word of the product with 0x88888889, shifted right by 3, is the quotient by 15. That
    /// quotient times 15 (x*16 - x) is then subtracted to leave the remainder. Trace for a stored
    /// 14: 15*0x88888889 = 0x800000007, HI = 8, 8&gt;&gt;3 = 1, 1*15 = 15, 15-15 = 0, so 0 is
    /// written back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F114(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F114
        c.V1 = mem.ReadU32(c.GP + 0x720);
        c.V0 = 0x88880000u;
        c.V0 = c.V0 | 0x8889u;
        c.V1 = c.V1 + 1;
        ulong mult_0x8006F128 = (ulong)c.V1 * (ulong)c.V0;
        c.LO = (uint)mult_0x8006F128;
        c.HI = (uint)(mult_0x8006F128 >> 32);
        c.A1 = c.HI;
        c.A0 = c.A1 >> 3;
        c.V0 = c.A0 << 4;
        c.V0 = c.V0 - c.A0;
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.GP + 0x720, c.V1);
    }

    /// <summary>
    /// Copies the string selected by the counter at GP+0x720 into the buffer whose address is the
    /// word at (GP+0x610)+0x18, then records that buffer address at GP+0x624. The table has 8-byte
    /// entries whose first word points to the text, so index 2 reads its pointer from
    /// 0x800DD0CC+16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F148(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F148
        c.V1 = 0x800E0000u;
        c.A1 = c.V1 - 0x2F34;
        c.V0 = mem.ReadU32(c.GP + 0x720);
        c.V1 = mem.ReadU32(c.GP + 0x610);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 0x18);
        c.V0 = mem.ReadU8(c.V0);
        c.A0 = 1u;
        goto L_8006F198;
    L_8006F17C:
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.GP + 0x720);
        c.V1 = mem.ReadU32(c.GP + 0x610);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V1 = mem.ReadU32(c.V1 + 0x18);
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 + c.A0;
        c.V0 = mem.ReadU8(c.V0);
        c.A0 = c.A0 + 1;
    // The byte is stored before the zero test, so the copy always includes the terminator; an
    // empty source writes just that one zero byte. A0 is the offset of the next byte, and each
    // pass re-reads both base pointers from memory.
    L_8006F198:
        mem.WriteU8(c.V1, (byte)(c.V0));
        c.V0 = c.V0 & 0xff;
        if (c.V0 != 0) goto L_8006F17C;
        c.V0 = mem.ReadU32(c.GP + 0x610);
        c.V0 = mem.ReadU32(c.V0 + 0x18);
        // Forcing byte 15 to zero limits the text seen through the buffer to at most 15
        // characters, even when the source is longer.
        mem.WriteU8(c.V0 + 0xF, (byte)(0));
        c.V0 = mem.ReadU32(c.GP + 0x610);
        c.V0 = mem.ReadU32(c.V0 + 0x18);
        mem.WriteU32(c.GP + 0x624, c.V0);
    }

    /// <summary>
    /// Calls func_8006F378 first, then func_80078C74 with A0..A3 = 0x10, 0xA, 0x1E0, 0xDC, plus
    /// 0xFFFFFF and the word at GP+0x5E0 placed at SP+0x10 and SP+0x14 of its 0x20-byte frame. It
    /// then tests bits of the word at 0x800F192C to adjust two signed halfwords at 0x800EEE4C+0xE
    /// and +0x10.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F1DC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F1DC
        c.SP = c.SP - 0x20;
        mem.WriteU32(c.SP + 0x18, c.RA);
        c.RA = 0x8006F1EC;
        func_8006F378(c, m);
        c.V1 = 0xFF0000u;
        c.V1 = c.V1 | 0xFFFFu;
        c.A0 = 0x10;
        c.A1 = 0xA;
        c.A2 = 0x1E0;
        c.V0 = mem.ReadU32(c.GP + 0x5E0);
        c.A3 = 0xDC;
        mem.WriteU32(c.SP + 0x10, c.V1);
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.RA = 0x8006F214;
        func_80078C74(c, m);
        c.V0 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V0 + 0x192C);
        c.V0 = 0x10000u;
        c.V0 = c.V1 & c.V0;
        // Bit 0x10000 is tested first and wins over bit 0x20000, so the halfword at +0xE changes
        // at most once per call.
        if (c.V0 == 0) { c.V0 = 0x800F0000u; goto L_8006F238; }
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 - 0x11B4;
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0xe);
        c.V1 = c.V0 - 0x2;
        c.V0 = (int)c.V1 < -8 ? 1u : 0;
        // Lowers it by 2 with a floor of -8: a stored -7 gives -9, which is below -8, so -8 is
        // written.
        if (c.V0 == 0) goto L_8006F264;
        c.V1 = 0xFFFFFFF8u;
        goto L_8006F264;
    L_8006F238:
        c.V0 = 0x20000u;
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0) { c.V0 = 0x800F0000u; goto L_8006F2A8; }
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 - 0x11B4;
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0xe);
        c.V1 = c.V0 + 0x2;
        c.V0 = (int)c.V1 < 17 ? 1u : 0;
        // Raises it by 2 with a ceiling of 16: a stored 15 gives 17, which is not below 17, so 16
        // is written.
        if (c.V0 == 0) { c.V1 = 0x10; }
    L_8006F264:
        mem.WriteU16(c.A0 + 0xe, (ushort)(c.V1));
    L_8006F2A8:
        c.V0 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V0 + 0x192C);
        c.V0 = 0x40000u;
        c.V0 = c.V1 & c.V0;
        // Same pattern for +0x10, with the flags word read again. Bit 0x40000, checked first,
        // lowers the value by 1 but not below 0; otherwise bit 0x80000 raises it by 1, up to 16.
        if (c.V0 == 0) { c.V0 = 0x800F0000u; goto L_8006F2C0; }
        c.V0 = 0x800F0000u;
        c.V1 = c.V0 - 0x11B4;
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x10);
        c.V0 = c.V0 - 0x1;
        if ((int)c.V0 < 0) { c.V0 = 0; }
        mem.WriteU16(c.V1 + 0x10, (ushort)(c.V0));
        goto L_8006F2E4;
    L_8006F2C0:
        c.V0 = 0x80000u;
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0) { c.V0 = 0x800F0000u; goto L_8006F2E4; }
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 - 0x11B4;
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x10);
        c.V1 = c.V0 + 0x1;
        c.V0 = (int)c.V1 < 17 ? 1u : 0;
        if (c.V0 == 0) { c.V1 = 0x10; }
        mem.WriteU16(c.A0 + 0x10, (ushort)(c.V1));
    L_8006F2E4:
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 - 0x11B4;
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0xe);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x10);
        c.RA = 0x8006F30C;
        // Both halfwords are re-read after any update, so func_8009C0FC receives the clamped
        // values, sign-extended.
        func_8009C0FC(c, m);
        c.RA = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// Claims bit 0 of the word at GP+0x760. If the bit is already set, GP+0x72C becomes 0 and
    /// nothing else changes; otherwise GP+0x72C becomes 1 and the bit is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F31C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F31C
        c.V1 = mem.ReadU32(c.GP + 0x760);
        c.V0 = c.V1 & 1;
        if (c.V0 != 0) goto L_8006F32C;
        c.V0 = 1;
        goto L_8006F34C;
    L_8006F32C:
        c.V0 = 1;
        mem.WriteU32(c.GP + 0x72C, 0u);
        return;
    L_8006F34C:
        mem.WriteU32(c.GP + 0x72C, c.V0);
        c.V0 = c.V1 | c.V0;
        mem.WriteU32(c.GP + 0x760, c.V0);
    }

    /// <summary>
    /// Releases the claim made by func_8006F31C. Bit 0 of GP+0x760 is cleared only when GP+0x72C
    /// equals 1, so a caller that found the bit taken leaves it set. GP+0x72C itself is not reset
    /// here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F350(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F350
        c.V1 = mem.ReadU32(c.GP + 0x72C);
        c.V0 = 0x1;
        if (c.V1 != c.V0) goto L_8006F36C;
        c.V1 = 0xFFFFFFFEu;
        c.V0 = mem.ReadU32(c.GP + 0x760);
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.GP + 0x760, c.V0);
        return;
    L_8006F36C:
        c.V1 = 0xFFFFFFFEu;
    }

    /// <summary>
    /// Builds 24 records of 0x18 bytes at the write pointer held at 0x1F800010, links each into the
    /// list reached through the word at 0x1F80009C, and stores the advanced pointer back. Nothing
    /// is written unless the pointer is below a limit: the table word at 0x800EDDFC chosen by the
    /// word at 0x1F800004, plus 0x25C0. S0–S2 are saved in a 0x10-byte frame and restored on both
    /// paths.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F378(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F378
        c.SP = c.SP - 0x10;
        c.V0 = 0x800F0000u;
        c.V1 = 0x1F800000u;
        c.V1 = mem.ReadU32(c.V1 + 0x4);
        c.V0 = c.V0 - 0x2204;
        mem.WriteU32(c.SP + 0x8, c.S2);
        mem.WriteU32(c.SP + 0x4, c.S1);
        mem.WriteU32(c.SP, c.S0);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1);
        c.T0 = 0x1F800000u;
        c.T0 = mem.ReadU32(c.T0 + 0x10);
        c.V0 = c.V0 + 0x25C0;
        c.V0 = c.T0 < c.V0 ? 1u : 0;
        if (c.V0 == 0) { c.S1 = 5; goto L_8006F4C0; }
        c.S1 = 5;
        c.T2 = 0x5C;
        c.T6 = 0;
        c.T4 = c.T6;
        c.S0 = 0x28;
        c.V0 = 0x800E0000u;
        c.S2 = c.V0 - 0x2EBC;
        c.T5 = 0xFF0000u;
        c.T5 = c.T5 | 0xFFFFu;
    // Outer loop over two rows (T4 = 0, 1). Row 0 has 8 cells, each 0x1E >> 0 = 30 wide; row 1 has
    // 16 cells, each 15 wide. Both rows therefore span x from 0x88 (136) to 376, since A3 restarts
    // at 0x88. T2 is the top y, starting at 0x5C and moving down 0x14 per row, and T3 = T2 + 0x14
    // is the bottom.
    L_8006F430:
        Interrupts.Poll(c, m);
        c.A3 = 0x88;
        c.V0 = 0x1E;
        c.T9 = (uint)((int)c.V0 >> (int)((c.T4 & 31)));
        c.V0 = 0x8;
        c.V0 = c.V0 << (int)((c.T4 & 31));
        if (c.V0 == 0) { c.T1 = 0; goto L_8006F49C; }
        c.T1 = 0;
        c.T3 = c.T2 + 0x14;
        c.T7 = 0xFF000000u;
        c.T8 = c.V0;
        c.V0 = c.T6 << 2;
        c.A2 = c.V0 + c.S2;
        c.A1 = c.T0 + 0x6;
    // Each record gets byte 5 at +3, byte 0x28 at +7, and colour bytes at +4..+6 from the 4-byte
    // entry at 0x800DD144 + T6*4. It also gets four x/y halfword pairs from +8 to +0x16: (left,
    // top), (right, top), (left, bottom), (right, bottom). T6 is not reset between rows, so the 24
    // records use 24 consecutive colour entries.
    L_8006F468:
        Interrupts.Poll(c, m);
        c.V0 = c.A3 + c.T9;
        mem.WriteU16(c.A1 + 0x2, (ushort)(c.A3));
        mem.WriteU16(c.A1 + 0xa, (ushort)(c.A3));
        c.A3 = c.V0;
        mem.WriteU8(c.A1 + 0xfffffffd, (byte)(c.S1));
        mem.WriteU8(c.A1 + 0x1, (byte)(c.S0));
        mem.WriteU16(c.A1 + 0x4, (ushort)(c.T2));
        mem.WriteU16(c.A1 + 0x6, (ushort)(c.A3));
        mem.WriteU16(c.A1 + 0x8, (ushort)(c.T2));
        mem.WriteU16(c.A1 + 0xc, (ushort)(c.T3));
        mem.WriteU16(c.A1 + 0xe, (ushort)(c.A3));
        mem.WriteU16(c.A1 + 0x10, (ushort)(c.T3));
        c.V0 = mem.ReadU8(c.A2);
        c.T6 = c.T6 + 1;
        mem.WriteU8(c.A1 + 0xfffffffe, (byte)(c.V0));
        c.V0 = mem.ReadU8(c.A2 + 0x1);
        c.T1 = c.T1 + 1;
        mem.WriteU8(c.A1 + 0xffffffff, (byte)(c.V0));
        c.V0 = mem.ReadU8(c.A2 + 0x2);
        c.A2 = c.A2 + 0x4;
        mem.WriteU8(c.A1 + 0x0, (byte)(c.V0));
        c.A1 = c.A1 + 0x18;
        c.A0 = 0x1F800000u;
        c.A0 = mem.ReadU32(c.A0 + 0x9C);
        // Splices the record in after the link word at (list base)+4. The record's low 24 bits
        // take the link's old target, and the link's low 24 bits take the record's address; each
        // word keeps its own top byte. Each new record therefore lands ahead of those added before
        // it.
        c.V0 = mem.ReadU32(c.T0);
        c.V1 = mem.ReadU32(c.A0 + 0x4);
        c.V0 = c.V0 & c.T7;
        c.V1 = c.V1 & c.T5;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.T0 & c.T5;
        mem.WriteU32(c.T0, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x4);
        c.V0 = c.V0 & c.T7;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0 + 0x4, c.V0);
        c.V0 = c.T1 < c.T8 ? 1u : 0;
        if (c.V0 == 0) goto L_8006F498;
        c.T0 = c.T0 + 0x18;
        goto L_8006F468;
    L_8006F498:
        c.T0 = c.T0 + 0x18;
    L_8006F49C:
        c.T4 = c.T4 + 1;
        c.V0 = c.T4 < 2u ? 1u : 0;
        if (c.V0 == 0) goto L_8006F4AC;
        c.T2 = c.T2 + 0x14;
        goto L_8006F430;
    L_8006F4AC:
        c.T2 = c.T2 + 0x14;
        c.At = 0x1F800000u;
        // 24 records of 0x18 bytes advance the stored pointer by 0x240 in all.
        mem.WriteU32(c.At + 0x10, c.T0);
    L_8006F4C0:
        c.S2 = mem.ReadU32(c.SP + 0x8);
        c.S1 = mem.ReadU32(c.SP + 0x4);
        c.S0 = mem.ReadU32(c.SP);
        c.SP = c.SP + 0x10;
    }

    /// <summary>
    /// Fills the pointer at +4 of the GP+0x738 block only when it is zero, by calling func_800A403C
    /// with 0x3200 and 0. The result goes to +4, and the result plus 0x2000 goes to +8. Repeated
    /// calls keep the first result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F4D8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F4D8
        c.V0 = mem.ReadU32(c.GP + 0x738);
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 0x4);
        if (c.V0 == 0) goto L_8006F504;
        c.A0 = 0x3200;
        goto L_8006F51C;
    L_8006F504:
        c.A0 = 0x3200;
        c.A1 = 0;
        c.RA = 0x8006F4FC;
        func_800A403C(c, m);
        c.V1 = mem.ReadU32(c.GP + 0x738);
        mem.WriteU32(c.V1 + 0x4, c.V0);
        c.V0 = c.V0 + 0x2000;
        mem.WriteU32(c.V1 + 0x8, c.V0);
    L_8006F51C:
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Passes each nonzero pointer at +4, +0xC and +0x10 of the GP+0x738 block to func_800A42B4,
    /// then zeroes all three. After this, a later func_8006F4D8 call fills +4 again; +8 is left as
    /// it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F520(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F520
        c.V0 = mem.ReadU32(c.GP + 0x738);
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = mem.ReadU32(c.V0 + 0x4);
        if (c.A0 == 0) goto L_8006F53C;
        c.RA = 0x8006F544;
        func_800A42B4(c, m);
    L_8006F53C:
        c.V0 = mem.ReadU32(c.GP + 0x738);
        c.A0 = mem.ReadU32(c.V0 + 0xC);
        if (c.A0 == 0) goto L_8006F554;
        c.RA = 0x8006F564;
        func_800A42B4(c, m);
        c.V0 = mem.ReadU32(c.GP + 0x738);
    // When +0xC was zero, V0 still holds the block address read just above, so the +0x10 read uses
    // the same base.
    L_8006F554:
        c.A0 = mem.ReadU32(c.V0 + 0x10);
        if (c.A0 == 0) goto L_8006F56C;
        c.RA = 0x8006F584;
        func_800A42B4(c, m);
    L_8006F56C:
        c.V0 = mem.ReadU32(c.GP + 0x738);
        mem.WriteU32(c.V0 + 0x4, 0u);
        mem.WriteU32(c.V0 + 0xC, 0u);
        mem.WriteU32(c.V0 + 0x10, 0u);
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Steps per-slot state from the kind in A0 and the value in A1. Slot S2 is the halfword at
    /// block+0x4E8 shifted right by 4 with its sign kept, so 0x0010 gives 1. Each slot has a state
    /// word at +0x4D4, a word at +0x4CC, a halfword at +0x4C8 and a 600-byte record. Kind 1 handles
    /// values 0, 1 and 3 directly; kind 2 with a value below 5 jumps through the table at
    /// 0x800C6590. Kinds 3 and 4 with a nonzero value, and kind 1 with any other value, pass that
    /// value to the tail in S4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F5A8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F5A8
        c.A2 = mem.ReadU32(c.GP + 0x738);
        c.SP = c.SP - 0x30;
        mem.WriteU32(c.SP + 0x2C, c.RA);
        mem.WriteU32(c.SP + 0x28, c.S4);
        mem.WriteU32(c.SP + 0x24, c.S3);
        mem.WriteU32(c.SP + 0x20, c.S2);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        mem.WriteU32(c.SP + 0x18, c.S0);
        c.V0 = mem.ReadU16(c.A2 + 0x4E8);
        c.V0 = c.V0 << 16;
        c.S2 = (uint)((int)c.V0 >> 20);
        c.V0 = 0x2;
        if (c.A0 == c.V0) { c.S4 = 0; goto L_8006F6E4; }
        c.S4 = 0;
        c.V0 = c.A0 < 0x3u ? 1u : 0;
        if (c.V0 == 0) { c.V0 = 0x1; goto L_8006F5FC; }
        c.V0 = 0x1;
        if (c.A0 != c.V0) goto L_8006F864;
        goto L_8006F608;
    L_8006F5FC:
        c.V0 = c.A0 < 0x5u ? 1u : 0;
        if (c.V0 != 0) goto L_8006F858;
        goto L_8006F864;
    L_8006F608:
        if (c.A1 == c.A0) { c.V0 = c.S2 << 2; goto L_8006F698; }
        c.V0 = c.S2 << 2;
        // Value 0 clears the state to 0 only when its bit 0 is set. Value 3 does the same, but
        // calls func_8006F8E4 when bit 0 is clear.
        if (c.A1 == 0) { c.V0 = 0x3; goto L_8006F630; }
        c.V0 = 0x3;
        if (c.A1 == c.V0) { c.V0 = c.S2 << 2; goto L_8006F650; }
        c.V0 = c.S2 << 2;
        c.S4 = c.A1;
        goto L_8006F864;
    L_8006F630:
        c.V0 = c.S2 << 2;
        c.V0 = c.A2 + c.V0;
        c.V0 = mem.ReadU32(c.V0 + 0x4D4);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0) goto L_8006F680;
        goto L_8006F864;
    L_8006F650:
        c.V0 = c.A2 + c.V0;
        c.V0 = mem.ReadU32(c.V0 + 0x4D4);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0) goto L_8006F680;
    L_8006F670:
        c.RA = 0x8006F678;
        func_8006F8E4(c, m);
        goto L_8006F864;
    L_8006F680:
        c.V0 = mem.ReadU32(c.GP + 0x738);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.V0 + 0x4D4, 0u);
        goto L_8006F864;
    L_8006F698:
        c.V0 = c.A2 + c.V0;
        mem.WriteU32(c.V0 + 0x4D4, c.A1);
        c.V0 = mem.ReadU32(c.A2);
        c.V0 = c.V0 & 0x1;
        if (c.V0 == 0) { c.V0 = 0x3; goto L_8006F864; }
        c.V0 = 0x3;
        c.V1 = mem.ReadU32(c.A2 + 0x4DC);
        if (c.V1 != c.V0) goto L_8006F864;
        c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x73C);
        if (c.V0 != c.S2) { c.V0 = c.S2 ^ 1; goto L_8006F864; }
        c.V0 = c.S2 ^ 1;
        c.V0 = c.V0 << 2;
        c.V0 = c.A2 + c.V0;
        mem.WriteU32(c.V0 + 0x4D4, c.A1);
        goto L_8006F864;
    L_8006F6E4:
        c.V0 = c.A1 < 0x5u ? 1u : 0;
        if (c.V0 == 0) { c.V0 = 0x800C0000u; goto L_8006F864; }
        c.V0 = 0x800C0000u;
        c.V0 = c.V0 + 0x6590;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1);
        // Table targets other than the four listed are called through Dispatcher.Call, and the
        // method returns right after that call.
        switch (c.V0)
        {
            case 0x8006F670u: goto L_8006F670;
            case 0x8006F708u: goto L_8006F708;
            case 0x8006F7F8u: goto L_8006F7F8;
            case 0x8006F83Cu: goto L_8006F83C;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    // Sets the slot state to 2, then passes MemCardGetDirentry these arguments: the sign-extended
    // halfword at +0x4E8, address 0x800ED894, the slot record, the address of the slot's +0x4CC
    // word, and stack values 0 and 0xF. The result of func_80070090 becomes the slot's +0x4C8
    // halfword. func_800700E4 then gets the +0x4CC word, the record and 0x800C6538.
    L_8006F708:
        c.A1 = 0x800F0000u;
        c.A1 = c.A1 - 0x276C;
        c.S1 = c.S2 << 2;
        c.V0 = 0x2;
        c.T0 = mem.ReadU32(c.GP + 0x738);
        c.A3 = c.S1 + 0x4CC;
        c.V1 = c.T0 + c.S1;
        mem.WriteU32(c.V1 + 0x4D4, c.V0);
        c.V0 = c.S1 + c.S2;
        // The record offset is S0 = ((S2*4 + S2) * 15) * 8 + 0x18 = S2*600 + 0x18, so slot 0's
        // record starts at +0x18 and slot 1's at +0x270.
        c.S0 = c.V0 << 4;
        c.S0 = c.S0 - c.V0;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + 0x18;
        c.A2 = c.T0 + c.S0;
        c.V0 = 0xF;
        c.A0 = (uint)(short)mem.ReadU16(c.T0 + 0x4E8);
        c.A3 = c.T0 + c.A3;
        mem.WriteU32(c.SP + 0x10, 0u);
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.RA = 0x8006F758;
        MemCardGetDirentry(c, m);
        c.A1 = mem.ReadU32(c.GP + 0x738);
        c.V0 = c.A1 + c.S1;
        c.A0 = mem.ReadU32(c.V0 + 0x4CC);
        c.A1 = c.A1 + c.S0;
        c.RA = 0x8006F770;
        func_80070090(c, m);
        c.A2 = 0x800C0000u;
        c.A2 = c.A2 + 0x6538;
        c.A1 = mem.ReadU32(c.GP + 0x738);
        c.S3 = c.S2 << 1;
        c.V1 = c.A1 + c.S3;
        mem.WriteU16(c.V1 + 0x4C8, (ushort)(c.V0));
        c.V0 = c.A1 + c.S1;
        c.A0 = mem.ReadU32(c.V0 + 0x4CC);
        c.A1 = c.A1 + c.S0;
        c.RA = 0x8006F798;
        func_800700E4(c, m);
        c.V1 = 0xFFFFFFFFu;
        // A result other than -1 sets flag 0x10 in the state. A result of -1 sets flag 0x40
        // instead, but only while the +0x4C8 halfword is below 15.
        if (c.V0 == c.V1) goto L_8006F7B4;
        c.V1 = mem.ReadU32(c.GP + 0x738);
        c.V1 = c.V1 + c.S1;
        c.V0 = mem.ReadU32(c.V1 + 0x4D4);
        c.V0 = c.V0 | 0x10;
        mem.WriteU32(c.V1 + 0x4D4, c.V0);
        goto L_8006F864;
    L_8006F7B4:
        c.V1 = mem.ReadU32(c.GP + 0x738);
        c.V0 = c.V1 + c.S3;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4C8);
        c.V0 = (int)c.V0 < 15 ? 1u : 0;
        if (c.V0 == 0) { c.V1 = c.V1 + c.S1; goto L_8006F864; }
        c.V1 = c.V1 + c.S1;
        c.V0 = mem.ReadU32(c.V1 + 0x4D4);
        c.V0 = c.V0 | 0x40;
        mem.WriteU32(c.V1 + 0x4D4, c.V0);
        goto L_8006F864;
    // Two-step reset: the first call only sets flag 0x4. A call that finds the flag already set
    // clears the +0x4C8 halfword, sets the state to 0xA and zeroes the +0x4CC word.
    L_8006F7F8:
        c.A1 = mem.ReadU32(c.GP + 0x738);
        c.V0 = c.S2 << 2;
        c.V1 = c.A1 + c.V0;
        c.A0 = mem.ReadU32(c.V1 + 0x4D4);
        c.V0 = c.A0 & 0x4;
        if (c.V0 != 0) { c.V0 = c.S2 << 1; goto L_8006F820; }
        c.V0 = c.S2 << 1;
        c.V0 = c.A0 | 0x4;
        mem.WriteU32(c.V1 + 0x4D4, c.V0);
        goto L_8006F864;
    L_8006F820:
        c.V0 = c.A1 + c.V0;
        mem.WriteU16(c.V0 + 0x4C8, (ushort)(0));
        c.V0 = 0xA;
        mem.WriteU32(c.V1 + 0x4D4, c.V0);
        mem.WriteU32(c.V1 + 0x4CC, 0u);
        goto L_8006F864;
    L_8006F83C:
        c.V0 = mem.ReadU32(c.GP + 0x738);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = 0x1;
        mem.WriteU32(c.V0 + 0x4D4, c.V1);
        goto L_8006F864;
    L_8006F858:
        if (c.A1 == 0) goto L_8006F864;
        c.S4 = c.A1;
    // Tail for a nonzero S4: writes 2 to the halfword at +0x4E6. Then S4 = 2 sets the slot state
    // to 1, S4 = 1 or 3 calls func_8006F8E4, and other values stop there. The S4 = 2 path relies
    // on V1 still holding the block address loaded just above.
    L_8006F864:
        if (c.S4 == 0) { c.V0 = 0x2; goto L_8006F8C4; }
        c.V0 = 0x2;
        c.V1 = mem.ReadU32(c.GP + 0x738);
        mem.WriteU16(c.V1 + 0x4E6, (ushort)(c.V0));
        c.V0 = 0x2;
        if (c.S4 == c.V0) { c.V0 = c.S4 < 0x3u ? 1u : 0; goto L_8006F8B4; }
        c.V0 = c.S4 < 0x3u ? 1u : 0;
        if (c.V0 == 0) { c.V0 = 0x1; goto L_8006F898; }
        c.V0 = 0x1;
        if (c.S4 != c.V0) goto L_8006F8C4;
        goto L_8006F8A4;
    L_8006F898:
        c.V0 = 0x3;
        if (c.S4 != c.V0) goto L_8006F8C4;
    L_8006F8A4:
        c.RA = 0x8006F8AC;
        func_8006F8E4(c, m);
        goto L_8006F8C4;
    L_8006F8B4:
        c.V0 = c.S2 << 2;
        c.V0 = c.V1 + c.V0;
        c.V1 = 0x1;
        mem.WriteU32(c.V0 + 0x4D4, c.V1);
    L_8006F8C4:
        c.RA = mem.ReadU32(c.SP + 0x2C);
        c.S4 = mem.ReadU32(c.SP + 0x28);
        c.S3 = mem.ReadU32(c.SP + 0x24);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x30;
    }

    /// <summary>
    /// Calls func_8006F8E4, then runs the same tail as func_8006F5A8. It builds no frame of its
    /// own, yet reads S4 and S2 and restores RA and S0–S4 from SP+0x18..0x2C before popping 0x30
    /// bytes. It is therefore only consistent when entered with func_8006F5A8's frame and registers
    /// still live.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006F670(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x8006F670
        c.RA = 0x8006F678;
        func_8006F8E4(c, m);
        if (c.S4 == 0) { c.V0 = 0x2; goto L_8006F8C4; }
        c.V0 = 0x2;
        c.V1 = mem.ReadU32(c.GP + 0x738);
        mem.WriteU16(c.V1 + 0x4E6, (ushort)(c.V0));
        c.V0 = 0x2;
        if (c.S4 == c.V0) { c.V0 = c.S4 < 0x3u ? 1u : 0; goto L_8006F8B4; }
        c.V0 = c.S4 < 0x3u ? 1u : 0;
        if (c.V0 == 0) { c.V0 = 0x1; goto L_8006F898; }
        c.V0 = 0x1;
        if (c.S4 != c.V0) goto L_8006F8C4;
        goto L_8006F8A4;
    L_8006F898:
        c.V0 = 0x3;
        if (c.S4 != c.V0) goto L_8006F8C4;
    L_8006F8A4:
        c.RA = 0x8006F8AC;
        func_8006F8E4(c, m);
        goto L_8006F8C4;
    L_8006F8B4:
        c.V0 = c.S2 << 2;
        c.V0 = c.V1 + c.V0;
        c.V1 = 0x1;
        mem.WriteU32(c.V0 + 0x4D4, c.V1);
    L_8006F8C4:
        c.RA = mem.ReadU32(c.SP + 0x2C);
        c.S4 = mem.ReadU32(c.SP + 0x28);
        c.S3 = mem.ReadU32(c.SP + 0x24);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x30;
    }
}
